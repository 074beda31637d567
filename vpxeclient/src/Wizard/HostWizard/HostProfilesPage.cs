/*
 * Lists the host profiles on the server behind the chosen wizard folder, lets the user pick one,
 * and collects the credentials and per-adapter addresses that profile asks for. OnActivate loads
 * either the folder's associated profile or every profile on the server, and DesigneGrid fills the
 * grid and queues pool work that parses each profile's description into the name cell's Tag.
 * selectProfile reads that Tag to show the credential panel and up to six adapter rows, filled
 * from the top with no gaps. hostProfile, hostProfiles and vmkNicNumber read those rows back,
 * treating the first empty adapter label as the end of the list. The hostProfile setter restores a
 * saved choice by waiting for the Tag, and ValidateData gates Next on the readyToNext flag that
 * OnActivate sets last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VirtualInfrastructure;
using vimPXE;
using Vmomi;
using vpxeclient.Controls;
using Vmomi.Profile;
namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// Most state is shared across methods: OnActivate sets the managers and profile sources,
    /// DesigneGrid stores parsed descriptions in grid Tags, selectProfile turns a Tag into visible
    /// rows, and the properties read those rows back.
    /// </summary>
    public class TocHostProfilesPage : TocWzPage {
        /// <summary>
        /// Set by the caller before activation. While it is null, OnActivate hides the input area
        /// and loads nothing.
        /// </summary>
        public TocAddVC.wizardFolders wizardFolder = null;
        Vmomi.Profile.Cluster.ProfileManager clusterProfileManager;
        /// <summary>
        /// The profile associated with a datacenter folder. When set, the grid offers only this
        /// profile besides the empty row. When null, vCenterProfiles is listed instead.
        /// </summary>
        Vmomi.Profile.Profile defaultProfile = null;
        pxevCenterFolderType folderType;
        /// <summary>
        /// The host being configured. Its folder's server id decides whether its saved hostProfile
        /// is restored in OnActivate.
        /// </summary>
        ESXHost Host;
        Vmomi.Profile.Host.ProfileManager hostProfileManager;

        /// <summary>
        /// Row order matters. Every reader scans from index 0 and stops at the first empty label,
        /// so a gap would hide the rows after it.
        /// </summary>
        myIpGrid[] ipGrid;
        /// <summary>
        /// Only changes the address column heading. hostProfiles is what gives each host its own
        /// address, counting up from the typed one.
        /// </summary>
        bool multi;
        /// <summary>
        /// False from the start of OnActivate until its last line. ValidateData rejects while it is
        /// false.
        /// </summary>
        bool readyToNext = false;
        /// <summary>
        /// Name from the selected row's name cell. It is empty for the "&lt;No host profile&gt;"
        /// row and null before any selection, and both count as no profile.
        /// </summary>
        string selectedProfile;
        ServiceInstanceContent serviceInstanceContent;
        /// <summary>
        /// Loaded only when defaultProfile is null. DesigneGrid reads its Count in that case, so it
        /// must be loaded first.
        /// </summary>
        Vmomi.Profile.ProfileArray vCenterProfiles;

        /// <summary>
        /// Builds only the controls. ipGrid stays null, so members that walk the rows need the
        /// three-argument constructor.
        /// </summary>
        public TocHostProfilesPage() {
            InitializeComponent();
        }
        public TocHostProfilesPage(TocWizard myBoss, ESXHost lhost, bool lmulti) {
            InitializeComponent();
            mTitle = "Host profiles";
            mSubtitle = "Choose the appropriate profile to apply";
            mTocEntry = "Profiles";
            multi = lmulti;
            Host = lhost;
            // The owning wizard. The page toggles its Next button while profiles load.
            mWizard = myBoss;
            // Six fixed rows pair each label with its address and netmask boxes. No more than six
            // adapters can be shown.
            ipGrid = new myIpGrid[6];
            ipGrid[0] = new myIpGrid();
            ipGrid[1] = new myIpGrid();
            ipGrid[2] = new myIpGrid();
            ipGrid[3] = new myIpGrid();
            ipGrid[4] = new myIpGrid();
            ipGrid[5] = new myIpGrid();

            // Row k is wired to the controls numbered k + 1.
            ipGrid[0].ipAddressEdit = _ipAddressEdit1;
            ipGrid[0].lblvmkName = _lblvmkName1;
            ipGrid[0].netMask = _netMask1;

            ipGrid[1].ipAddressEdit = _ipAddressEdit2;
            ipGrid[1].lblvmkName = _lblvmkName2;
            ipGrid[1].netMask = _netMask2;

            ipGrid[2].ipAddressEdit = _ipAddressEdit3;
            ipGrid[2].lblvmkName = _lblvmkName3;
            ipGrid[2].netMask = _netMask3;

            ipGrid[3].ipAddressEdit = _ipAddressEdit4;
            ipGrid[3].lblvmkName = _lblvmkName4;
            ipGrid[3].netMask = _netMask4;

            ipGrid[4].ipAddressEdit = _ipAddressEdit5;
            ipGrid[4].lblvmkName = _lblvmkName5;
            ipGrid[4].netMask = _netMask5;

            ipGrid[5].ipAddressEdit = _ipAddressEdit6;
            ipGrid[5].lblvmkName = _lblvmkName6;
            ipGrid[5].netMask = _netMask6;
        }
        public byte[] baseIp {
            get {
                byte[] lbaseIp = new byte[ipGrid.Length];
                for (int i = 0; i < ipGrid.Length; i++) {
                    // An empty vmk label ends the list. selectProfile fills rows from index 0
                    // without gaps, so every row before the first empty label is in use.
                    if (ipGrid[i].lblvmkName.Text == String.Empty)
                        break;
                    lbaseIp[i] = Convert.ToByte(ipGrid[i].ipAddressEdit.D);
                }
                return lbaseIp;
            }
        }
        /// <summary>
        /// The getter reads the selected profile name, the typed credentials and the filled adapter
        /// rows. It does not return the Tag stored in the grid.
        /// </summary>
        public pxeHostProfile hostProfile {
            get {
                pxeHostProfile lprofile = new pxeHostProfile();
                // No profile, or the "<No host profile>" row with its empty name, yields an empty
                // profile with no credentials and no network settings.
                if ((selectedProfile == null) || (selectedProfile == String.Empty)) {
                    lprofile.name = string.Empty;
                    lprofile.user = string.Empty;
                    lprofile.password = string.Empty;
                    lprofile.authRequired = false;
                    lprofile.hostProfileNetworkSettings = new pxeHostProfileNetworkSettings[0];
                } else {
                    lprofile.name = selectedProfile;
                    lprofile.user = _txtUser.Text;
                    lprofile.password = _txtPassword.Text;
                    // Credentials are sent only when a user name was entered.
                    lprofile.authRequired = (lprofile.user != String.Empty);
                    // After this loop, i is the number of filled rows: the index of the first
                    // empty label, or 6 when all rows are filled.
                    int i = 0;
                    for (i = 0; i < ipGrid.Length; i++) {
                        if (ipGrid[i].lblvmkName.Text == String.Empty) {
                            break;
                        }
                    }
                    // The settings array holds only the filled rows. With two adapters shown its
                    // length is 2, even though six rows exist.
                    lprofile.hostProfileNetworkSettings = new pxeHostProfileNetworkSettings[i];
                    for (int j = 0; j < i; j++) {
                        lprofile.hostProfileNetworkSettings[j] = new pxeHostProfileNetworkSettings();
                        lprofile.hostProfileNetworkSettings[j].name = ipGrid[j].lblvmkName.Text;
                        // Both boxes are read as IPAddress values and stored as dotted text.
                        lprofile.hostProfileNetworkSettings[j].ipAddress = ipGrid[j].ipAddressEdit.ipAddress.ToString();
                        lprofile.hostProfileNetworkSettings[j].netMask = ipGrid[j].netMask.ipAddress.ToString();
                    }
                }
                return lprofile;
            }
            // Any exception here is logged and swallowed, so a failed restore leaves the page as
            // it was. Row 0 never matches, because its name is empty and the checked name is not.
            set {
                try {
                    // Restores a saved profile by matching its name against the grid rows, then
                    // copies the saved addresses and credentials into that row's description
                    // before selecting it.
                    if ((value != null) && (value.name != String.Empty) && (value.hostProfileNetworkSettings != null)) {
                        // The saved settings are copied into ipProfile entries that replace the
                        // adapter list parsed from the server description.
                        ipProfile[] lip = new ipProfile[value.hostProfileNetworkSettings.Length];
                        for (int i = 0; i < _gridProfiles.Rows.Count; i++) {
                            if (_gridProfiles.Rows[i].Cells["_colName"].Value.ToString() == value.name) {
                                for (int j = 0; j < value.hostProfileNetworkSettings.Length; j++) {
                                    lip[j] = new ipProfile();
                                    lip[j].name = value.hostProfileNetworkSettings[j].name;
                                    lip[j].ip = value.hostProfileNetworkSettings[j].ipAddress;
                                    lip[j].mask = value.hostProfileNetworkSettings[j].netMask;
                                }
                                int k = 0;
                                // The description is filled in by the background work queued in
                                // DesigneGrid, so this polls every 200 ms and pumps the message
                                // loop so the page stays responsive. After 1000 polls, about 200
                                // seconds, it reports a timeout and leaves the row unselected.
                                while (_gridProfiles.Rows[i].Cells["_colName"].Tag == null) {
                                    Thread.Sleep(200);
                                    Application.DoEvents();
                                    if ((k = k + 1) > 1000) {
                                        Globals.log.Error("Getprofile timeout");
                                        Dialogs.ShowError("Getprofile timeout");
                                        return;
                                    }
                                }
                                if (_gridProfiles.Rows[i].Cells["_colName"].Tag != null) {
                                    ((ProfileResponse)_gridProfiles.Rows[i].Cells["_colName"].Tag).ip.Clear();
                                    ((ProfileResponse)_gridProfiles.Rows[i].Cells["_colName"].Tag).ip.AddRange(lip);
                                    ((ProfileResponse)_gridProfiles.Rows[i].Cells["_colName"].Tag).user = value.user;
                                    ((ProfileResponse)_gridProfiles.Rows[i].Cells["_colName"].Tag).password = value.password;
                                }
                                // Shows the row from the updated Tag and sets selectedProfile. If
                                // several rows share the name, each is selected in turn and the
                                // last one stays shown.
                                selectProfile(i);
                            }
                        }
                    }
                } catch (Exception e) {
                    Globals.LogException(e);
                }
            }
        }

        /// <summary>
        /// The grid allows a single selection, so the getter returns that row's index, or -1 when
        /// nothing is selected. The setter ignores an out-of-range index.
        /// </summary>
        public int SelectedRow {
            get {
                if (_gridProfiles.SelectedRows.Count > 0)
                    return _gridProfiles.SelectedRows[0].Index;
                else
                    return -1;
            }
            set {
                try {
                    _gridProfiles.Rows[value].Selected = true;
                } catch { }
            }
        }
        /// <summary>
        /// Counts the rows in use, from 0 up to 6, by stopping at the first empty label.
        /// </summary>
        public int vmkNicNumber {
            get {
                for (int i = 0; i < ipGrid.Length; i++) {
                    if (ipGrid[i].lblvmkName.Text == String.Empty)
                        return i;
                }
                return ipGrid.Length;
            }
        }
        /// <summary>
        /// Builds one profile per host, all sharing the name, credentials and netmasks, with the
        /// addresses counting upward by host index. Returns null when no profile or the "&lt;No
        /// host profile&gt;" row is selected.
        /// </summary>
        public pxeHostProfile[] hostProfiles(int numberHosts) {
            if ((selectedProfile == null) || (selectedProfile == String.Empty)) {
                return null;
            }
            // Only the filled rows take part, so a profile with no adapter rows yields hosts with
            // empty network settings.
            int n = vmkNicNumber;
            byte[] lip;
            lip = new byte[n];
            // lip keeps each row's typed last octet, and each host adds its index to it.
            for (int i = 0; i < n; i++) {
                lip[i] = Convert.ToByte(ipGrid[i].ipAddressEdit.D);
            }

            // One profile per host. numberHosts of 0 returns an empty array.
            pxeHostProfile[] lprofile = new pxeHostProfile[numberHosts];
            for (int j = 0; j < numberHosts; j++) {
                lprofile[j] = new pxeHostProfile();
                lprofile[j].name = selectedProfile;
                lprofile[j].user = _txtUser.Text;
                lprofile[j].password = _txtPassword.Text;
                lprofile[j].authRequired = (lprofile[j].user != String.Empty);
                lprofile[j].hostProfileNetworkSettings = new pxeHostProfileNetworkSettings[n];
                for (int k = 0; k < n; k++) {
                    lprofile[j].hostProfileNetworkSettings[k] = new pxeHostProfileNetworkSettings();
                    lprofile[j].hostProfileNetworkSettings[k].name = ipGrid[k].lblvmkName.Text;
                    lprofile[j].hostProfileNetworkSettings[k].netMask = ipGrid[k].netMask.ipAddress.ToString();
                    lprofile[j].hostProfileNetworkSettings[k].ipAddress = String.Format("{0}.{1}.{2}.{3}",
                        ipGrid[k].ipAddressEdit.A,
                        ipGrid[k].ipAddressEdit.B,
                        ipGrid[k].ipAddressEdit.C,
                        lip[k] + j);
                }
            }
            return lprofile;
        }
        /// <summary>
        /// Resets the page on every visit. Next stays disabled until the profile list is loaded and
        /// readyToNext is set.
        /// </summary>
        public override void OnActivate() {
            readyToNext = false;
            // readyToNext is already false here, so ValidateData keeps reporting Invalid until a
            // later activation completes.
            if ((wizardFolder == null) || !Enabled) {
                _splInput.Visible = false;
                return;
            }
            // Next stays off while profiles load. It is enabled again at the end of this method
            // and by the queued work in DesigneGrid.
            mWizard.NextEnabled = false;
            _splInput.Visible = true;
            mWizard.NextEnabled = false;
            _gridProfiles.Enabled = false;
            Cursor = Cursors.WaitCursor;
            if (multi) {
                _labelIPAddress.Text = "Starting ip Address";
            }
            // With every label empty, vmkNicNumber and hostProfile see no rows until a profile is
            // selected.
            for (int i = 0; i < ipGrid.Length; i++) {
                ipGrid[i].Hide();
                ipGrid[i].clear();
            }
            // The credential panel stays collapsed until selectProfile finds a profile that needs
            // authentication.
            _splInput.Panel1Collapsed = true;
            // The server connection is looked up by the folder's server id. The host and cluster
            // profile managers both come from its service content.
            serviceInstanceContent = Globals.vCenter[wizardFolder.folder.vCenterGuid].ServiceInstanceContent;
            hostProfileManager = serviceInstanceContent.HostProfileManager;
            clusterProfileManager = serviceInstanceContent.ClusterProfileManager;
            folderType = wizardFolder.folder.Type;
            // An associated profile is looked up only for datacenter folders. For other folder
            // types defaultProfile is cleared.
            defaultProfile = null;
            if (folderType == pxevCenterFolderType.Datacenter) {
                // Only the first associated profile is used.
                ProfileArray lhp = hostProfileManager.FindAssociatedProfile(wizardFolder.me);
                if (lhp.Count > 0) {
                    defaultProfile = lhp[0];
                } else {
                    defaultProfile = null;
                }
            }
            // When there is no associated profile, every profile on the server is offered instead.
            if (defaultProfile == null) {
                vCenterProfiles = hostProfileManager.GetProfile();
            }
            // DesigneGrid returns after queuing the description fetches, so the rest of this
            // method runs while they may still be in progress.
            DesigneGrid();
            // The host's saved profile names a profile on its own server. It is restored only when
            // this page lists that same server's profiles.
            if (wizardFolder.folder.vCenterGuid == Host.vCenterFolder.vCenterGuid) {
                // This setter can block in its polling loop until the matching row's description
                // has been loaded.
                hostProfile = Host.hostProfile;
            }else{
                hostProfile = null;

            }

            // Next is enabled once the restore returns. The queued work enables the grid and Next
            // again when it finishes.
            mWizard.NextEnabled = true;
            readyToNext = true;
        }
        /// <summary>
        /// Rejects until OnActivate has finished loading. Credentials are required only while their
        /// panel is shown, and every visible adapter row needs a valid, non-zero address and
        /// netmask.
        /// </summary>
        public override PageValidationResult ValidateData() {
            if (!readyToNext)
                return PageValidationResult.Invalid;
            // A disabled page passes once readyToNext is set, without checking credentials or
            // rows.
            if (Enabled) {
                if (!_splInput.Panel1Collapsed) {
                    if ((_txtUser.Text == String.Empty) ||
                         (_txtPassword.Text == String.Empty)) {
                        Dialogs.ShowWarning("Domain User or Password missing", "Invalid Input");
                        return PageValidationResult.Invalid;
                    }
                }
                // Only visible rows are checked. The number in the message is the zero-based row
                // index, so the third row reports as vmk2 followed by its label in parentheses.
                for (int i = 0; i < ipGrid.Length; i++) {
                    if (ipGrid[i].lblvmkName.Visible) {
                        // Both IPAddressEdit checks must pass. The netmask gets the same pair of
                        // checks below.
                        if (!ipGrid[i].ipAddressEdit.ipAddressValidate() || !ipGrid[i].ipAddressEdit.noZero()) {
                            Dialogs.ShowWarning(string.Format("vmk{0} ({1})\n\nNetwork ip address is missing",
                                i ,
                                ipGrid[i].lblvmkName.Text),
                                "Invalid Input");
                            return PageValidationResult.Invalid;
                        }
                        if (!ipGrid[i].netMask.ipAddressValidate() || !ipGrid[i].netMask.noZero()) {
                            Dialogs.ShowWarning(string.Format("vmk{0} ({1})\n\nNetwork netmask is missing",
                                i ,
                                ipGrid[i].lblvmkName.Text),
                                "Invalid Input");
                            return PageValidationResult.Invalid;
                        }
                    }
                }
            }
            return PageValidationResult.Valid;
        }
        /// <summary>
        /// Turns a profile description into the credential flag and the list of adapters that need
        /// an address. Returns null when there is no description, and selectProfile treats that as
        /// having no custom fields.
        /// </summary>
        ProfileResponse addProfileField(Vmomi.Profile.Profile.Description ss) {
            ProfileResponse lprofile = new ProfileResponse();
            if (ss == null) {
                Globals.log.Warn("Host Profile GetDescription returned NULL");
                return null;
            }
            // Every section and every message is scanned, so adapters listed across several
            // sections end up in one list.
            for (int i = 0; i < ss.Section_.Count; i++) {
                for (int j = 0; j < ss.Section_[i].Message.Count; j++) {
                    switch (ss.Section_[i].Message[j].Key) {
                        // A brief message containing '' is taken to mean the directory setting is
                        // empty, so no credentials are asked for. Any other text marks the profile
                        // as needing a user and password.
                        case "com.vmware.vim.profile.Profile.ActiveDirectoryProfile._briefDescription":
                            if (ss.Section_[i].Message[j].Message.Contains("''")) {
                                // Inside the switch, continue moves to the next message of the
                                // enclosing loop, which has the same effect here as the break
                                // below.
                                continue;
                            } else {
                                lprofile.authRequired = true;
                            }
                            break;
                        case "com.vmware.vim.profile.Profile.HostPortGroupProfile._briefDescription":
                            String strMessage = ss.Section_[i].Message[j].Message;
                            String strKey = ss.Section_[i].Message[j].Key;
                            for (int k = 0; k < ss.Section_[i].Message[j].Arg.Count; k++) {
                                String strArg = ss.Section_[i].Message[j].Arg[k].Key;
                                // The explicit cast throws when an argument value is not a
                                // StringArray. DesigneGrid's worker then puts the exception text
                                // in that row's description.
                                VirtualInfrastructure.StringArray lkey = (VirtualInfrastructure.StringArray)ss.Section_[i].Message[j].Arg[k].Value;
                                Globals.log.DebugFormat("Key:{0} Message:{1} Arg{2} ", strMessage, strKey, strArg);
                                for (int l = 0; l < lkey.Count; l++) {
                                    // Each entry has the form "name[...]". The name before '[' is
                                    // the adapter label. Entries named management network, or
                                    // whose bracketed part mentions dhcp or static ip, are left
                                    // out, so only adapters that need an address typed in become
                                    // rows.
                                    int index = lkey[l].IndexOf('[');
                                    // For example, "storage[x]" gives the name "storage". An entry
                                    // without '[' makes index -1, and Substring then throws.
                                    String vmkName = lkey[l].Substring(0, index);
                                    if ((vmkName.ToLower() == "management network") ||
                                        (lkey[l].ToLower().IndexOf("dhcp", index) != -1) ||
                                        (lkey[l].ToLower().IndexOf("static ip", index) != -1)) {
                                        // skip Management Network
                                    } else {
                                        ipProfile lip = new ipProfile();
                                        lip.name = vmkName;
                                        lip.ip = string.Empty;
                                        lip.mask = String.Empty;
                                        // Names are not de-duplicated, and there is no limit of
                                        // six. selectProfile shows the first six entries, and the
                                        // seventh throws an exception that is logged.
                                        lprofile.ip.Add(lip);
                                    }
                                }

                            }
                            break;

                        default:
                            break;
                    }

                }
            }
            return lprofile;
        }
        /// <summary>
        /// Rebuilds the grid each time the page becomes visible, using the profile sources last set
        /// by OnActivate.
        /// </summary>
        void clAgents_VisibleChanged(object sender, EventArgs e) {
            if (Visible) {
                DesigneGrid();
            }
        }
        /// <summary>
        /// Row 0 is always the empty-named "&lt;No host profile&gt;" entry. The rest comes from
        /// defaultProfile, or from vCenterProfiles when that is null.
        /// </summary>
        void DesigneGrid() {
            int i;
            try {
                // Clearing the rows also drops the Tags from an earlier load, so every description
                // is fetched again.
                _gridProfiles.Rows.Clear();
                _gridProfiles.Rows.Add();
                _gridProfiles.Rows[0].Cells["_colName"].Value = string.Empty;
                _gridProfiles.Rows[0].Cells["_colDescription"].Value = "<No host profile>";

                if (defaultProfile == null) {
                    if (vCenterProfiles.Count > 0) {
                        // Adds one row per profile in a single call, after row 0.
                        _gridProfiles.Rows.Add(vCenterProfiles.Count);
                        // Rows are added before this work is queued, so the worker only writes
                        // Tags into rows that already exist. Profile j sits at row j + 1 because
                        // row 0 is the "<No host profile>" entry.
                        ThreadPool.QueueUserWorkItem(delegate(Object state) {
                            for (int j = 0;
                                 j < vCenterProfiles.Count;
                                 j++) {
                                try {
                                    // The Tag is the parsed ProfileResponse, or null when the
                                    // server returned no description.
                                    _gridProfiles.Rows[j +1].Cells["_colName"].Tag = 
                                        addProfileField(getDescription(vCenterProfiles[j]));
                                }catch (Exception e) {
                                       // The row index is copied into a local so the delegate run
                                       // later on the UI thread keeps this row's value.
                                       int row = j + 1;
                                       // UI changes from the pool thread go through BeginInvoke so
                                       // they run on the control's own thread.
                                       this.BeginInvoke(new SetNoArgsDelegate(() =>
                                        _gridProfiles.Rows[row].Cells["_colDescription"].Value = e.Message));
                                       Globals.LogException(e);
                                }
                            }
                            // Next and the grid are enabled only after every description has been
                            // fetched. Until then the Tags that selectProfile and the hostProfile
                            // setter read may still be null.
                            this.BeginInvoke(new SetNoArgsDelegate(() => {
                                try {
                                    mWizard.NextEnabled = true;
                                    _gridProfiles.Enabled = true;
                                    Cursor = Cursors.Default;
                                } catch (Exception e) {
                                    Globals.LogException(e);
                                }
                            }));
                        });
                        // The visible cells are filled on the UI thread while the worker is
                        // already running. The worker only writes Tags, so it does not touch these
                        // cells except on failure.
                        for (i = 0;
                             i < vCenterProfiles.Count;
                             i++) {
                            _gridProfiles.Rows[i + 1].Cells["_colName"].Value = 
                                vCenterProfiles[i].GetName();
                            _gridProfiles.Rows[i + 1].Cells["_colDescription"].Value = 
                                vCenterProfiles[i].GetConfig().Annotation;
                            _gridProfiles.Rows[i + 1].Cells["_colCreated"].Value = 
                                vCenterProfiles[i].GetCreatedTime();
                            _gridProfiles.Rows[i + 1].Cells["_colModified"].Value =
                                vCenterProfiles[i].GetModifiedTime();
                        }
                        // The grid grows by 10 pixels per row. For example, three profiles plus
                        // the empty row give 70 + 4 × 10 = 110.
                        _splitMainContainer.SplitterDistance = 70 + _gridProfiles.Rows.Count * 10;
                    } else {
                        // With no profiles on the server, only the empty row exists and the grid
                        // stays disabled.
                        Cursor = Cursors.Default;
                        // No profiles are defined
                        _labelIPAddress.Visible = false;
                        _labelNetworkMask.Visible = false;
                        _txtVMKName.Text = "No custom fields";
                        // Next is enabled here because no background work will enable it.
                        mWizard.NextEnabled = true;
                        _gridProfiles.Enabled = false;
                    }
                } else {
                    // Row 1 holds the associated profile, marked by the image in the Inherited
                    // column.
                    _gridProfiles.Rows.Add();
                    _gridProfiles.Rows[1].Cells["_colName"].Value = defaultProfile.GetName();
                    _gridProfiles.Rows[1].Cells["_colDescription"].Value = defaultProfile.GetConfig().Annotation;
                    _gridProfiles.Rows[1].Cells["_colCreated"].Value = defaultProfile.GetCreatedTime();
                    _gridProfiles.Rows[1].Cells["_colModified"].Value = defaultProfile.GetModifiedTime();
                    (_gridProfiles.Rows[1].Cells["_colInherited"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.selected;
                    // There is a single inherited profile in row 1. Once its description is
                    // loaded, it is selected automatically.
                    ThreadPool.QueueUserWorkItem(delegate(Object state) {
                        try {
                            // The server call and the parsing run on the pool thread.
                            _gridProfiles.Rows[1].Cells["_colName"].Tag = addProfileField(getDescription(defaultProfile));
                        }catch (Exception e) {
                            this.BeginInvoke(new SetNoArgsDelegate(() =>
                                _gridProfiles.Rows[1].Cells["_colDescription"].Value = e.Message));
                            Globals.LogException(e);
                        }
                        // This runs even when the fetch failed. The Tag then stays null, and
                        // selectProfile shows no custom fields and no credential panel.
                        this.BeginInvoke(new SetNoArgsDelegate(() => {
                            mWizard.NextEnabled = true;
                            _gridProfiles.Enabled = true;
                            Cursor = Cursors.Default;
                            _gridProfiles.Rows[1].Selected = true;
                            selectProfile(1);
                            // With one profile row the grid keeps its designer height of 70.
                            _splitMainContainer.SplitterDistance = 70;
                        }));
                    });
                }
            } catch (Exception e) {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Makes a server round trip. DesigneGrid calls it only from pool threads.
        /// </summary>
        Vmomi.Profile.Profile.Description getDescription(Vmomi.Profile.Profile prof) {
                return prof.RetrieveDescription();
        }
        /// <summary>
        /// Shows the credential panel and one address row per adapter for the chosen row. Rows
        /// outside the grid, row -1 and rows without a name are ignored.
        /// </summary>
        void selectProfile(int row) {
            try {
                if (row > _gridProfiles.Rows.Count)
                    return;
                if (row == -1)
                    return;
                if (_gridProfiles.Rows[row] == null)
                    return;
                if (_gridProfiles.Rows[row].Cells["_colName"].Value == null)
                    return;
                _gridProfiles.Rows[row].Selected = true;
                // selectedProfile is set before the Tag is read. A row whose description is still
                // loading is selected with no custom fields, and selecting it again after the load
                // shows them.
                selectedProfile = _gridProfiles.Rows[row].Cells["_colName"].Value.ToString();
                ProfileResponse lprofile = (ProfileResponse)(_gridProfiles.Rows[row].Cells["_colName"].Tag);
                // Every row is hidden and cleared first, so labels from a previously selected
                // profile never remain and end the filled-row sequence at the wrong place.
                for (int i = 0; i < ipGrid.Length; i++) {
                    ipGrid[i].Hide();
                    ipGrid[i].clear();
                }
                // The credential boxes are emptied when the profile needs no authentication, so
                // text typed for another profile is not carried over.
                if ((lprofile == null) || !lprofile.authRequired) {
                    _txtPassword.Text = string.Empty;
                    _txtUser.Text = string.Empty;
                    _splInput.Panel1Collapsed = true;
                } else {
                    // These values come from the Tag, which the hostProfile setter may have filled
                    // with saved credentials.
                    _txtPassword.Text = lprofile.password;
                    _txtUser.Text = lprofile.user;
                    // Gives the credential panel its minimum height of 50.
                    _splInput.SplitterDistance = 50;
                    _splInput.Panel1Collapsed = false;
                }
                if ((lprofile != null) && lprofile.ip.Count > 0) {
                    _txtVMKName.Text = "vmk name";
                    _labelIPAddress.Visible = true;
                    _labelNetworkMask.Visible = true;
                    int i = 0;
                    // Rows are filled from index 0 in list order, which keeps the no-gap rule the
                    // readers rely on.
                    foreach (ipProfile ip in lprofile.ip) {
                        // A null entry stops filling, and the rows already shown stay visible.
                        if (ip == null) {
                            _labelIPAddress.Visible = false;
                            _labelNetworkMask.Visible = false;
                            _txtVMKName.Text = "No custom fields";
                            break;
                        }
                        ipGrid[i].Show();
                        ipGrid[i++].assign(ip.name,ip.ip, ip.mask);
                    }
                } else {
                    _labelIPAddress.Visible = false;
                    _labelNetworkMask.Visible = false;
                    _txtVMKName.Text = "No custom fields";
                }
            } catch (Exception e) {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Handling DataError with an empty body stops the grid from showing its default error
        /// dialog.
        /// </summary>
        private void _gridEditNetwork_DataError(object sender, DataGridViewDataErrorEventArgs e) {
        }
        private void _gridProfiles_DataError(object sender, DataGridViewDataErrorEventArgs e) {
        }
        /// <summary>
        /// The event is also raised when code sets Selected, as selectProfile does, so
        /// selectProfile can run nested for the same row and repeat the same work.
        /// </summary>
        private void _gridProfiles_SelectionChanged(object sender, EventArgs e) {
            selectProfile(SelectedRow);
        }
        /// <summary>
        /// Child controls are disposed by the base class. Only the designer container is disposed
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Studio generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TocHostProfilesPage));
            this._gridProfiles = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colInherited = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colDescription = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colCreated = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colModified = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._splitMainContainer = new System.Windows.Forms.SplitContainer();
            this._splInput = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._txtPassword = new System.Windows.Forms.TextBox();
            this._txtUser = new System.Windows.Forms.TextBox();
            this._txtVMKName = new System.Windows.Forms.Label();
            this._lblvmkName6 = new System.Windows.Forms.Label();
            this._ipAddressEdit1 = new IPAddressEdit();
            this._netMask6 = new IPAddressEdit();
            this._netMask1 = new IPAddressEdit();
            this._ipAddressEdit6 = new IPAddressEdit();
            this._lblvmkName1 = new System.Windows.Forms.Label();
            this._lblvmkName5 = new System.Windows.Forms.Label();
            this._labelIPAddress = new System.Windows.Forms.Label();
            this._netMask5 = new IPAddressEdit();
            this._labelNetworkMask = new System.Windows.Forms.Label();
            this._ipAddressEdit5 = new IPAddressEdit();
            this._ipAddressEdit2 = new IPAddressEdit();
            this._lblvmkName4 = new System.Windows.Forms.Label();
            this._netMask2 = new IPAddressEdit();
            this._netMask4 = new IPAddressEdit();
            this._lblvmkName2 = new System.Windows.Forms.Label();
            this._ipAddressEdit4 = new IPAddressEdit();
            this._ipAddressEdit3 = new IPAddressEdit();
            this._lblvmkName3 = new System.Windows.Forms.Label();
            this._netMask3 = new IPAddressEdit();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridProfiles)).BeginInit();
            this._splitMainContainer.Panel1.SuspendLayout();
            this._splitMainContainer.Panel2.SuspendLayout();
            this._splitMainContainer.SuspendLayout();
            this._splInput.Panel1.SuspendLayout();
            this._splInput.Panel2.SuspendLayout();
            this._splInput.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gridProfiles
            // 
            this._gridProfiles.AllowColumnReorder = false;
            this._gridProfiles.AllowUserToAddRows = false;
            this._gridProfiles.AllowUserToDeleteRows = false;
            this._gridProfiles.AllowUserToResizeRows = false;
            this._gridProfiles.BackgroundColor = System.Drawing.Color.White;
            this._gridProfiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridProfiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridProfiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._gridProfiles.ColumnHeadersHeight = 17;
            this._gridProfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colInherited,
            this._colName,
            this._colDescription,
            this._colCreated,
            this._colModified});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridProfiles.DefaultCellStyle = dataGridViewCellStyle2;
            this._gridProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridProfiles.GridColor = System.Drawing.SystemColors.Window;
            this._gridProfiles.Location = new System.Drawing.Point(0, 0);
            this._gridProfiles.MultiSelect = false;
            this._gridProfiles.Name = "_gridProfiles";
            this._gridProfiles.ReadOnly = true;
            this._gridProfiles.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridProfiles.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridProfiles.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridProfiles.RowHeadersVisible = false;
            this._gridProfiles.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this._gridProfiles.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridProfiles.RowTemplate.Height = 17;
            this._gridProfiles.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this._gridProfiles.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this._gridProfiles.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridProfiles.Size = new System.Drawing.Size(580, 70);
            this._gridProfiles.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridProfiles.TabIndex = 27;
            this._gridProfiles.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridProfiles_DataError);
            this._gridProfiles.SelectionChanged += new System.EventHandler(this._gridProfiles_SelectionChanged);
            // 
            // _colInherited
            // 
            this._colInherited.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this._colInherited.HeaderText = "Inherited";
            this._colInherited.Image = null;
            this._colInherited.Name = "_colInherited";
            this._colInherited.ReadOnly = true;
            this._colInherited.Width = 55;
            // 
            // _colName
            // 
            this._colName.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this._colName.HeaderText = "Name";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            this._colName.Width = 130;
            // 
            // _colDescription
            // 
            this._colDescription.HeaderText = "Description";
            this._colDescription.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this._colDescription.Name = "_colDescription";
            this._colDescription.ReadOnly = true;
            this._colDescription.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this._colDescription.Width = 200;
            // 
            // _colCreated
            // 
            this._colCreated.HeaderText = "Created";
            this._colCreated.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this._colCreated.Name = "_colCreated";
            this._colCreated.ReadOnly = true;
            this._colCreated.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this._colCreated.Width = 120;
            // 
            // _colModified
            // 
            this._colModified.HeaderText = "Modified";
            this._colModified.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this._colModified.Name = "_colModified";
            this._colModified.ReadOnly = true;
            this._colModified.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this._colModified.Width = 120;
            // 
            // _splitMainContainer
            // 
            this._splitMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitMainContainer.Location = new System.Drawing.Point(0, 0);
            this._splitMainContainer.Name = "_splitMainContainer";
            this._splitMainContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitMainContainer.Panel1
            // 
            this._splitMainContainer.Panel1.Controls.Add(this._gridProfiles);
            // 
            // _splitMainContainer.Panel2
            // 
            this._splitMainContainer.Panel2.Controls.Add(this._splInput);
            this._splitMainContainer.Size = new System.Drawing.Size(580, 399);
            this._splitMainContainer.SplitterDistance = 70;
            this._splitMainContainer.TabIndex = 29;
            // 
            // _splInput
            // 
            this._splInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splInput.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._splInput.IsSplitterFixed = true;
            this._splInput.Location = new System.Drawing.Point(0, 0);
            this._splInput.Name = "_splInput";
            this._splInput.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splInput.Panel1
            // 
            this._splInput.Panel1.Controls.Add(this.panel2);
            this._splInput.Panel1MinSize = 50;
            // 
            // _splInput.Panel2
            // 
            this._splInput.Panel2.Controls.Add(this._txtVMKName);
            this._splInput.Panel2.Controls.Add(this._lblvmkName6);
            this._splInput.Panel2.Controls.Add(this._ipAddressEdit1);
            this._splInput.Panel2.Controls.Add(this._netMask6);
            this._splInput.Panel2.Controls.Add(this._netMask1);
            this._splInput.Panel2.Controls.Add(this._ipAddressEdit6);
            this._splInput.Panel2.Controls.Add(this._lblvmkName1);
            this._splInput.Panel2.Controls.Add(this._lblvmkName5);
            this._splInput.Panel2.Controls.Add(this._labelIPAddress);
            this._splInput.Panel2.Controls.Add(this._netMask5);
            this._splInput.Panel2.Controls.Add(this._labelNetworkMask);
            this._splInput.Panel2.Controls.Add(this._ipAddressEdit5);
            this._splInput.Panel2.Controls.Add(this._ipAddressEdit2);
            this._splInput.Panel2.Controls.Add(this._lblvmkName4);
            this._splInput.Panel2.Controls.Add(this._netMask2);
            this._splInput.Panel2.Controls.Add(this._netMask4);
            this._splInput.Panel2.Controls.Add(this._lblvmkName2);
            this._splInput.Panel2.Controls.Add(this._ipAddressEdit4);
            this._splInput.Panel2.Controls.Add(this._ipAddressEdit3);
            this._splInput.Panel2.Controls.Add(this._lblvmkName3);
            this._splInput.Panel2.Controls.Add(this._netMask3);
            this._splInput.Size = new System.Drawing.Size(580, 325);
            this._splInput.SplitterDistance = 275;
            this._splInput.TabIndex = 32;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this._txtPassword);
            this.panel2.Controls.Add(this._txtUser);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(580, 275);
            this.panel2.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(15, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "AD User";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(279, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Password";
            // 
            // _txtPassword
            // 
            this._txtPassword.Location = new System.Drawing.Point(344, 14);
            this._txtPassword.Name = "_txtPassword";
            this._txtPassword.PasswordChar = '*';
            this._txtPassword.Size = new System.Drawing.Size(151, 21);
            this._txtPassword.TabIndex = 1;
            // 
            // _txtUser
            // 
            this._txtUser.Location = new System.Drawing.Point(122, 14);
            this._txtUser.Name = "_txtUser";
            this._txtUser.Size = new System.Drawing.Size(151, 21);
            this._txtUser.TabIndex = 0;
            // 
            // _txtVMKName
            // 
            this._txtVMKName.AutoSize = true;
            this._txtVMKName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtVMKName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this._txtVMKName.Location = new System.Drawing.Point(15, 10);
            this._txtVMKName.Name = "_txtVMKName";
            this._txtVMKName.Size = new System.Drawing.Size(67, 13);
            this._txtVMKName.TabIndex = 3;
            this._txtVMKName.Text = "vmk name";
            // 
            // _lblvmkName6
            // 
            this._lblvmkName6.AutoSize = true;
            this._lblvmkName6.Location = new System.Drawing.Point(15, 185);
            this._lblvmkName6.Name = "_lblvmkName6";
            this._lblvmkName6.Size = new System.Drawing.Size(35, 13);
            this._lblvmkName6.TabIndex = 20;
            this._lblvmkName6.Text = "label1";
            this._lblvmkName6.Visible = false;
            // 
            // _ipAddressEdit1
            // 
            this._ipAddressEdit1.BackColor = System.Drawing.Color.White;
            this._ipAddressEdit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipAddressEdit1.ErrorColor = System.Drawing.Color.Red;
            this._ipAddressEdit1.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit1.ipAddress")));
            this._ipAddressEdit1.Location = new System.Drawing.Point(122, 29);
            this._ipAddressEdit1.Name = "_ipAddressEdit1";
            this._ipAddressEdit1.Size = new System.Drawing.Size(151, 24);
            this._ipAddressEdit1.TabIndex = 0;
            this._ipAddressEdit1.Visible = false;
            // 
            // _netMask6
            // 
            this._netMask6.BackColor = System.Drawing.Color.White;
            this._netMask6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._netMask6.ErrorColor = System.Drawing.Color.Red;
            this._netMask6.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask6.ipAddress")));
            this._netMask6.Location = new System.Drawing.Point(344, 179);
            this._netMask6.Mask = true;
            this._netMask6.Name = "_netMask6";
            this._netMask6.Size = new System.Drawing.Size(151, 24);
            this._netMask6.TabIndex = 19;
            this._netMask6.Visible = false;
            // 
            // _netMask1
            // 
            this._netMask1.BackColor = System.Drawing.Color.White;
            this._netMask1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._netMask1.ErrorColor = System.Drawing.Color.Red;
            this._netMask1.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask1.ipAddress")));
            this._netMask1.Location = new System.Drawing.Point(344, 29);
            this._netMask1.Mask = true;
            this._netMask1.Name = "_netMask1";
            this._netMask1.Size = new System.Drawing.Size(151, 24);
            this._netMask1.TabIndex = 1;
            this._netMask1.Visible = false;
            // 
            // _ipAddressEdit6
            // 
            this._ipAddressEdit6.BackColor = System.Drawing.Color.White;
            this._ipAddressEdit6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipAddressEdit6.ErrorColor = System.Drawing.Color.Red;
            this._ipAddressEdit6.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit6.ipAddress")));
            this._ipAddressEdit6.Location = new System.Drawing.Point(122, 179);
            this._ipAddressEdit6.Name = "_ipAddressEdit6";
            this._ipAddressEdit6.Size = new System.Drawing.Size(151, 24);
            this._ipAddressEdit6.TabIndex = 18;
            this._ipAddressEdit6.Visible = false;
            // 
            // _lblvmkName1
            // 
            this._lblvmkName1.AutoSize = true;
            this._lblvmkName1.Location = new System.Drawing.Point(15, 35);
            this._lblvmkName1.Name = "_lblvmkName1";
            this._lblvmkName1.Size = new System.Drawing.Size(35, 13);
            this._lblvmkName1.TabIndex = 2;
            this._lblvmkName1.Text = "label1";
            this._lblvmkName1.Visible = false;
            // 
            // _lblvmkName5
            // 
            this._lblvmkName5.AutoSize = true;
            this._lblvmkName5.Location = new System.Drawing.Point(15, 155);
            this._lblvmkName5.Name = "_lblvmkName5";
            this._lblvmkName5.Size = new System.Drawing.Size(35, 13);
            this._lblvmkName5.TabIndex = 17;
            this._lblvmkName5.Text = "label1";
            this._lblvmkName5.Visible = false;
            // 
            // _labelIPAddress
            // 
            this._labelIPAddress.AutoSize = true;
            this._labelIPAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelIPAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this._labelIPAddress.Location = new System.Drawing.Point(164, 8);
            this._labelIPAddress.Name = "_labelIPAddress";
            this._labelIPAddress.Size = new System.Drawing.Size(66, 13);
            this._labelIPAddress.TabIndex = 4;
            this._labelIPAddress.Text = "ip Address";
            // 
            // _netMask5
            // 
            this._netMask5.BackColor = System.Drawing.Color.White;
            this._netMask5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._netMask5.ErrorColor = System.Drawing.Color.Red;
            this._netMask5.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask5.ipAddress")));
            this._netMask5.Location = new System.Drawing.Point(344, 149);
            this._netMask5.Mask = true;
            this._netMask5.Name = "_netMask5";
            this._netMask5.Size = new System.Drawing.Size(151, 24);
            this._netMask5.TabIndex = 16;
            this._netMask5.Visible = false;
            // 
            // _labelNetworkMask
            // 
            this._labelNetworkMask.AutoSize = true;
            this._labelNetworkMask.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelNetworkMask.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this._labelNetworkMask.Location = new System.Drawing.Point(379, 8);
            this._labelNetworkMask.Name = "_labelNetworkMask";
            this._labelNetworkMask.Size = new System.Drawing.Size(87, 13);
            this._labelNetworkMask.TabIndex = 5;
            this._labelNetworkMask.Text = "Network Mask";
            // 
            // _ipAddressEdit5
            // 
            this._ipAddressEdit5.BackColor = System.Drawing.Color.White;
            this._ipAddressEdit5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipAddressEdit5.ErrorColor = System.Drawing.Color.Red;
            this._ipAddressEdit5.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit5.ipAddress")));
            this._ipAddressEdit5.Location = new System.Drawing.Point(122, 149);
            this._ipAddressEdit5.Name = "_ipAddressEdit5";
            this._ipAddressEdit5.Size = new System.Drawing.Size(151, 24);
            this._ipAddressEdit5.TabIndex = 15;
            this._ipAddressEdit5.Visible = false;
            // 
            // _ipAddressEdit2
            // 
            this._ipAddressEdit2.BackColor = System.Drawing.Color.White;
            this._ipAddressEdit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipAddressEdit2.ErrorColor = System.Drawing.Color.Red;
            this._ipAddressEdit2.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit2.ipAddress")));
            this._ipAddressEdit2.Location = new System.Drawing.Point(122, 59);
            this._ipAddressEdit2.Name = "_ipAddressEdit2";
            this._ipAddressEdit2.Size = new System.Drawing.Size(151, 24);
            this._ipAddressEdit2.TabIndex = 6;
            this._ipAddressEdit2.Visible = false;
            // 
            // _lblvmkName4
            // 
            this._lblvmkName4.AutoSize = true;
            this._lblvmkName4.Location = new System.Drawing.Point(15, 125);
            this._lblvmkName4.Name = "_lblvmkName4";
            this._lblvmkName4.Size = new System.Drawing.Size(35, 13);
            this._lblvmkName4.TabIndex = 14;
            this._lblvmkName4.Text = "label1";
            this._lblvmkName4.Visible = false;
            // 
            // _netMask2
            // 
            this._netMask2.BackColor = System.Drawing.Color.White;
            this._netMask2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._netMask2.ErrorColor = System.Drawing.Color.Red;
            this._netMask2.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask2.ipAddress")));
            this._netMask2.Location = new System.Drawing.Point(344, 59);
            this._netMask2.Mask = true;
            this._netMask2.Name = "_netMask2";
            this._netMask2.Size = new System.Drawing.Size(151, 24);
            this._netMask2.TabIndex = 7;
            this._netMask2.Visible = false;
            // 
            // _netMask4
            // 
            this._netMask4.BackColor = System.Drawing.Color.White;
            this._netMask4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._netMask4.ErrorColor = System.Drawing.Color.Red;
            this._netMask4.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask4.ipAddress")));
            this._netMask4.Location = new System.Drawing.Point(344, 119);
            this._netMask4.Mask = true;
            this._netMask4.Name = "_netMask4";
            this._netMask4.Size = new System.Drawing.Size(151, 24);
            this._netMask4.TabIndex = 13;
            this._netMask4.Visible = false;
            // 
            // _lblvmkName2
            // 
            this._lblvmkName2.AutoSize = true;
            this._lblvmkName2.Location = new System.Drawing.Point(15, 65);
            this._lblvmkName2.Name = "_lblvmkName2";
            this._lblvmkName2.Size = new System.Drawing.Size(35, 13);
            this._lblvmkName2.TabIndex = 8;
            this._lblvmkName2.Text = "label1";
            this._lblvmkName2.Visible = false;
            // 
            // _ipAddressEdit4
            // 
            this._ipAddressEdit4.BackColor = System.Drawing.Color.White;
            this._ipAddressEdit4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipAddressEdit4.ErrorColor = System.Drawing.Color.Red;
            this._ipAddressEdit4.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit4.ipAddress")));
            this._ipAddressEdit4.Location = new System.Drawing.Point(122, 119);
            this._ipAddressEdit4.Name = "_ipAddressEdit4";
            this._ipAddressEdit4.Size = new System.Drawing.Size(151, 24);
            this._ipAddressEdit4.TabIndex = 12;
            this._ipAddressEdit4.Visible = false;
            // 
            // _ipAddressEdit3
            // 
            this._ipAddressEdit3.BackColor = System.Drawing.Color.White;
            this._ipAddressEdit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipAddressEdit3.ErrorColor = System.Drawing.Color.Red;
            this._ipAddressEdit3.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEdit3.ipAddress")));
            this._ipAddressEdit3.Location = new System.Drawing.Point(122, 89);
            this._ipAddressEdit3.Name = "_ipAddressEdit3";
            this._ipAddressEdit3.Size = new System.Drawing.Size(151, 24);
            this._ipAddressEdit3.TabIndex = 9;
            this._ipAddressEdit3.Visible = false;
            // 
            // _lblvmkName3
            // 
            this._lblvmkName3.AutoSize = true;
            this._lblvmkName3.Location = new System.Drawing.Point(15, 95);
            this._lblvmkName3.Name = "_lblvmkName3";
            this._lblvmkName3.Size = new System.Drawing.Size(35, 13);
            this._lblvmkName3.TabIndex = 11;
            this._lblvmkName3.Text = "label1";
            this._lblvmkName3.Visible = false;
            // 
            // _netMask3
            // 
            this._netMask3.BackColor = System.Drawing.Color.White;
            this._netMask3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._netMask3.ErrorColor = System.Drawing.Color.Red;
            this._netMask3.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_netMask3.ipAddress")));
            this._netMask3.Location = new System.Drawing.Point(344, 89);
            this._netMask3.Mask = true;
            this._netMask3.Name = "_netMask3";
            this._netMask3.Size = new System.Drawing.Size(151, 24);
            this._netMask3.TabIndex = 10;
            this._netMask3.Visible = false;
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this.gridViewExImageColumn1.HeaderText = "Inherited";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Width = 55;
            // 
            // gridViewExImageColumn2
            // 
            this.gridViewExImageColumn2.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.TopLeft;
            this.gridViewExImageColumn2.HeaderText = "Name";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            this.gridViewExImageColumn2.Width = 130;
            // 
            // TocHostProfilesPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._splitMainContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocHostProfilesPage";
            this.Size = new System.Drawing.Size(580, 399);
            ((System.ComponentModel.ISupportInitialize)(this._gridProfiles)).EndInit();
            this._splitMainContainer.Panel1.ResumeLayout(false);
            this._splitMainContainer.Panel2.ResumeLayout(false);
            this._splitMainContainer.ResumeLayout(false);
            this._splInput.Panel1.ResumeLayout(false);
            this._splInput.Panel2.ResumeLayout(false);
            this._splInput.Panel2.PerformLayout();
            this._splInput.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Each row's name cell carries two values: Value holds the profile name read by
        /// selectProfile and the hostProfile setter, and Tag holds the ProfileResponse from
        /// addProfileField.
        /// </summary>
        VMware.CustomControls.GridViewEx.GridViewEx _gridProfiles;
        private SplitContainer _splitMainContainer;
        vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
        private IContainer components;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colInherited;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colDescription;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colCreated;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colModified;
        private Label _labelNetworkMask;
        private Label _labelIPAddress;
        /// <summary>
        /// A label, not a text box. It shows the "vmk name" column heading or "No custom fields".
        /// </summary>
        private Label _txtVMKName;
        private Label _lblvmkName1;
        IPAddressEdit _netMask1;
        IPAddressEdit _ipAddressEdit1;
        private Label _lblvmkName6;
        IPAddressEdit _netMask6;
        IPAddressEdit _ipAddressEdit6;
        private Label _lblvmkName5;
        IPAddressEdit _netMask5;
        IPAddressEdit _ipAddressEdit5;
        private Label _lblvmkName4;
        IPAddressEdit _netMask4;
        IPAddressEdit _ipAddressEdit4;
        private Label _lblvmkName3;
        IPAddressEdit _netMask3;
        IPAddressEdit _ipAddressEdit3;
        private Label _lblvmkName2;
        IPAddressEdit _netMask2;
        IPAddressEdit _ipAddressEdit2;
        /// <summary>
        /// Panel1 holds the credential boxes. ValidateData requires a user and a password only
        /// while Panel1 is not collapsed.
        /// </summary>
        private SplitContainer _splInput;
        private Panel panel2;
        private Label label3;
        private Label label1;
        /// <summary>
        /// Shown masked with '*'. It is read as typed into every built profile.
        /// </summary>
        private TextBox _txtPassword;
        private TextBox _txtUser;
    }


    /// <summary>
    /// Groups the label, address box and netmask box of one adapter row so the six rows can be
    /// handled by index.
    /// </summary>
    public class myIpGrid {
        /// <summary>
        /// These three fields are set by the page constructor. Hide, Show, clear and assign
        /// dereference them, so they must be assigned before any of those calls.
        /// </summary>
        public IPAddressEdit netMask;
        public Label lblvmkName;
        public IPAddressEdit ipAddressEdit;
        public myIpGrid() {
        }
        /// <summary>
        /// Hiding does not clear the contents. The page always calls clear right after.
        /// </summary>
        public void Hide(){
            netMask.Visible = false;
            ipAddressEdit.Visible = false;
            lblvmkName.Visible = false;
        }
        public void Show() {
            netMask.Visible = true;
            ipAddressEdit.Visible = true;
            lblvmkName.Visible = true;
        }
        /// <summary>
        /// Clearing empties the label, and that empty label is what the page uses to mark the end
        /// of the filled rows.
        /// </summary>
        public void clear() {
            netMask.ipAddress = IPAddress.None;
            ipAddressEdit.ipAddress = IPAddress.None;
            lblvmkName.Text = String.Empty;
        }
        /// <summary>
        /// An empty ip or mask string, as addProfileField stores, leaves that box cleared. Other
        /// strings are passed to IPAddress.Parse, which throws on text it cannot read.
        /// selectProfile catches and logs the exception, and rows after the failing one stay hidden.
        /// </summary>
        public void assign(String name, String ip, String mask) {
            // The mask and address are parsed before the label is set. If parsing throws, the
            // label keeps the empty text from clear, so the row still counts as unused even though
            // Show was already called on it.
            netMask.ipAddress = (mask == String.Empty) ? IPAddress.None : IPAddress.Parse(mask);
            ipAddressEdit.ipAddress = (ip == String.Empty) ? IPAddress.None : IPAddress.Parse(ip);
            lblvmkName.Text = name;
        }
    }
}
