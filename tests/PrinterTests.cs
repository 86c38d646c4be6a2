/*
 * Tests the printer list from end to end: adding and then editing a row through DetailsEdit,
 * rejecting bad IP addresses, and port scans, called both directly and from the Scan button. Each
 * UI test opens its own MainForm with Ui.ShowMain and disposes it at the end, and works on each
 * modal dialog from inside that dialog's message loop through Ui.Dialog.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace DG.Tests {
    public class PrinterTests {
        static ListViewItem.ListViewSubItemCollection Row(MainForm main, int i) {
            return Ui.Find<ListView>(main, "vPrinters").Items[i].SubItems;
        }

        [Fact]
        public void AddThenEditAPrinterThroughDetailsEdit() {
            MainForm main = Ui.ShowMain();
            Ui.Dialog<DetailsEdit>(Ui.Find<Button>(main, "bAdd").PerformClick, d => {
                Assert.True(d.fAdd_Printer);
                Ui.Type(Ui.Find<TextBox>(d, "vIP"), "127.0.0.1");
                Ui.Find<CheckBox>(d, "fActive").Checked = true;
                Ui.Type(Ui.Find<TextBox>(d, "v_Alias"), "Hall");
                Ui.Find<Button>(d, "bSave").PerformClick();
            });
            // After an add, only IP, Active ("on" from the ticked box) and Alias are filled;
            // Status stays empty because ShowDetails never writes it.
            Assert.Equal(new[] { "127.0.0.1", "", "on", "", "", "Hall", "" }, Cells(Row(main, 0)));

            // Status is set by hand, so the edit can show that vStatus displays it and that saving
            // leaves it unchanged.
            Row(main, 0)[1].Text = "on";
            Ui.Find<ListView>(main, "vPrinters").Items[0].Selected = true;
            Ui.Dialog<DetailsEdit>(Ui.Find<Button>(main, "bEdit").PerformClick, d => {
                Assert.True(Ui.Find<TextBox>(d, "vIP").ReadOnly);
                Assert.Equal("on", Ui.Find<TextBox>(d, "vStatus").Text);
                Ui.Type(Ui.Find<TextBox>(d, "v_Lacation"), "Floor 2");
                Ui.Find<Button>(d, "bSave").PerformClick();
            });
            // The edit keeps the alias and fills Location from v_Lacation.
            Assert.Equal(new[] { "127.0.0.1", "on", "on", "", "", "Hall", "Floor 2" }, Cells(Row(main, 0)));
            main.Dispose();
        }

        static string[] Cells(ListViewItem.ListViewSubItemCollection row) {
            string[] c = new string[row.Count];
            for (int i = 0; i < c.Length; i++) c[i] = row[i].Text;
            return c;
        }

        [Fact]
        public void AWrongAddressShowsTheMessageAndKeepsSaveOff() {
            MainForm main = Ui.ShowMain();
            Ui.Dialog<DetailsEdit>(Ui.Find<Button>(main, "bAdd").PerformClick, d => {
                Ui.Type(Ui.Find<TextBox>(d, "vIP"), "10.0.1");
                Assert.False(Ui.Find<Button>(d, "bSave").Enabled);
                Assert.Equal(MainForm.m_invalid_ip + " 10.0.1", Ui.Find<Label>(d, "vMsg_").Text);
                Ui.Type(Ui.Find<TextBox>(d, "vIP"), "300.1.1.1");
                Assert.False(Ui.Find<Button>(d, "bSave").Enabled);
                Ui.Find<Button>(d, "bCancel").PerformClick();
            });
            Assert.Empty(Ui.Find<ListView>(main, "vPrinters").Items);
            main.Dispose();
        }

        [Fact]
        public void ScanPortReportsWhetherTheAddressAnswers() {
            bool? stt = null;
            // Scan runs on the test thread here. Because stt starts as null, a callback that never
            // runs fails both asserts.
            new ScanPort("127.0.0.1", delegate(ref ePrint p) { stt = p.fStt; }).Scan();
            Assert.True(stt);
            new ScanPort(null, delegate(ref ePrint p) { stt = p.fStt; }).Scan();
            Assert.False(stt);
        }

        [Fact]
        public void ScanFromTheMainWindowSetsTheRowStatus() {
            MainForm main = Ui.ShowMain();
            // The Scan button's threads report back through BeginInvoke, so the loop pumps
            // messages for up to 5 s to let that update run.
            Ui.Find<ListView>(main, "vPrinters").Items.Add(new ListViewItem(new[] { "127.0.0.1", "", "", "", "", "", "" }));
            Ui.Find<Button>(main, "bScan").PerformClick();
            Stopwatch w = Stopwatch.StartNew();
            while (Row(main, 0)[1].Text == "" && w.ElapsedMilliseconds < 5000) Application.DoEvents();
            Assert.Equal("on", Row(main, 0)[1].Text);
            main.Dispose();
        }
    }
}
