namespace DG
{
	partial class ValidateUser
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.bSave = new System.Windows.Forms.Button();
			this.vMsg = new System.Windows.Forms.Label();
			this.cod_client = new System.Windows.Forms.Label();
			this.vcod_client = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// bSave
			// 
			this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bSave.Enabled = false;
			this.bSave.Location = new System.Drawing.Point(239, 84);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(75, 23);
			this.bSave.TabIndex = 19;
			this.bSave.Text = "OK";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.BSaveClick);
			// 
			// vMsg
			// 
			this.vMsg.Location = new System.Drawing.Point(3, 36);
			this.vMsg.Name = "vMsg";
			this.vMsg.Size = new System.Drawing.Size(311, 41);
			this.vMsg.TabIndex = 96;
			// 
			// cod_client
			// 
			this.cod_client.Location = new System.Drawing.Point(13, 11);
			this.cod_client.Name = "cod_client";
			this.cod_client.Size = new System.Drawing.Size(117, 23);
			this.cod_client.TabIndex = 98;
			this.cod_client.Text = "Code Client";
			// 
			// vcod_client
			// 
			this.vcod_client.Location = new System.Drawing.Point(184, 8);
			this.vcod_client.Name = "vcod_client";
			this.vcod_client.Size = new System.Drawing.Size(130, 20);
			this.vcod_client.TabIndex = 100;
			this.vcod_client.TextChanged += new System.EventHandler(this.Vcod_clientTextChanged);
			// 
			// ValidateUser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(319, 111);
			this.Controls.Add(this.vcod_client);
			this.Controls.Add(this.cod_client);
			this.Controls.Add(this.vMsg);
			this.Controls.Add(this.bSave);
			this.Name = "ValidateUser";
			this.Text = "GARMETRA Driver Installer";
			this.Load += new System.EventHandler(this.Msg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.TextBox vcod_client;
		private System.Windows.Forms.Label cod_client;
		private System.Windows.Forms.Label vMsg;
		private System.Windows.Forms.Button bSave;
	}
}
