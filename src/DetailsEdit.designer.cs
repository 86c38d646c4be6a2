namespace DG
{
    partial class DetailsEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.vIP = new System.Windows.Forms.TextBox();
            this.IP = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.vModel = new System.Windows.Forms.TextBox();
            this.fActive = new System.Windows.Forms.CheckBox();
            this.L_status = new System.Windows.Forms.Label();
            this.vStatus = new System.Windows.Forms.TextBox();
            this.Serial = new System.Windows.Forms.Label();
            this.vSerial = new System.Windows.Forms.TextBox();
            this.pModel = new System.Windows.Forms.Label();
            this.pSerial = new System.Windows.Forms.Label();
            this.l_Alias = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.v_Alias = new System.Windows.Forms.TextBox();
            this.v_Lacation = new System.Windows.Forms.TextBox();
            this.vMsg_ = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(328, 178);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 8;
            this.bSave.Text = "Exit";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.BSaveClick);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.Location = new System.Drawing.Point(238, 178);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 9;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.BCancelClick);
            // 
            // vIP
            // 
            this.vIP.Location = new System.Drawing.Point(105, 15);
            this.vIP.Name = "vIP";
            this.vIP.Size = new System.Drawing.Size(99, 20);
            this.vIP.TabIndex = 1;
            this.vIP.TextChanged += new System.EventHandler(this.VIPTextChanged);
            // 
            // IP
            // 
            this.IP.Location = new System.Drawing.Point(13, 18);
            this.IP.Name = "IP";
            this.IP.Size = new System.Drawing.Size(47, 17);
            this.IP.TabIndex = 98;
            this.IP.Text = "IP";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 17);
            this.label1.TabIndex = 99;
            this.label1.Text = "Model";
            // 
            // vModel
            // 
            this.vModel.Location = new System.Drawing.Point(105, 45);
            this.vModel.Name = "vModel";
            this.vModel.ReadOnly = true;
            this.vModel.Size = new System.Drawing.Size(298, 20);
            this.vModel.TabIndex = 30;
            // 
            // fActive
            // 
            this.fActive.Location = new System.Drawing.Point(344, 13);
            this.fActive.Name = "fActive";
            this.fActive.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.fActive.Size = new System.Drawing.Size(59, 25);
            this.fActive.TabIndex = 2;
            this.fActive.Text = "Active";
            this.fActive.UseVisualStyleBackColor = true;
            this.fActive.CheckedChanged += new System.EventHandler(this.FActiveCheckedChanged);
            // 
            // L_status
            // 
            this.L_status.Location = new System.Drawing.Point(210, 18);
            this.L_status.Name = "L_status";
            this.L_status.Size = new System.Drawing.Size(37, 17);
            this.L_status.TabIndex = 116;
            this.L_status.Text = "Status";
            this.L_status.Click += new System.EventHandler(this.L_statusClick);
            // 
            // vStatus
            // 
            this.vStatus.Location = new System.Drawing.Point(265, 15);
            this.vStatus.Name = "vStatus";
            this.vStatus.ReadOnly = true;
            this.vStatus.Size = new System.Drawing.Size(73, 20);
            this.vStatus.TabIndex = 117;
            // 
            // Serial
            // 
            this.Serial.Location = new System.Drawing.Point(13, 79);
            this.Serial.Name = "Serial";
            this.Serial.Size = new System.Drawing.Size(47, 17);
            this.Serial.TabIndex = 118;
            this.Serial.Text = "Serial";
            // 
            // vSerial
            // 
            this.vSerial.Location = new System.Drawing.Point(105, 76);
            this.vSerial.Name = "vSerial";
            this.vSerial.ReadOnly = true;
            this.vSerial.Size = new System.Drawing.Size(298, 20);
            this.vSerial.TabIndex = 4;
            this.vSerial.TextChanged += new System.EventHandler(this.VSerialTextChanged);
            // 
            // pModel
            // 
            this.pModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pModel.ForeColor = System.Drawing.Color.Red;
            this.pModel.Location = new System.Drawing.Point(66, 45);
            this.pModel.Name = "pModel";
            this.pModel.Size = new System.Drawing.Size(16, 20);
            this.pModel.TabIndex = 122;
            this.pModel.Text = "X";
            this.pModel.Visible = false;
            // 
            // pSerial
            // 
            this.pSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pSerial.ForeColor = System.Drawing.Color.Red;
            this.pSerial.Location = new System.Drawing.Point(67, 82);
            this.pSerial.Name = "pSerial";
            this.pSerial.Size = new System.Drawing.Size(16, 19);
            this.pSerial.TabIndex = 125;
            this.pSerial.Text = "X";
            this.pSerial.Visible = false;
            // 
            // l_Alias
            // 
            this.l_Alias.Location = new System.Drawing.Point(13, 111);
            this.l_Alias.Name = "l_Alias";
            this.l_Alias.Size = new System.Drawing.Size(58, 17);
            this.l_Alias.TabIndex = 127;
            this.l_Alias.Text = "Alias";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 17);
            this.label2.TabIndex = 128;
            this.label2.Text = "Location";
            // 
            // v_Alias
            // 
            this.v_Alias.Location = new System.Drawing.Point(104, 108);
            this.v_Alias.MaxLength = 20;
            this.v_Alias.Name = "v_Alias";
            this.v_Alias.Size = new System.Drawing.Size(298, 20);
            this.v_Alias.TabIndex = 129;
            this.v_Alias.TextChanged += new System.EventHandler(this.V_AliasTextChanged);
            // 
            // v_Lacation
            // 
            this.v_Lacation.Location = new System.Drawing.Point(104, 139);
            this.v_Lacation.MaxLength = 50;
            this.v_Lacation.Name = "v_Lacation";
            this.v_Lacation.Size = new System.Drawing.Size(298, 20);
            this.v_Lacation.TabIndex = 130;
            this.v_Lacation.TextChanged += new System.EventHandler(this.V_LacationTextChanged);
            // 
            // vMsg_
            // 
            this.vMsg_.ForeColor = System.Drawing.Color.Red;
            this.vMsg_.Location = new System.Drawing.Point(13, 181);
            this.vMsg_.Name = "vMsg_";
            this.vMsg_.Size = new System.Drawing.Size(206, 17);
            this.vMsg_.TabIndex = 131;
            // 
            // DetailsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(424, 214);
            this.Controls.Add(this.vMsg_);
            this.Controls.Add(this.v_Lacation);
            this.Controls.Add(this.v_Alias);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.l_Alias);
            this.Controls.Add(this.pSerial);
            this.Controls.Add(this.pModel);
            this.Controls.Add(this.vSerial);
            this.Controls.Add(this.Serial);
            this.Controls.Add(this.vStatus);
            this.Controls.Add(this.L_status);
            this.Controls.Add(this.fActive);
            this.Controls.Add(this.vModel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.IP);
            this.Controls.Add(this.vIP);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailsEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GARMETRA Driver Installer.   Printer details";
            this.Load += new System.EventHandler(this.Msg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label pSerial;
        private System.Windows.Forms.Label pModel;
        private System.Windows.Forms.TextBox vSerial;
        private System.Windows.Forms.Label Serial;
        private System.Windows.Forms.TextBox vStatus;
        private System.Windows.Forms.CheckBox fActive;
        private System.Windows.Forms.TextBox vModel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label IP;
        private System.Windows.Forms.TextBox vIP;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Label l_Alias;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox v_Alias;
        private System.Windows.Forms.TextBox v_Lacation;
        private System.Windows.Forms.Label L_status;
        private System.Windows.Forms.Label vMsg_;
    }
}
