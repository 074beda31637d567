/*
 * A wizard page loads a host's profile name, credentials and network interface entries into a
 * fixed set of six rows, each row being a name label, an address box and a mask box. OnActivate
 * fills these rows and the credential boxes from the host. ValidateData checks the visible rows.
 * vmkNicNumber, baseIp and hostProfile read the leading named rows back out. The rows live in
 * ipGrid, which only the two-argument constructor creates. selectedProfile is set only by
 * OnActivate, so OnActivate must run before hostProfile can return anything but an empty profile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using vpxeclient.Controls.GridView;
using vimPXE;
using VpxClientCommon.WizardFramework;
using Vmomi.Profile;
using Vmomi;

namespace vpxeclient.Wizard.CloneHost
{
    /// <summary>
    /// The page holds at most six interfaces, because ipGrid is created with exactly six rows and
    /// no rows are added later.
    /// </summary>
    public class TocHostProfilesPage : TocWzPage
    {
        /// <summary>
        /// Set only by OnActivate, from the host profile's name. It is null until then, and
        /// hostProfile treats null or empty as having no profile.
        /// </summary>
        private string selectedProfile;
        /// <summary>
        /// OnActivate reads the profile from this host without a null check, so it must come from
        /// the two-argument constructor.
        /// </summary>
        private ESXHost Host;
        private IContainer components;
        private GridViewExImageColumn gridViewExImageColumn1;
        private GridViewExImageColumn gridViewExImageColumn2;
        private Label _labelIPAddress;
        private Label label2;
        private Label _lblvmkName1;
        private IPAddressEdit _netMask1;
        private IPAddressEdit _ipAddressEdit1;
        private Label _lblvmkName6;
        private IPAddressEdit _netMask6;
        private IPAddressEdit _ipAddressEdit6;
        private Label _lblvmkName5;
        private IPAddressEdit _netMask5;
        private IPAddressEdit _ipAddressEdit5;
        private Label _lblvmkName4;
        private IPAddressEdit _netMask4;
        private IPAddressEdit _ipAddressEdit4;
        private Label _lblvmkName3;
        private IPAddressEdit _netMask3;
        private IPAddressEdit _ipAddressEdit3;
        private Label _lblvmkName2;
        private IPAddressEdit _netMask2;
        private IPAddressEdit _ipAddressEdit2;
        private Label _lblHostProfileName;
        private Label label1;
        private Label label3;
        private Label label4;
        private TextBox _txtPassword;
        private TextBox _txtUser;
        /// <summary>
        /// Panel1 holds the user and password boxes and Panel2 holds the interface rows, so
        /// collapsing Panel1 hides only the credentials.
        /// </summary>
        private SplitContainer _splitProfile;
        private Label label5;
        /// <summary>
        /// This constructor leaves ipGrid and Host null, so the properties, OnActivate and
        /// ValidateData need an instance built by the other constructor.
        /// </summary>
        public TocHostProfilesPage()
        {
            InitializeComponent();
        }
        public int vmkNicNumber
        {
            get
            {
                // Returns the number of leading rows that have an interface name, from 0 to 6.
                for (int Index = 0; Index < ipGrid.Length; ++Index)
                {
		    // The count stops at the first row with an empty name, so rows after a gap are never
		    // counted.
		    if( ipGrid[Index].lblvmkName.Text == string.Empty)
			return Index;
                }
                return ipGrid.Length;
            }
        }
        public byte[] baseIp
        {
            // The array always has six entries. Entries from the first unnamed row onward stay 0.
            get
            {
                byte[] baseIp;
                // Example: if rows 0 and 1 are named and their D values are 10 and 20, the result
                // is {10, 20, 0, 0, 0, 0}.
                baseIp = new byte[ipGrid.Length];
                for (int Index = 0; Index < ipGrid.Length; ++Index)
                {
		    if( ipGrid[Index].lblvmkName.Text == string.Empty)
			break ;
                    // Convert.ToByte throws OverflowException if this value is outside 0..255.
                    baseIp[Index] = Convert.ToByte(ipGrid[Index].ipAddressEdit.D);
                }
                return baseIp;
            }
        }
        public pxeHostProfile hostProfile
        {
            // Builds a new profile object on every read, so later edits on the page are not
            // reflected in a copy already taken.
            get
            {
                pxeHostProfile hp = new pxeHostProfile();
                // This branch is taken when OnActivate has not set a name, for example after an
                // empty profile disabled the page. It gives empty credentials and no network
                // settings.
                if (selectedProfile == null || selectedProfile == string.Empty)
                {
                    hp.name = string.Empty;
                    hp.user = string.Empty;
                    hp.password = string.Empty;
                    hp.authRequired = false;
                    hp.hostProfileNetworkSettings = new pxeHostProfileNetworkSettings[0];
                }
                else
                {
                    hp.name = selectedProfile;
                    hp.user = _txtUser.Text;
                    hp.password = _txtPassword.Text;
                    // Authentication is treated as required whenever a user name is typed,
                    // whatever the password holds.
                    hp.authRequired = hp.user != string.Empty;
                    int Count = ipGrid.Length;

                    // Only the leading named rows are exported. Example: if rows 0 and 1 have
                    // names and row 2 is empty, Count is 2.
                    for (int Index = 0; Index < ipGrid.Length; ++Index)
                    {
                        if (ipGrid[Index].lblvmkName.Text == string.Empty)
                        {
                            Count = Index;
                            break;
                        }
                    }

                    // The array has length 0 when row 0 has no name.
                    hp.hostProfileNetworkSettings = new pxeHostProfileNetworkSettings[Count];

                    for(int Index = 0 ; Index < Count ; ++Index)
                    {
                        hp.hostProfileNetworkSettings[Index] = new pxeHostProfileNetworkSettings();
                        hp.hostProfileNetworkSettings[Index].name = ipGrid[Index].lblvmkName.Text;
                        // The address and mask are System.Net.IPAddress values, and ToString
                        // writes them in dotted form, for example 192.168.1.5.
                        hp.hostProfileNetworkSettings[Index].ipAddress = ipGrid[Index].ipAddressEdit.ipAddress.ToString();
                        hp.hostProfileNetworkSettings[Index].netMask = ipGrid[Index].netMask.ipAddress.ToString();
                    }
                }
                return hp;
            }
        }
	/// <summary>
	/// Index i in this array matches network setting i of the profile that OnActivate loads.
	/// </summary>
	private myIpGrid [] ipGrid;
        /// <summary>
        /// The six rows are bound in screen order, so ipGrid[i] holds the (i+1)th name, address and
        /// mask controls.
        /// </summary>
        public TocHostProfilesPage(TocWizard myBoss, ESXHost lhost)
        {
            InitializeComponent();
            mTitle = "Host profiles";
            mSubtitle = "Set the correct parameters";
            mTocEntry = "Profiles";
            Host = lhost;
            mWizard = myBoss;
	    // The rows are bound after InitializeComponent because the control fields are still null
	    // before it runs.
	    ipGrid = new myIpGrid[6];
	    ipGrid[0] = new myIpGrid();
	    ipGrid[1] = new myIpGrid();
	    ipGrid[2] = new myIpGrid();
	    ipGrid[3] = new myIpGrid();
	    ipGrid[4] = new myIpGrid();
	    ipGrid[5] = new myIpGrid();
	    ipGrid[0].ipAddressEdit = _ipAddressEdit1 ;
	    ipGrid[0].lblvmkName = _lblvmkName1 ;
	    ipGrid[0].netMask = _netMask1 ;
	    ipGrid[1].ipAddressEdit = _ipAddressEdit2 ;
	    ipGrid[1].lblvmkName = _lblvmkName2 ;
	    ipGrid[1].netMask = _netMask2 ;
	    ipGrid[2].ipAddressEdit = _ipAddressEdit3 ;
	    ipGrid[2].lblvmkName = _lblvmkName3 ;
	    ipGrid[2].netMask = _netMask3 ;
	    ipGrid[3].ipAddressEdit = _ipAddressEdit4 ;
	    ipGrid[3].lblvmkName = _lblvmkName4 ;
	    ipGrid[3].netMask = _netMask4 ;
	    ipGrid[4].ipAddressEdit = _ipAddressEdit5 ;
	    ipGrid[4].lblvmkName = _lblvmkName5 ;
	    ipGrid[4].netMask = _netMask5 ;
	    ipGrid[5].ipAddressEdit = _ipAddressEdit6 ;
	    ipGrid[5].lblvmkName = _lblvmkName6 ;
	    ipGrid[5].netMask = _netMask6 ;
        }
        /// <summary>
        /// Precondition: the host profile has at most six network settings. Row indexing has no
        /// bound check beyond ipGrid's length.
        /// </summary>
        public override void OnActivate()
        {
	    // With no profile name the page is disabled. selectedProfile keeps whatever value it
	    // already had.
	    if ( Host.hostProfile.name == string.Empty )
	    {
		Enabled = false;
		return ;
	    }
            // Once this field is set, hostProfile exports the page's values instead of an empty
            // profile.
            selectedProfile = Host.hostProfile.name;
            _lblHostProfileName.Text = selectedProfile;
            // The profile values are gathered here first, and the grid and the credential panel
            // are then filled from this object.
            ProfileResponse response = new ProfileResponse();
            response.user = Host.hostProfile.user;
            response.password = Host.hostProfile.password;
            response.authRequired = Host.hostProfile.authRequired;
            foreach (pxeHostProfileNetworkSettings variable in Host.hostProfile.hostProfileNetworkSettings)
            {
                ipProfile ipPorfile = new ipProfile();
                ipPorfile.name = variable.name;
                // The address is left blank so it must be entered for this server. The netmask is
                // carried over from the profile.
                ipPorfile.ip = string.Empty;
                ipPorfile.mask = variable.netMask;
                response.ip.Add(ipPorfile);
            }

	    int Index ;
            // Example: three settings show rows 0 to 2 with their names, blank addresses and
            // profile masks, and the next loop then starts at Index 3.
            for (Index = 0; Index < response.ip.Count; ++Index)
	    {
		ipGrid[Index].Show();
		ipGrid[Index].assign(response.ip[Index].name,response.ip[Index].ip,response.ip[Index].mask);
	    }

	    // Unused rows are hidden and cleared so values from an earlier activation with more
	    // interfaces do not remain.
	    for (;Index < ipGrid.Length; ++Index)
	    {
		    ipGrid[Index].Hide() ;
		    ipGrid[Index].clear();
	    }
            // The credentials panel collapses when the profile needs no authentication. Any text
            // already in the boxes stays there.
            if (response.authRequired)
            {
                _splitProfile.Panel1Collapsed = false;
                _txtPassword.Text = response.password;
                _txtUser.Text = response.user;
            }
            else
            {
                // hostProfile reads _txtUser whether or not this panel is collapsed, so user text
                // left from an earlier activation still sets authRequired to true.
                _splitProfile.Panel1Collapsed = true;
            }
        }
        /// <summary>
        /// Only visible rows are checked. The first bad address or mask shows a warning and keeps
        /// the wizard on this page.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            // Validate the IP gird values
	    for ( int Index = 0 ; Index < ipGrid.Length ; ++Index )
	    {
		// Visibility decides which rows are checked here, while the read-back properties go by
		// whether the name text is empty.
		if( ipGrid[Index].lblvmkName.Visible == true) 
		{
		    // An address must both parse and pass noZero to be accepted.
		    if(ipGrid[Index].ipAddressEdit.ipAddressValidate() == false ||
			    ipGrid[Index].ipAddressEdit.noZero() == false )
		    {
			    // The index in the message is zero-based, so the first row shows as vmk0.
			    Dialogs.ShowWarning(string.Format("vmk{0} ({1})" + "\n\n" + "Network ip address is missing", Index,
					    ipGrid[Index].lblvmkName.Text), "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			    return PageValidationResult.Invalid;
		    }
		    // The mask is checked only after the address has passed, so one call shows at most one
		    // warning.
		    if(ipGrid[Index].netMask.ipAddressValidate() == false ||
				    ipGrid[Index].netMask.noZero() == false )
		    {
			    Dialogs.ShowWarning(string.Format("vmk{0} ({1})" + "\n\n" + "Network netmask is missing", Index, 
					    ipGrid[Index].lblvmkName.Text), "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			    return PageValidationResult.Invalid;
		    }
		}
	    }
            return PageValidationResult.Valid;
        }
        Profile.Description getDescription(Profile prof)
        {
            return prof.RetrieveDescription();
        }
        /// <summary>
        /// The designer's components container is disposed only when disposing is true. The base
        /// class then releases the page's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Every name, address and mask control starts hidden, and OnActivate shows only the rows
        /// it needs. The address and mask boxes take their starting ipAddress from the page's
        /// resource file. The name labels start with the text "label1", so before OnActivate has
        /// run, vmkNicNumber counts all six rows as named.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TocHostProfilesPage));
            this._lblvmkName6 = new Label();
            this._lblvmkName5 = new Label();
            this._lblvmkName4 = new Label();
            this._lblvmkName3 = new Label();
            this._lblvmkName2 = new Label();
            this._labelIPAddress = new Label();
            this.label2 = new Label();
            this._lblvmkName1 = new Label();
            this.label1 = new Label();
            this._lblHostProfileName = new Label();
            this._ipAddressEdit1 = new IPAddressEdit();
            this._netMask6 = new IPAddressEdit();
            this._netMask1 = new IPAddressEdit();
            this._ipAddressEdit6 = new IPAddressEdit();
            this._netMask5 = new IPAddressEdit();
            this._ipAddressEdit5 = new IPAddressEdit();
            this._ipAddressEdit2 = new IPAddressEdit();
            this._netMask2 = new IPAddressEdit();
            this._netMask4 = new IPAddressEdit();
            this._ipAddressEdit4 = new IPAddressEdit();
            this._ipAddressEdit3 = new IPAddressEdit();
            this._netMask3 = new IPAddressEdit();
            this.gridViewExImageColumn1 = new GridViewExImageColumn();
            this.gridViewExImageColumn2 = new GridViewExImageColumn();
            this.label3 = new Label();
            this.label4 = new Label();
            this._txtPassword = new TextBox();
            this._txtUser = new TextBox();
            this._splitProfile = new SplitContainer();
            this.label5 = new Label();
            this._splitProfile.Panel1.SuspendLayout();
            this._splitProfile.Panel2.SuspendLayout();
            this._splitProfile.SuspendLayout();
            this.SuspendLayout();
            //
            // _lblvmkName6
            //
            this._lblvmkName6.AutoSize = true;
            this._lblvmkName6.Location = new Point(14, 184);
            this._lblvmkName6.Name = "_lblvmkName6";
            this._lblvmkName6.Size = new Size(35, 13);
            this._lblvmkName6.TabIndex = 20;
            this._lblvmkName6.Text = "label1";
            this._lblvmkName6.Visible = false;
            //
            // _lblvmkName5
            //
            this._lblvmkName5.AutoSize = true;
            this._lblvmkName5.Location = new Point(14, 154);
            this._lblvmkName5.Name = "_lblvmkName5";
            this._lblvmkName5.Size = new Size(35, 13);
            this._lblvmkName5.TabIndex = 17;
            this._lblvmkName5.Text = "label1";
            this._lblvmkName5.Visible = false;
            //
            // _lblvmkName4
            //
            this._lblvmkName4.AutoSize = true;
            this._lblvmkName4.Location = new Point(14, 124);
            this._lblvmkName4.Name = "_lblvmkName4";
            this._lblvmkName4.Size = new Size(35, 13);
            this._lblvmkName4.TabIndex = 14;
            this._lblvmkName4.Text = "label1";
            this._lblvmkName4.Visible = false;
            //
            // _lblvmkName3
            //
            this._lblvmkName3.AutoSize = true;
            this._lblvmkName3.Location = new Point(14, 94);
            this._lblvmkName3.Name = "_lblvmkName3";
            this._lblvmkName3.Size = new Size(35, 13);
            this._lblvmkName3.TabIndex = 11;
            this._lblvmkName3.Text = "label1";
            this._lblvmkName3.Visible = false;
            //
            // _lblvmkName2
            //
            this._lblvmkName2.AutoSize = true;
            this._lblvmkName2.Location = new Point(14, 64);
            this._lblvmkName2.Name = "_lblvmkName2";
            this._lblvmkName2.Size = new Size(35, 13);
            this._lblvmkName2.TabIndex = 8;
            this._lblvmkName2.Text = "label1";
            this._lblvmkName2.Visible = false;
            //
            // _labelIPAddress
            //
            this._labelIPAddress.AutoSize = true;
            this._labelIPAddress.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._labelIPAddress.ForeColor = Color.FromArgb(0, 0, 64);
            this._labelIPAddress.Location = new Point(163, 7);
            this._labelIPAddress.Name = "_labelIPAddress";
            this._labelIPAddress.Size = new Size(66, 13);
            this._labelIPAddress.TabIndex = 4;
            this._labelIPAddress.Text = "ip Address";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(0, 0, 64);
            this.label2.Location = new Point(14, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "vmk name";
            //
            // _lblvmkName1
            //
            this._lblvmkName1.AutoSize = true;
            this._lblvmkName1.Location = new Point(14, 34);
            this._lblvmkName1.Name = "_lblvmkName1";
            this._lblvmkName1.Size = new Size(35, 13);
            this._lblvmkName1.TabIndex = 2;
            this._lblvmkName1.Text = "label1";
            this._lblvmkName1.Visible = false;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(0, 0, 64);
            this.label1.Location = new Point(23, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Host Profile :";
            //
            // _lblHostProfileName
            //
            this._lblHostProfileName.AutoSize = true;
            this._lblHostProfileName.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._lblHostProfileName.Location = new Point(120, 21);
            this._lblHostProfileName.Name = "_lblHostProfileName";
            this._lblHostProfileName.Size = new Size(46, 16);
            this._lblHostProfileName.TabIndex = 22;
            this._lblHostProfileName.Text = "label1";
            //
            // _ipAddressEdit1
            //
            this._ipAddressEdit1.BackColor = Color.White;
            this._ipAddressEdit1.BorderStyle = BorderStyle.Fixed3D;
            this._ipAddressEdit1.ErrorColor = Color.Red;
            this._ipAddressEdit1.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit1.ipAddress")));
            this._ipAddressEdit1.Location = new Point(121, 28);
            this._ipAddressEdit1.Name = "_ipAddressEdit1";
            this._ipAddressEdit1.Size = new Size(151, 24);
            this._ipAddressEdit1.TabIndex = 0;
            this._ipAddressEdit1.Visible = false;
            //
            // _netMask6
            //
            this._netMask6.BackColor = Color.White;
            this._netMask6.BorderStyle = BorderStyle.Fixed3D;
            this._netMask6.ErrorColor = Color.Red;
            this._netMask6.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask6.ipAddress")));
            this._netMask6.Location = new Point(343, 178);
            this._netMask6.Mask = true;
            this._netMask6.Name = "_netMask6";
            this._netMask6.Size = new Size(151, 24);
            this._netMask6.TabIndex = 19;
            this._netMask6.Visible = false;
            //
            // _netMask1
            //
            this._netMask1.BackColor = Color.White;
            this._netMask1.BorderStyle = BorderStyle.Fixed3D;
            this._netMask1.ErrorColor = Color.Red;
            this._netMask1.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask1.ipAddress")));
            this._netMask1.Location = new Point(343, 28);
            this._netMask1.Mask = true;
            this._netMask1.Name = "_netMask1";
            this._netMask1.Size = new Size(151, 24);
            this._netMask1.TabIndex = 1;
            this._netMask1.Visible = false;
            //
            // _ipAddressEdit6
            //
            this._ipAddressEdit6.BackColor = Color.White;
            this._ipAddressEdit6.BorderStyle = BorderStyle.Fixed3D;
            this._ipAddressEdit6.ErrorColor = Color.Red;
            this._ipAddressEdit6.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit6.ipAddress")));
            this._ipAddressEdit6.Location = new Point(121, 178);
            this._ipAddressEdit6.Name = "_ipAddressEdit6";
            this._ipAddressEdit6.Size = new Size(151, 24);
            this._ipAddressEdit6.TabIndex = 18;
            this._ipAddressEdit6.Visible = false;
            //
            // _netMask5
            //
            this._netMask5.BackColor = Color.White;
            this._netMask5.BorderStyle = BorderStyle.Fixed3D;
            this._netMask5.ErrorColor = Color.Red;
            this._netMask5.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask5.ipAddress")));
            this._netMask5.Location = new Point(343, 148);
            this._netMask5.Mask = true;
            this._netMask5.Name = "_netMask5";
            this._netMask5.Size = new Size(151, 24);
            this._netMask5.TabIndex = 16;
            this._netMask5.Visible = false;
            //
            // _ipAddressEdit5
            //
            this._ipAddressEdit5.BackColor = Color.White;
            this._ipAddressEdit5.BorderStyle = BorderStyle.Fixed3D;
            this._ipAddressEdit5.ErrorColor = Color.Red;
            this._ipAddressEdit5.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit5.ipAddress")));
            this._ipAddressEdit5.Location = new Point(121, 148);
            this._ipAddressEdit5.Name = "_ipAddressEdit5";
            this._ipAddressEdit5.Size = new Size(151, 24);
            this._ipAddressEdit5.TabIndex = 15;
            this._ipAddressEdit5.Visible = false;
            //
            // _ipAddressEdit2
            //
            this._ipAddressEdit2.BackColor = Color.White;
            this._ipAddressEdit2.BorderStyle = BorderStyle.Fixed3D;
            this._ipAddressEdit2.ErrorColor = Color.Red;
            this._ipAddressEdit2.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit2.ipAddress")));
            this._ipAddressEdit2.Location = new Point(121, 58);
            this._ipAddressEdit2.Name = "_ipAddressEdit2";
            this._ipAddressEdit2.Size = new Size(151, 24);
            this._ipAddressEdit2.TabIndex = 6;
            this._ipAddressEdit2.Visible = false;
            //
            // _netMask2
            //
            this._netMask2.BackColor = Color.White;
            this._netMask2.BorderStyle = BorderStyle.Fixed3D;
            this._netMask2.ErrorColor = Color.Red;
            this._netMask2.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask2.ipAddress")));
            this._netMask2.Location = new Point(343, 58);
            this._netMask2.Mask = true;
            this._netMask2.Name = "_netMask2";
            this._netMask2.Size = new Size(151, 24);
            this._netMask2.TabIndex = 7;
            this._netMask2.Visible = false;
            //
            // _netMask4
            //
            this._netMask4.BackColor = Color.White;
            this._netMask4.BorderStyle = BorderStyle.Fixed3D;
            this._netMask4.ErrorColor = Color.Red;
            this._netMask4.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask4.ipAddress")));
            this._netMask4.Location = new Point(343, 118);
            this._netMask4.Mask = true;
            this._netMask4.Name = "_netMask4";
            this._netMask4.Size = new Size(151, 24);
            this._netMask4.TabIndex = 13;
            this._netMask4.Visible = false;
            //
            // _ipAddressEdit4
            //
            this._ipAddressEdit4.BackColor = Color.White;
            this._ipAddressEdit4.BorderStyle = BorderStyle.Fixed3D;
            this._ipAddressEdit4.ErrorColor = Color.Red;
            this._ipAddressEdit4.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit4.ipAddress")));
            this._ipAddressEdit4.Location = new Point(121, 118);
            this._ipAddressEdit4.Name = "_ipAddressEdit4";
            this._ipAddressEdit4.Size = new Size(151, 24);
            this._ipAddressEdit4.TabIndex = 12;
            this._ipAddressEdit4.Visible = false;
            //
            // _ipAddressEdit3
            //
            this._ipAddressEdit3.BackColor = Color.White;
            this._ipAddressEdit3.BorderStyle = BorderStyle.Fixed3D;
            this._ipAddressEdit3.ErrorColor = Color.Red;
            this._ipAddressEdit3.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit3.ipAddress")));
            this._ipAddressEdit3.Location = new Point(121, 88);
            this._ipAddressEdit3.Name = "_ipAddressEdit3";
            this._ipAddressEdit3.Size = new Size(151, 24);
            this._ipAddressEdit3.TabIndex = 9;
            this._ipAddressEdit3.Visible = false;
            //
            // _netMask3
            //
            this._netMask3.BackColor = Color.White;
            this._netMask3.BorderStyle = BorderStyle.Fixed3D;
            this._netMask3.ErrorColor = Color.Red;
            this._netMask3.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask3.ipAddress")));
            this._netMask3.Location = new Point(343, 88);
            this._netMask3.Mask = true;
            this._netMask3.Name = "_netMask3";
            this._netMask3.Size = new Size(151, 24);
            this._netMask3.TabIndex = 10;
            this._netMask3.Visible = false;
            //
            // gridViewExImageColumn1
            //
            this.gridViewExImageColumn1.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this.gridViewExImageColumn1.HeaderText = "Inherited";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Width = 55;
            //
            // gridViewExImageColumn2
            //
            this.gridViewExImageColumn2.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this.gridViewExImageColumn2.HeaderText = "Name";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            this.gridViewExImageColumn2.Width = 130;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(0, 0, 64);
            this.label3.Location = new Point(14, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "AD User";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.FromArgb(0, 0, 64);
            this.label4.Location = new Point(278, 11);
            this.label4.Name = "label4";
            this.label4.Size = new Size(61, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Password";
            //
            // _txtPassword
            //
            this._txtPassword.Location = new Point(343, 8);
            this._txtPassword.Name = "_txtPassword";
            this._txtPassword.PasswordChar = '*';
            this._txtPassword.Size = new Size(151, 21);
            this._txtPassword.TabIndex = 24;
            //
            // _txtUser
            //
            this._txtUser.Location = new Point(121, 8);
            this._txtUser.Name = "_txtUser";
            this._txtUser.Size = new Size(151, 21);
            this._txtUser.TabIndex = 23;
            //
            // _splitProfile
            //
            this._splitProfile.IsSplitterFixed = true;
            this._splitProfile.Location = new Point(12, 55);
            this._splitProfile.Name = "_splitProfile";
            this._splitProfile.Orientation = Orientation.Horizontal;
            this._splitProfile.Panel1.Controls.Add(this.label3);
            this._splitProfile.Panel1.Controls.Add(this._txtUser);
            this._splitProfile.Panel1.Controls.Add(this.label4);
            this._splitProfile.Panel1.Controls.Add(this._txtPassword);
            this._splitProfile.Panel2.Controls.Add(this.label5);
            this._splitProfile.Panel2.Controls.Add(this.label2);
            this._splitProfile.Panel2.Controls.Add(this._netMask3);
            this._splitProfile.Panel2.Controls.Add(this._lblvmkName3);
            this._splitProfile.Panel2.Controls.Add(this._lblvmkName6);
            this._splitProfile.Panel2.Controls.Add(this._ipAddressEdit3);
            this._splitProfile.Panel2.Controls.Add(this._ipAddressEdit1);
            this._splitProfile.Panel2.Controls.Add(this._ipAddressEdit4);
            this._splitProfile.Panel2.Controls.Add(this._netMask6);
            this._splitProfile.Panel2.Controls.Add(this._lblvmkName2);
            this._splitProfile.Panel2.Controls.Add(this._netMask1);
            this._splitProfile.Panel2.Controls.Add(this._netMask4);
            this._splitProfile.Panel2.Controls.Add(this._ipAddressEdit6);
            this._splitProfile.Panel2.Controls.Add(this._netMask2);
            this._splitProfile.Panel2.Controls.Add(this._lblvmkName1);
            this._splitProfile.Panel2.Controls.Add(this._lblvmkName4);
            this._splitProfile.Panel2.Controls.Add(this._lblvmkName5);
            this._splitProfile.Panel2.Controls.Add(this._ipAddressEdit2);
            this._splitProfile.Panel2.Controls.Add(this._ipAddressEdit5);
            this._splitProfile.Panel2.Controls.Add(this._netMask5);
            this._splitProfile.Panel2.Controls.Add(this._labelIPAddress);
            this._splitProfile.Size = new Size(533, 289);
            this._splitProfile.SplitterDistance = 40;
            this._splitProfile.TabIndex = 27;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.FromArgb(0, 0, 64);
            this.label5.Location = new Point(367, 7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Network Mask";
            //
            // TocHostProfilesPage
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._splitProfile);
            this.Controls.Add(this._lblHostProfileName);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "TocHostProfilesPage";
            this.Size = new Size(580, 399);
            this._splitProfile.Panel1.ResumeLayout(false);
            this._splitProfile.Panel1.PerformLayout();
            this._splitProfile.Panel2.ResumeLayout(false);
            this._splitProfile.Panel2.PerformLayout();
            this._splitProfile.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
   }
}
