/*
 * Asks for a client code. The caller sets the label text, tooltip, visibility, initial code and
 * message, and Msg_Load pushes them into the controls. OK is enabled only while the text exceeds
 * three characters. Pressing OK stores the trimmed code in Cod_client and clears cancel, while any
 * other way of closing leaves cancel true.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;


namespace DG
{
	public partial class ValidateUser : Form
	{
		public string	Label					= "";
		public string	toolTip_vcod_client		= "";
		public string	label_code				= "";
		
		/// <summary>
		/// When false, hides both the code label and its text box.
		/// </summary>
		public bool		code_visible			= true;
		
		public string   Cod_client				= "";
		public bool		cancel					= true;
		public string 	msg						= "";
	
		public ValidateUser()
		{
			InitializeComponent();
			this.FormClosing += new FormClosingEventHandler(this.ValidateUserFormClosing);
			this.Icon    =  MainForm.icoGARMETRA;
		}
		void Msg_Load(object sender, EventArgs e)
		{
			this.MaximizeBox = false;
			init_VewCmd();
		}
		
		public void CloseWin()
		{
			this.Close();
		}
		void BSaveClick(object sender, EventArgs e)
		{
			ProcessForm();
			this.Close();
		}
		
		private void init_VewCmd()
		{
			// Reset on every load so that a close without OK reports cancellation.
			cancel 		= true;
			cod_client.Text =  label_code;
			vcod_client.Text = Cod_client;
			
			vcod_client.Visible	= code_visible;
			cod_client.Visible  = code_visible;
			
			vMsg.Text 			= msg;
			
			ini_toolTip();
		}

		void Vcod_clientTextChanged(object sender, EventArgs e)
		{
			// "abcd" enables OK and "abc" does not; spaces count here even though ProcessForm
			// trims them.
			if(vcod_client.Text.Length > 3) bSave.Enabled = true;
			else							bSave.Enabled = false;
			vMsg.Text = "";
		}
		void ProcessForm()
		{
			Cod_client 	 = vcod_client.Text.Trim();
			cancel 		 = false;
		}
		private void ini_toolTip()
	    {
			ToolTip toolTip1 = new ToolTip();

			// Set up the delays for the ToolTip.
        	toolTip1.AutoPopDelay	= 50000;
        	toolTip1.InitialDelay	= 50;
        	toolTip1.ReshowDelay	= 50;
        	// Force the ToolTip text to be displayed whether or not the form is active.
        	toolTip1.ShowAlways		= true;

        	// The same tooltip text goes on both the box and its label.
        	toolTip1.SetToolTip(this.vcod_client, toolTip_vcod_client);
        	toolTip1.SetToolTip(this.cod_client, toolTip_vcod_client);
     	}
		void ValidateUserFormClosing(object sender, FormClosingEventArgs e)
		{

		}
	}
}
