using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DG.Tests {
    // Drives the program's forms as a user would, under Xvfb.
    static class Ui {
        public static T Find<T>(Control parent, string name) where T : Control {
            return (T)parent.Controls.Find(name, true)[0];
        }

        // Types into a control that has the focus, as the forms' handlers expect.
        public static void Type(Control c, string text) {
            c.Focus();
            c.Text = text;
        }

        public static MainForm ShowMain() {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        // Calls open, which shows a modal T, and acts on that T from inside its own message loop.
        public static void Dialog<T>(Action open, Action<T> act) where T : Form {
            Exception error = null;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                try { act(f); } catch (Exception e) { error = e; f.Close(); }
            };
            t.Start();
            open();
            t.Dispose();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
