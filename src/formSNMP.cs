/*
 * Edits SNMP connection settings. Msg_Load copies the caller's non-empty fields into the controls,
 * and fVisible enables either the community box or the five version-3 credential controls,
 * depending on whether the version text is "3". OK is enabled when the community text is longer
 * than four characters or the version is "3". Pressing OK trims every field, copies it back to the
 * public fields and sets fSave; Cancel leaves them unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;


namespace DG
{
	public partial class formSNMP : Form
	{
		public string	Label			= "";
		public string	Community		= "";
		public bool 	fSave			= false;
		
		public string	lib_snmp		= "";
		public string	snmp_ver		= "";
		
		public string 	privacyProtocol = "";
		public string 	privacySecret   = "";
		public string	authProtocol	= "";
		public string 	authSecret      = "";
		public string	secretName		= "";

		public formSNMP()
		{
			InitializeComponent();
			this.Icon    =  MainForm.icoGARMETRA;
		}
		void Msg_Load(object sender, EventArgs e)
		{
			this.MaximizeBox = false;
			this.Text  = Label;
			vSNMP.Enabled = false;
			// The version box is editable only when lib_snmp is "on" or "v3".
			if(lib_snmp == "on") vSNMP.Enabled = true;
			if(lib_snmp == "v3") vSNMP.Enabled = true;
			vCommunity.Text = Community;
			// The version is set before fVisible so that the enable state matches it; empty fields
			// keep the designer defaults "1", "DES" and "MD5".
			if(snmp_ver.Length > 0) 			vSNMP.Text 				= snmp_ver;
			fVisible();
			if(privacyProtocol.Length > 0) 		vPrivacyProtocol.Text 	= privacyProtocol;
			if(privacySecret.Length > 0)		vPrivacySecret.Text 	= privacySecret;
			if(authProtocol.Length > 0)			vAauthProtocol.Text 	= authProtocol;
			if(authSecret.Length > 0)			vAuthSecret.Text 		= authSecret;
			if(secretName.Length > 0)			vSecretName.Text 		= secretName;
		}
		private void fVisible()
		{
			// Overwrites snmp_ver with the box text, so the current selection drives the rule in
			// VCommunityTextChanged.
			snmp_ver = vSNMP.Text.Trim();
			bool fSnmp3 = (snmp_ver == "3");
			vCommunity.Enabled		= !fSnmp3;
			vPrivacyProtocol.Enabled 	= fSnmp3;
			vPrivacySecret.Enabled 		= fSnmp3;
			vAauthProtocol.Enabled 		= fSnmp3;
			vAuthSecret.Enabled			= fSnmp3;
			vSecretName.Enabled			= fSnmp3;
			// Called directly to re-evaluate OK after a version change; the handler ignores its
			// arguments.
			VCommunityTextChanged(null, null);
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
		void BCancelClick(object sender, EventArgs e)
		{
			this.Close();
		}

		void ProcessForm()
		{
			vSNMP.Text				= vSNMP.Text.Trim();
			vPrivacyProtocol.Text 	= vPrivacyProtocol.Text.Trim();
			vPrivacySecret.Text 	= vPrivacySecret.Text.Trim();
			vAauthProtocol.Text 	= vAauthProtocol.Text.Trim();
			vAuthSecret.Text 		= vAuthSecret.Text.Trim();
			vSecretName.Text		= vSecretName.Text.Trim();

			snmp_ver				= vSNMP.Text;
			privacyProtocol 		= vPrivacyProtocol.Text;
			privacySecret 			= vPrivacySecret.Text;
			authProtocol	 		= vAauthProtocol.Text;
			authSecret 				= vAuthSecret.Text;
			secretName				= vSecretName.Text;

			vCommunity.Text 		= vCommunity.Text.Trim();
			// Community is replaced only when the trimmed text has two or more characters; a blank
			// box on version 3 keeps the caller's value.
			if(vCommunity.Text.Length > 1) Community = vCommunity.Text;
			fSave = true;
		}

		void VCommunityTextChanged(object sender, EventArgs e)
		{
			if(vCommunity.Text.Length > 4 || snmp_ver == "3") 	bSave.Enabled = true;
			else							bSave.Enabled = false;
		}
		void VSNMPSelectedIndexChanged(object sender, EventArgs e)
		{
			fVisible();
		}
	}
}
