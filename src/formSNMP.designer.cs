namespace DG
{
    partial class formSNMP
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
            this.vMsg = new System.Windows.Forms.Label();
            this.lCommunity = new System.Windows.Forms.Label();
            this.vCommunity = new System.Windows.Forms.TextBox();
            this.lPrivacyProtocol = new System.Windows.Forms.Label();
            this.lvPrivacySecret = new System.Windows.Forms.Label();
            this.lAauthProtocol = new System.Windows.Forms.Label();
            this.lAuthSecret = new System.Windows.Forms.Label();
            this.lSecretName = new System.Windows.Forms.Label();
            this.vPrivacySecret = new System.Windows.Forms.TextBox();
            this.vAuthSecret = new System.Windows.Forms.TextBox();
            this.vSecretName = new System.Windows.Forms.TextBox();
            this.lVer_SNMP = new System.Windows.Forms.Label();
            this.vSNMP = new System.Windows.Forms.ComboBox();
            this.vPrivacyProtocol = new System.Windows.Forms.ComboBox();
            this.vAauthProtocol = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Enabled = false;
            this.bSave.Location = new System.Drawing.Point(232, 295);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 19;
            this.bSave.Text = "OK";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.BSaveClick);
            // 
            // vMsg
            // 
            this.vMsg.Location = new System.Drawing.Point(22, 439);
            this.vMsg.Name = "vMsg";
            this.vMsg.Size = new System.Drawing.Size(337, 25);
            this.vMsg.TabIndex = 96;
            // 
            // lCommunity
            // 
            this.lCommunity.Location = new System.Drawing.Point(10, 76);
            this.lCommunity.Name = "lCommunity";
            this.lCommunity.Size = new System.Drawing.Size(69, 23);
            this.lCommunity.TabIndex = 110;
            this.lCommunity.Text = "Community";
            // 
            // vCommunity
            // 
            this.vCommunity.Location = new System.Drawing.Point(103, 73);
            this.vCommunity.Name = "vCommunity";
            this.vCommunity.Size = new System.Drawing.Size(204, 20);
            this.vCommunity.TabIndex = 112;
            this.vCommunity.TextChanged += new System.EventHandler(this.VCommunityTextChanged);
            // 
            // lPrivacyProtocol
            // 
            this.lPrivacyProtocol.Location = new System.Drawing.Point(10, 120);
            this.lPrivacyProtocol.Name = "lPrivacyProtocol";
            this.lPrivacyProtocol.Size = new System.Drawing.Size(89, 23);
            this.lPrivacyProtocol.TabIndex = 113;
            this.lPrivacyProtocol.Text = "Privacy Protocol";
            // 
            // lvPrivacySecret
            // 
            this.lvPrivacySecret.Location = new System.Drawing.Point(10, 145);
            this.lvPrivacySecret.Name = "lvPrivacySecret";
            this.lvPrivacySecret.Size = new System.Drawing.Size(76, 23);
            this.lvPrivacySecret.TabIndex = 115;
            this.lvPrivacySecret.Text = "Privacy Secret";
            // 
            // lAauthProtocol
            // 
            this.lAauthProtocol.Location = new System.Drawing.Point(10, 189);
            this.lAauthProtocol.Name = "lAauthProtocol";
            this.lAauthProtocol.Size = new System.Drawing.Size(89, 23);
            this.lAauthProtocol.TabIndex = 116;
            this.lAauthProtocol.Text = "Auth. Protocol";
            // 
            // lAuthSecret
            // 
            this.lAuthSecret.Location = new System.Drawing.Point(10, 217);
            this.lAuthSecret.Name = "lAuthSecret";
            this.lAuthSecret.Size = new System.Drawing.Size(76, 23);
            this.lAuthSecret.TabIndex = 117;
            this.lAuthSecret.Text = "Auth. Secret";
            // 
            // lSecretName
            // 
            this.lSecretName.Location = new System.Drawing.Point(12, 259);
            this.lSecretName.Name = "lSecretName";
            this.lSecretName.Size = new System.Drawing.Size(76, 23);
            this.lSecretName.TabIndex = 118;
            this.lSecretName.Text = "Secret Name";
            // 
            // vPrivacySecret
            // 
            this.vPrivacySecret.Location = new System.Drawing.Point(103, 145);
            this.vPrivacySecret.Name = "vPrivacySecret";
            this.vPrivacySecret.Size = new System.Drawing.Size(204, 20);
            this.vPrivacySecret.TabIndex = 119;
            // 
            // vAuthSecret
            // 
            this.vAuthSecret.Location = new System.Drawing.Point(103, 214);
            this.vAuthSecret.Name = "vAuthSecret";
            this.vAuthSecret.Size = new System.Drawing.Size(204, 20);
            this.vAuthSecret.TabIndex = 121;
            // 
            // vSecretName
            // 
            this.vSecretName.Location = new System.Drawing.Point(103, 256);
            this.vSecretName.Name = "vSecretName";
            this.vSecretName.Size = new System.Drawing.Size(204, 20);
            this.vSecretName.TabIndex = 122;
            // 
            // lVer_SNMP
            // 
            this.lVer_SNMP.Location = new System.Drawing.Point(12, 15);
            this.lVer_SNMP.Name = "lVer_SNMP";
            this.lVer_SNMP.Size = new System.Drawing.Size(87, 23);
            this.lVer_SNMP.TabIndex = 123;
            this.lVer_SNMP.Text = "SNMP version";
            // 
            // vSNMP
            // 
            this.vSNMP.FormattingEnabled = true;
            this.vSNMP.Items.AddRange(new object[] {
            "1",
            "3"});
            this.vSNMP.Location = new System.Drawing.Point(103, 12);
            this.vSNMP.Name = "vSNMP";
            this.vSNMP.Size = new System.Drawing.Size(43, 21);
            this.vSNMP.TabIndex = 125;
            this.vSNMP.Text = "1";
            this.vSNMP.SelectedIndexChanged += new System.EventHandler(this.VSNMPSelectedIndexChanged);
            // 
            // vPrivacyProtocol
            // 
            this.vPrivacyProtocol.FormattingEnabled = true;
            this.vPrivacyProtocol.Items.AddRange(new object[] {
            "DES"});
            this.vPrivacyProtocol.Location = new System.Drawing.Point(103, 117);
            this.vPrivacyProtocol.Name = "vPrivacyProtocol";
            this.vPrivacyProtocol.Size = new System.Drawing.Size(64, 21);
            this.vPrivacyProtocol.TabIndex = 126;
            this.vPrivacyProtocol.Text = "DES";
            // 
            // vAauthProtocol
            // 
            this.vAauthProtocol.FormattingEnabled = true;
            this.vAauthProtocol.Items.AddRange(new object[] {
            "MD5"});
            this.vAauthProtocol.Location = new System.Drawing.Point(103, 186);
            this.vAauthProtocol.Name = "vAauthProtocol";
            this.vAauthProtocol.Size = new System.Drawing.Size(64, 21);
            this.vAauthProtocol.TabIndex = 127;
            this.vAauthProtocol.Text = "MD5";
            // 
            // formSNMP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(319, 330);
            this.Controls.Add(this.vAauthProtocol);
            this.Controls.Add(this.vPrivacyProtocol);
            this.Controls.Add(this.vSNMP);
            this.Controls.Add(this.lVer_SNMP);
            this.Controls.Add(this.vSecretName);
            this.Controls.Add(this.vAuthSecret);
            this.Controls.Add(this.vPrivacySecret);
            this.Controls.Add(this.lSecretName);
            this.Controls.Add(this.lAuthSecret);
            this.Controls.Add(this.lAauthProtocol);
            this.Controls.Add(this.lvPrivacySecret);
            this.Controls.Add(this.lPrivacyProtocol);
            this.Controls.Add(this.vCommunity);
            this.Controls.Add(this.lCommunity);
            this.Controls.Add(this.vMsg);
            this.Controls.Add(this.bSave);
            this.Name = "formSNMP";
            this.Text = "SNMP";
            this.Load += new System.EventHandler(this.Msg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lPrivacyProtocol;
        private System.Windows.Forms.ComboBox vSNMP;
        private System.Windows.Forms.Label lVer_SNMP;
        private System.Windows.Forms.TextBox vSecretName;
        private System.Windows.Forms.TextBox vAuthSecret;
        private System.Windows.Forms.ComboBox vAauthProtocol;
        private System.Windows.Forms.Label lCommunity;
        private System.Windows.Forms.ComboBox vPrivacyProtocol;
        private System.Windows.Forms.Label lvPrivacySecret;
        private System.Windows.Forms.Label lAauthProtocol;
        private System.Windows.Forms.Label lAuthSecret;
        private System.Windows.Forms.Label lSecretName;
        private System.Windows.Forms.TextBox vPrivacySecret;
        private System.Windows.Forms.TextBox vCommunity;
        private System.Windows.Forms.Label vMsg;
        private System.Windows.Forms.Button bSave;
    }
}
