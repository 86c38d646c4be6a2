/*
 * Shows a message dialog: the caller sets message, label and the two button captions before
 * showing it, and on load they are copied into the controls. OK sets fOK to true and Cancel sets
 * it to false; both close the form, so the caller reads fOK afterwards to learn the choice.
 */
using System;
using System.Windows.Forms;

namespace DG {
    public class fMessages : Form {
        public string message;
        private Button OK;
        private Button Cancel;
        private TextBox vMsg;
        public string bOK     = "OK";
        public string bCancel = "Cancel";
        public bool  fOK      = false;
        public string label   = "";
        private System.ComponentModel.IContainer components = null;

        public fMessages() {
            InitializeComponent();
            // Takes its icon from a static on MainForm.
            this.Icon = MainForm.icoAMR;
        }

        private void Msg_Load(object sender, EventArgs e) {
            this.Text       = label;
            vMsg.Text       = message;
            OK.Text         = bOK;
            Cancel.Text     = bCancel;
            // An empty caption hides that button, so setting bCancel to "" makes the dialog show
            // only OK.
            if (bCancel.Length == 0) Cancel.Visible = false;
            if (bOK.Length     == 0) OK.Visible     = false;
        }
        
        public void CloseWin()
        {
            Close();
        }

        void BSaveClick(object sender, EventArgs e) {
            fOK = true;
            Close();
        }

        void CancelClick(object sender, EventArgs e) {
            fOK = false;
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.OK = new Button();
            this.vMsg = new TextBox();
            this.Cancel = new Button();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OK.Location = new System.Drawing.Point(212, 162);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(50, 23);
            this.OK.TabIndex = 19;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new EventHandler(this.BSaveClick);
            // 
            // vMsg
            // 
            this.vMsg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.vMsg.Location = new System.Drawing.Point(12, 12);
            this.vMsg.Multiline = true;
            this.vMsg.Name = "vMsg";
            this.vMsg.ReadOnly = true;
            this.vMsg.Size = new System.Drawing.Size(250, 135);
            this.vMsg.TabIndex = 22;
            // 
            // Cancel
            // 
            this.Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cancel.Location = new System.Drawing.Point(156, 162);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(50, 23);
            this.Cancel.TabIndex = 23;
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new EventHandler(this.CancelClick);
            // 
            // fMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(274, 197);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.vMsg);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMessages";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AMR Driver Installer";
            this.Load += new EventHandler(this.Msg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
