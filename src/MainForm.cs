/*
 * Keeps a list of printers in a ListView and, at start-up, starts an embedded HTTP server on
 * loopback port 8090 that can show that list as an HTML table or as CSV. Main reads an optional
 * folder argument into path_Web, creates the server with this form passed in, and then runs the
 * form's message loop. Add and Edit open a modal DetailsEdit, and its values are copied back into
 * the row only when it reports fSave. Scan starts one thread per row, and each thread's result is
 * moved back to the window thread with BeginInvoke. SNMP and client-code settings sit in public
 * string fields that are copied into their dialogs and back out when saved. Decoder_All and
 * Decoder_G fill a page's t_html from the list, and they reach the ListView through Printers,
 * which always runs on the window thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DG {
    public class MainForm : Form {
        static Resources res = new Resources(Assembly.GetExecutingAssembly());
        public static Icon icoGARMETRA = res.Icons["app"];
        public static Icon icoAMR      = res.Icons["message"];
        /// <summary>
        /// The add test expects the details dialog's message label to show this text, then a space,
        /// then the rejected address.
        /// </summary>
        public static string m_invalid_ip = "Invalid IP address";

        public string label    = "1.0";
        public string path_Web = "";

        /// <summary>
        /// Community defaults to "public" and the other SNMP fields start empty; the SNMP dialog
        /// replaces them only when it is saved.
        /// </summary>
        public string Community       = "public";
        public string snmp_ver        = "";
        public string privacyProtocol = "";
        public string privacySecret   = "";
        public string authProtocol    = "";
        public string authSecret      = "";
        public string secretName      = "";
        public string Cod_client      = "";

        private ListView vPrinters;
        private Button bAdd;
        private Button bEdit;
        private Button bScan;
        private Button bSNMP;
        private Button bClient;
        private Label vCod_client;

        [STAThread]
        static void Main(string[] args) {
            MainForm form = new MainForm();
            // The separator is appended before GetFullPath so that path_Web always ends with one:
            // run from /app with "site", it becomes "/app/site/". An empty path_Web means no
            // folder is served.
            if (args.Length > 0) form.path_Web = Path.GetFullPath(args[0] + Path.DirectorySeparatorChar);
            // The server is created before Application.Run, so it is already listening when the
            // window appears.
            EmbeddedServer1.createInstance(8090, IPAddress.Loopback, new MyRequestHandler(), form);
            Application.Run(form);
        }

        public MainForm() {
            InitializeComponent();
        }

        void BAddClick(object sender, EventArgs e) {
            ShowDetails(null);
        }

        void BEditClick(object sender, EventArgs e) {
            // With nothing selected, Edit does nothing; a double-click on the list also comes
            // here.
            if (vPrinters.SelectedItems.Count > 0) ShowDetails(vPrinters.SelectedItems[0]);
        }

        /// <summary>
        /// A null row means add. Otherwise columns 0 to 6 are copied into the dialog, and alias and
        /// location are put into both the shown and the _edt copies, so saving without changes
        /// writes the same text back.
        /// </summary>
        void ShowDetails(ListViewItem row) {
            DetailsEdit d = new DetailsEdit();
            if (row != null) {
                d.ip       = row.SubItems[0].Text;
                d.status   = row.SubItems[1].Text;
                d.active   = row.SubItems[2].Text;
                d.model    = row.SubItems[3].Text;
                d.serial   = row.SubItems[4].Text;
                d.alias    = d.alias_edt    = row.SubItems[5].Text;
                d.location = d.location_edt = row.SubItems[6].Text;
            }
            d.ShowDialog(this);
            // On cancel the list is left untouched. A new row is created only after a save, with
            // all seven cells, so SubItems 2 to 6 exist; Status is never written here, and Serial
            // is overwritten only when serial_edt is non-empty.
            if (!d.fSave) return;
            if (row == null) row = vPrinters.Items.Add(new ListViewItem(new string[] { d.ip, "", "", "", "", "", "" }));
            row.SubItems[2].Text = d.active_edt;
            if (d.serial_edt.Length > 0) row.SubItems[4].Text = d.serial_edt;
            row.SubItems[5].Text = d.alias_edt;
            row.SubItems[6].Text = d.location_edt;
        }

        void BScanClick(object sender, EventArgs e) {
            foreach (ListViewItem row in vPrinters.Items) {
                // Since C# 5, each foreach pass has its own row variable, so each callback updates
                // its own row. The callback runs on the scan thread, which is why the text change
                // goes through BeginInvoke: fStt true shows "on", false shows "off".
                ScanPort scan = new ScanPort(row.Text, delegate(ref ePrint p) {
                    string stt = p.fStt ? "on" : "off";
                    BeginInvoke((MethodInvoker)delegate { row.SubItems[1].Text = stt; });
                });
                // The threads are never joined, so rows may report in any order.
                new Thread(scan.Scan).Start();
            }
        }

        void BSNMPClick(object sender, EventArgs e) {
            formSNMP f = new formSNMP();
            f.Label           = "SNMP";
            f.lib_snmp        = "v3";
            f.Community       = Community;
            f.snmp_ver        = snmp_ver;
            f.privacyProtocol = privacyProtocol;
            f.privacySecret   = privacySecret;
            f.authProtocol    = authProtocol;
            f.authSecret      = authSecret;
            f.secretName      = secretName;
            f.ShowDialog(this);
            // If the dialog is not saved, every SNMP field keeps its earlier value.
            if (!f.fSave) return;
            Community       = f.Community;
            snmp_ver        = f.snmp_ver;
            privacyProtocol = f.privacyProtocol;
            privacySecret   = f.privacySecret;
            authProtocol    = f.authProtocol;
            authSecret      = f.authSecret;
            secretName      = f.secretName;
        }

        void BClientClick(object sender, EventArgs e) {
            ValidateUser v = new ValidateUser();
            v.label_code          = "Code Client";
            v.toolTip_vcod_client = "The client code: more than 3 characters";
            v.Cod_client          = Cod_client;
            v.ShowDialog(this);
            // When ValidateUser reports cancel, both the field and the label keep their earlier
            // code.
            if (v.cancel) return;
            Cod_client       = v.Cod_client;
            vCod_client.Text = Cod_client;
        }

        void MainFormClosing(object sender, FormClosingEventArgs e) {
            fMessages m = new fMessages();
            m.label   = Text;
            m.message = "Close the program?";
            m.ShowDialog(this);
            // The window closes only if the user confirms with OK; any other answer cancels the
            // close.
            e.Cancel = !m.fOK;
        }

        // The printers table, as CSV or as HTML; read on the window's thread.
        string Printers(bool csv) {
            // Invoke blocks the server's calling thread until the window thread has built the
            // whole string, so the ListView is read only on its own thread.
            if (InvokeRequired) return (string)Invoke(new Func<bool, string>(Printers), csv);
            StringBuilder t = new StringBuilder(csv ? "" : "<table border=\"1\">\r\n");
            // The header comes from the column texts, and each row reads as many subitems as there
            // are columns, so every row needs all seven cells.
            string[] head = new string[vPrinters.Columns.Count];
            for (int i = 0; i < head.Length; i++) head[i] = vPrinters.Columns[i].Text;
            t.Append(Row(head, csv, "th"));
            foreach (ListViewItem row in vPrinters.Items) {
                string[] v = new string[head.Length];
                for (int i = 0; i < v.Length; i++) v[i] = row.SubItems[i].Text;
                t.Append(Row(v, csv, "td"));
            }
            return t.Append(csv ? "" : "</table>\r\n").ToString();
        }

        /// <summary>
        /// Row overwrites the array it is given and then joins it. In CSV, Desk, "B" becomes "Desk,
        /// ""B""", and each line ends in CRLF. In HTML, &lt;Room 2&gt; becomes
        /// &lt;td&gt;&amp;lt;Room 2&amp;gt;&lt;/td&gt;.
        /// </summary>
        static string Row(string[] v, bool csv, string cell) {
            for (int i = 0; i < v.Length; i++)
                v[i] = csv ? "\"" + v[i].Replace("\"", "\"\"") + "\"" : "<" + cell + ">" + WebUtility.HtmlEncode(v[i]) + "</" + cell + ">";
            return csv ? string.Join(",", v) + "\r\n" : "<tr>" + string.Concat(v) + "</tr>\r\n";
        }

        public void Decoder_All(ref eWeb p, MainForm pr) {
            // The extension ".csv" gives bare CSV; any other extension gives a full HTML page
            // around the table.
            p.t_html = p.extension == ".csv" ? Printers(true) : "<html><body>\r\n" + Printers(false) + "</body></html>\r\n";
        }

        public void Decoder_G(ref eWeb p, MainForm pr) {
            // Replace fills every occurrence of the placeholder; a page holding two of them gets
            // two tables.
            p.t_html = p.t_html.Replace("<?=printers?>", Printers(false));
        }

        /// <summary>
        /// The column order fixes the subitem indices used above, and the Name values are what the
        /// tests look for.
        /// </summary>
        private void InitializeComponent() {
            this.vPrinters = new ListView();
            this.bAdd = new Button();
            this.bEdit = new Button();
            this.bScan = new Button();
            this.bSNMP = new Button();
            this.bClient = new Button();
            this.vCod_client = new Label();
            this.SuspendLayout();
            // 
            // vPrinters
            // 
            this.vPrinters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.vPrinters.Columns.Add("IP", 100);
            this.vPrinters.Columns.Add("Status", 50);
            this.vPrinters.Columns.Add("Active", 50);
            this.vPrinters.Columns.Add("Model", 100);
            this.vPrinters.Columns.Add("Serial", 90);
            this.vPrinters.Columns.Add("Alias", 90);
            this.vPrinters.Columns.Add("Location", 110);
            this.vPrinters.FullRowSelect = true;
            this.vPrinters.GridLines = true;
            this.vPrinters.HideSelection = false;
            this.vPrinters.Location = new System.Drawing.Point(12, 12);
            this.vPrinters.MultiSelect = false;
            this.vPrinters.Name = "vPrinters";
            this.vPrinters.Size = new System.Drawing.Size(600, 250);
            this.vPrinters.TabIndex = 1;
            this.vPrinters.View = View.Details;
            this.vPrinters.DoubleClick += new EventHandler(this.BEditClick);
            // 
            // bAdd
            // 
            this.bAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bAdd.Location = new System.Drawing.Point(12, 275);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(75, 23);
            this.bAdd.TabIndex = 2;
            this.bAdd.Text = "Add";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Click += new EventHandler(this.BAddClick);
            // 
            // bEdit
            // 
            this.bEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bEdit.Location = new System.Drawing.Point(93, 275);
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(75, 23);
            this.bEdit.TabIndex = 3;
            this.bEdit.Text = "Edit";
            this.bEdit.UseVisualStyleBackColor = true;
            this.bEdit.Click += new EventHandler(this.BEditClick);
            // 
            // bScan
            // 
            this.bScan.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bScan.Location = new System.Drawing.Point(174, 275);
            this.bScan.Name = "bScan";
            this.bScan.Size = new System.Drawing.Size(75, 23);
            this.bScan.TabIndex = 4;
            this.bScan.Text = "Scan";
            this.bScan.UseVisualStyleBackColor = true;
            this.bScan.Click += new EventHandler(this.BScanClick);
            // 
            // bSNMP
            // 
            this.bSNMP.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bSNMP.Location = new System.Drawing.Point(255, 275);
            this.bSNMP.Name = "bSNMP";
            this.bSNMP.Size = new System.Drawing.Size(75, 23);
            this.bSNMP.TabIndex = 5;
            this.bSNMP.Text = "SNMP";
            this.bSNMP.UseVisualStyleBackColor = true;
            this.bSNMP.Click += new EventHandler(this.BSNMPClick);
            // 
            // bClient
            // 
            this.bClient.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bClient.Location = new System.Drawing.Point(336, 275);
            this.bClient.Name = "bClient";
            this.bClient.Size = new System.Drawing.Size(85, 23);
            this.bClient.TabIndex = 6;
            this.bClient.Text = "Client code";
            this.bClient.UseVisualStyleBackColor = true;
            this.bClient.Click += new EventHandler(this.BClientClick);
            // 
            // vCod_client
            // 
            this.vCod_client.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.vCod_client.Location = new System.Drawing.Point(430, 280);
            this.vCod_client.Name = "vCod_client";
            this.vCod_client.Size = new System.Drawing.Size(182, 17);
            this.vCod_client.TabIndex = 7;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(624, 310);
            this.Controls.Add(this.vCod_client);
            this.Controls.Add(this.bClient);
            this.Controls.Add(this.bSNMP);
            this.Controls.Add(this.bScan);
            this.Controls.Add(this.bEdit);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.vPrinters);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Printer set-up";
            this.FormClosing += new FormClosingEventHandler(this.MainFormClosing);
            this.ResumeLayout(false);
        }
    }
}
