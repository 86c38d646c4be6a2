/*
 * Shows one printer's record for viewing and editing. The caller fills the public string fields,
 * init_VewCmd copies them into the controls, and each change handler records the user's edit in an
 * *_edt field and relabels the button from Exit to Save. On save, ProcessForm accepts only a valid
 * dotted-quad IP; it then stores the IP in ip, sets fSave and writes active_edt. The caller should
 * read fSave and the *_edt fields after the form closes. An IP shorter than two characters on load
 * marks the form as adding a printer; otherwise the IP box is made read-only.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DG
{
	public partial class DetailsEdit : Form
	{
	    /// <summary>
	    /// Input values the caller sets before showing the form; active turns the checkbox on only
	    /// when it equals "on".
	    /// </summary>
	    public string    ip					= "";
	    public string    id					= "";
	    public string    active				= "";
	    public string    status				= "";
	    public string    model				= "";
	    public string    serial				= "";
	    public string    alias				= "";
	    public string    location			= "";

		/// <summary>
		/// Edited values, left as "" for any field the user never touched; init_VewCmd clears
		/// active_edt and serial_edt but not alias_edt or location_edt.
		/// </summary>
		public string	 active_edt			= "";
		public string  	 serial_edt			= "";
		public string    alias_edt			= "";
		public string    location_edt		= "";
	    
	    /// <summary>
	    /// fSave is set only by ProcessForm after the IP validates; fAdd_Printer is true when the
	    /// form opened with an IP of at most one character.
	    /// </summary>
	    public bool		fSave				= false;
	    public bool		fAdd_Printer		= false;
	    
	    private string	b_Save				= "Save";
	    private string	b_Exit				= "Exit";
	    /// <summary>
	    /// Set by any handler that records a user edit; it decides whether the button just closes
	    /// or validates first.
	    /// </summary>
	    private bool 	fModif				= false;
	    
	    ToolTip toolTip2			= null;
	    
		public DetailsEdit()
		{
			InitializeComponent();
			// init_VewCmd runs again in Msg_Load, so fields assigned after construction but before
			// showing still reach the controls.
			init_VewCmd();
			init_ToolTip();
			this.Icon    =  MainForm.icoGARMETRA;
		}
		void Msg_Load(object sender, EventArgs e)
		{
			init_VewCmd();
		}
		
		public void CloseWin()
		{
			this.Close();
		}
		
		void BSaveClick(object sender, EventArgs e)
		{
			// With no edits the button reads Exit and closes without validation, leaving fSave
			// false.
			if(!fModif)
			{
				this.Close();
			}
			else
			{
				// On an invalid IP the form stays open with the message shown.
				if(ProcessForm() == 0) return;
				this.Close();
			}
		}
		void BCancelClick(object sender, EventArgs e)
		{
			this.Close();
		}

		private void init_VewCmd()
		{
			if(active == "on") fActive.Checked = true;
			else 		fActive.Checked = false;
			vModel.Text     = model;
		    vIP.Text        = ip;
		    vSerial.Text    = serial;
		    vStatus.Text    = status;
			v_Alias.Text    = alias;
		    v_Lacation.Text = location;
		    
		    active_edt	= "";
		    serial_edt	= "";
		    // Two or more characters means an existing printer, so its address cannot be edited
		    // here.
		    if(vIP.Text.Length > 1)
		    {
		    	vIP.ReadOnly = true;
		    	fAdd_Printer = false;
		    }
		    else
		    {
		    	fAdd_Printer = true;
		    }
		    bSave.Text = b_Exit;
		    fModif    = false;
		    fSave	  = false;
		}
		
		int ProcessForm()
		{
	    	string ip = isIP(vIP.Text);
	    	if(ip.Length < 2)
	    	{
	    		vMsg_.Text = MainForm.m_invalid_ip;
	    		return 0;
	    	}
	    	
			this.ip		   = ip;
			fSave          = true;
			if(fActive.Checked) active_edt = "on";
			else				active_edt = "off";
	    	return 1;
		}
		
		
		
		void VIPTextChanged(object sender, EventArgs e)
		{
		    // Assigning Text in init_VewCmd also raises TextChanged, so this focus check keeps
		    // loading from marking the form modified.
		    if(!vIP.ContainsFocus) return;
	    	string ip = isIP(vIP.Text);
	    	if(ip.Length < 2)
	    	{
	    		vMsg_.Text = MainForm.m_invalid_ip + " " + vIP.Text;
	    		bSave.Enabled = false;
 	   		}
	    	else
	    	{
	    		vMsg_.Text    = "";
	    		bSave.Enabled = true;
	    		fModif        = true;
	    		bSave.Text = b_Save;
	   		}
		}
		void FActiveCheckedChanged(object sender, EventArgs e)
		{
		    if(!fActive.ContainsFocus) return;
    		fModif    = true;
    		bSave.Text = b_Save;
	    	if(fActive.Checked) active_edt = "on";
			else				active_edt = "off";
		}
		void VSerialTextChanged(object sender, EventArgs e)
		{
		    if(!vSerial.ContainsFocus) return;
    		fModif    = true;
    		bSave.Text = b_Save;
    		serial_edt = vSerial.Text;
		}
		void V_AliasTextChanged(object sender, EventArgs e)
		{
		    if(!v_Alias.ContainsFocus) return;
    		fModif    = true;
    		bSave.Text = b_Save;
    		alias_edt = v_Alias.Text;
		}
		void V_LacationTextChanged(object sender, EventArgs e)
		{
		    if(!v_Lacation.ContainsFocus) return;
    		fModif    = true;
    		bSave.Text = b_Save;
    		location_edt = v_Lacation.Text;
			
		}

		private string isIP(string ip)
	    {
	    	string ret = "";
	    	string pattern = @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\."+
							 @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\."+
						  	 @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\."+
						  	 @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)";
	    	Regex re = new Regex("^" + pattern + "$");
		    for (Match m = re.Match(ip.Trim());  m.Success;  m = m.NextMatch())
		    {
		    	ret = m.Value;
		    }
			return ret;
	    }
		private void init_ToolTip()
	    {
	    	toolTip2 = new ToolTip();
	        // Set up the delays for the ToolTip.
        	toolTip2.AutoPopDelay	= 1000;
        	toolTip2.InitialDelay	= 50;
        	toolTip2.ReshowDelay	= 50;
        	// Force the ToolTip text to be displayed whether or not the form is active.
        	toolTip2.ShowAlways		= true;
	    }
		
		void L_statusClick(object sender, EventArgs e)
		{
			
		}
	}
	
}
