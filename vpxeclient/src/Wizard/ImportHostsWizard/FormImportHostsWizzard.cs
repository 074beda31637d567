/*
 * Runs a two-page wizard that either reads hosts from a CSV file or writes every host in
 * Globals.Hosts to one. The file page gives the direction, the path and the root password. Leaving
 * that page for an export writes the file at once through DoFinish. For an import the wizard only
 * sets DialogResult to OK, and the caller reads Password and the hosts gathered by the check page
 * through lhost.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using vimPXE;

namespace vpxeclient.Wizard.ImportHostsWizard
{
	/// <summary>
	/// Imports PXE hosts from a CSV file (checked on TocCheckImport; the caller adds lhost with
	/// Password), or exports the known hosts to one in the same column order.
	/// </summary>
	public class FormImportHostsWizzard : TocWizard
	{
		private TocImportFile myTocImportFile;
		private TocCheckImport myTocCheckImport;
		private System.ComponentModel.IContainer components = null;

		public FormImportHostsWizzard()
		{
			InitializeComponent();
			myTocImportFile = new TocImportFile(this);
			myTocCheckImport = new TocCheckImport(this);
		}

		public bool import
		{
			get { return myTocImportFile.Import; }
		}

		public string CSVFile
		{
			get { return myTocImportFile.CSVFile; }
		}

		public string Password
		{
			get { return myTocImportFile.Password; }
		}

		public pxeHostFields[] lhost
		{
			// An empty array is returned when the check page has no list, so callers never receive
			// null.
			get { return myTocCheckImport.lhost == null ? new pxeHostFields[0] : myTocCheckImport.lhost.ToArray(); }
		}

		public override void AddPages()
		{
			mPages.AddPage(myTocImportFile);
			mPages.AddPage(myTocCheckImport);
			mPages.Initialize();
		}

		/// <summary>
		/// An export ends on the file page: there is nothing to check.
		/// </summary>
		protected override void BeforeActivate()
		{
			// Leaving the file page in export mode writes the file right away, since an export has
			// nothing for the check page to do.
			if (mPageLeaving == myTocImportFile && !import)
				DoFinish();
		}

		public override void DoFinish()
		{
			if (!import)
			{
				// When the export throws, the error is logged and shown and DialogResult is left
				// unset, so the wizard stays open for another path.
				try
				{
					exportHosts(CSVFile);
				}
				catch (Exception ex)
				{
					Globals.LogException(ex);
					Dialogs.ShowException(ex);
					return;
				}
			}
			// An import writes nothing here. The OK result is what the caller acts on.
			DialogResult = DialogResult.OK;
		}

		private static void exportHosts(string file)
		{
			// StreamWriter(string) creates or overwrites the file, and the using block flushes and
			// closes it before the count is logged.
			using (StreamWriter w = new StreamWriter(file))
			{
				w.WriteLine("hostname,agent,vcenter,vmnic0,vmnic1,build,dhcp,ip,gateway,mask,dns0,dns1,ntp0,ntp1,folder,datacenter,lockdown,syslog,note,vmtools,type");
				for (int i = 0; i < Globals.Hosts.Count; i++)
				{
					ESXHost h = Globals.Hosts[i];
					pxeVMwareTool tools = h.getVMTools();
					// Each host gets one line in the header's column order, with the values joined
					// as they are and no quoting. The folder column is path, "/" and name, so path
					// "/Lab" and name "ESX" give "/Lab/ESX". A host without VMware Tools gets an
					// empty vmtools column.
					w.WriteLine(String.Join(",", new string[] {
						h.hostName, h.getAgent().hostname, h.getVCenter().HostName, h.MACvmnic0.ToString(), h.MACvmnic1.ToString(),
						h.getBuild().name, h.networkConfig.dhcp.ToString(), h.networkConfig.ipAddress, h.networkConfig.defaultGateway,
						h.networkConfig.subnetMask, h.networkConfig.server0, h.networkConfig.server1, h.ntpConfig.server0, h.ntpConfig.server1,
						h.vCenterFolder.path + "/" + h.vCenterFolder.Name, h.vCenterFolder.datacenterName, h.Lockdown.ToString(),
						h.syslogConfig, h.Note, tools == null ? string.Empty : tools.version, h.installationType.ToString() }));
				}
			}
			Globals.log.InfoFormat("{0} hosts exported to {1}", Globals.Hosts.Count, file);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.tocTOC.LineColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(632, 491);
			this.Name = "FormImportHostsWizzard";
			this.Text = "Import/Export PXE Hosts";
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// First page: import or export, the CSV file, and the root password the imported hosts get.
	/// </summary>
	public class TocImportFile : TocWzPage
	{
		private RadioButton _rbImport;
		private RadioButton _rbExport;
		private TextBox _txtFile;
		private Button _btnBrowse;
		private Label _lblPassword;
		private TextBox _txtPassword;

		public TocImportFile(TocWizard myBoss)
		{
			InitializeComponent();
			mTitle = "CSV File";
			mSubtitle = "Choose import or export and the CSV file";
			mTocEntry = "File";
			mWizard = myBoss;
		}

		public bool Import
		{
			get { return _rbImport.Checked; }
		}

		public string CSVFile
		{
			get { return _txtFile.Text; }
		}

		public string Password
		{
			get { return _txtPassword.Text; }
		}

		public override PageValidationResult ValidateData()
		{
			// For an import the existence check comes first, so an empty path is reported as a
			// missing file. An export needs only a non-blank path, and only an import needs a
			// password.
			if (Import && !File.Exists(CSVFile))
			{
				Dialogs.ShowWarning("The CSV file does not exist", "Invalid Input");
				return PageValidationResult.Invalid;
			}
			if (CSVFile.Trim() == string.Empty || (Import && Password == string.Empty))
			{
				Dialogs.ShowWarning("File and password are needed", "Invalid Input");
				return PageValidationResult.Invalid;
			}
			return PageValidationResult.Valid;
		}

		private void _btnBrowse_Click(object sender, EventArgs e)
		{
			// An import browses with an open dialog and an export with a save dialog.
			using (FileDialog dlg = Import ? (FileDialog)new OpenFileDialog() : new SaveFileDialog())
			{
				dlg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
				if (dlg.ShowDialog(this) == DialogResult.OK)
					_txtFile.Text = dlg.FileName;
			}
		}

		/// <summary>
		/// Both checking and unchecking of the import button land here, so choosing export also
		/// disables the password box.
		/// </summary>
		private void _rbImport_CheckedChanged(object sender, EventArgs e)
		{
			_txtPassword.Enabled = Import;
		}

		private void InitializeComponent()
		{
			this._rbImport = new RadioButton();
			this._rbExport = new RadioButton();
			this._txtFile = new TextBox();
			this._btnBrowse = new Button();
			this._lblPassword = new Label();
			this._txtPassword = new TextBox();
			this.SuspendLayout();
			this._rbImport.SetBounds(16, 16, 200, 24);
			this._rbImport.Text = "Import hosts";
			this._rbImport.Checked = true;
			this._rbImport.CheckedChanged += new EventHandler(this._rbImport_CheckedChanged);
			this._rbExport.SetBounds(16, 44, 200, 24);
			this._rbExport.Text = "Export hosts";
			this._txtFile.SetBounds(16, 80, 300, 20);
			this._btnBrowse.SetBounds(322, 78, 75, 23);
			this._btnBrowse.Text = "Browse...";
			this._btnBrowse.Click += new EventHandler(this._btnBrowse_Click);
			this._lblPassword.SetBounds(16, 115, 100, 20);
			this._lblPassword.Text = "Root password";
			this._txtPassword.SetBounds(120, 112, 196, 20);
			this._txtPassword.UseSystemPasswordChar = true;
			this.Controls.AddRange(new Control[] { this._rbImport, this._rbExport, this._txtFile, this._btnBrowse, this._lblPassword, this._txtPassword });
			this.Name = "TocImportFile";
			this.Size = new System.Drawing.Size(420, 300);
			this.ResumeLayout(false);
		}
	}
}
