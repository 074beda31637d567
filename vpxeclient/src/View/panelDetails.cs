/*
 * Shows the details of one managed host, picked by a GUID key into Globals.Hosts, as four pages
 * that fill the lower half of the split container: a states archive grid with commands, a detailed
 * info control, a patches grid with update commands, and a message log. Only one page is visible
 * at a time, and the header buttons mirror which one is showing. RefreshPanel is the main path: it
 * resolves the active host, sets which command links are enabled, and on a forced refresh rebuilds
 * the archive, patch and log contents. Scans, maintenance mode changes and redeploys run on the
 * thread pool, and UI updates are marshalled back with Invoke. When an extension is attached, the
 * panel follows the client's selected inventory object through VisibleChanged and a timer tick
 * that matches it to a known host.
 */
namespace vpxeclient.View
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using vimPXE;
    using VMware.CustomControls;
    using VMware.CustomControls.GridViewEx;
    using VMware.CustomControls.GridViewEx.ContextMenu;
    using VMware.CustomControls.GridViewEx.Columns;
    using VMware.CustomControls.GridViewEx.Painters;
    using VMware.VIClient.Plugins2;
    using VirtualInfrastructure;
    using vpxeclient.Properties;
    using vpxeclient.Wizard.HostWizard;
    using vpxeclient.Controls;
    using ButtonState = VMware.CustomControls.ButtonState;
    using ManagedObjectReference = VMware.VIClient.Plugins2.ManagedObjectReference;
    using Extension = VMware.VIClient.Plugins2.Extension;

    public partial class panelDetails : UserControl
    {
        /// <summary>
        /// Marker text for the extra first row that a stateless host's archive grid gets;
        /// StateSelect and the context menu handler compare the name cell against it to tell that
        /// row from real saved states.
        /// </summary>
        private const string __EMPTY_STRING = "      < Clean >";

        /// <summary>
        /// List shown in loading mode over the whole lower pane until the first successful refresh
        /// hides it; only the three-argument constructor creates it.
        /// </summary>
        private ListViewEx mLoadingList;
        public vimPXEPlugin ParentPlugin;
        /// <summary>
        /// Context last handled by the refresh timer; a tick does work only when the extension's
        /// current context is a different object from this one.
        /// </summary>
        private ExtensionContext _oldContext;
        private pxeInstallationType installationType;
        private pvMainPXE mainParent;
        /// <summary>
        /// Grid row index of the state currently marked active. It resets to 0 on each archive
        /// rebuild, which is the marker row for stateless hosts.
        /// </summary>
        private int _ArchiveActiveRow;
        /// <summary>
        /// When set, the panel runs inside an extension: refreshes are skipped while hidden, and
        /// the host follows the extension context instead of the stateful/stateless host counts.
        /// </summary>
        private Extension _associatedExtension;

        #region Constructor

        public panelDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so that the designer controls exist before they
        /// are configured here.
        /// </summary>
        public panelDetails(vimPXEPlugin lplugin, pvMainPXE myParent, bool linkAdmin)
            : this()
        {
            ParentPlugin = lplugin;
            mainParent = myParent;
            // The admin view link starts hidden in the designer, so it only shows when the caller
            // asks for it.
            _imageLinkAdminView.Visible = linkAdmin;
            // The link column's click event is wired here rather than in the designer; it opens
            // patch URLs in _colkbUrl_LinkClicked.
            _colkbUrl.LinkClicked += new EventHandler<GridViewExLinkClickedEventArgs>(_colkbUrl_LinkClicked);
            mLoadingList = new ListViewEx();
            mLoadingList.Loading = true;
            mLoadingList.Font = new Font("Tahoma", 12);
            mLoadingList.HeaderControlHeight = 0;
            // The loading list is added to the same pane as the four pages and docked to fill it,
            // so it covers them until showLoadingText(false) runs.
            splitContainer1.Panel2.Controls.Add(mLoadingList);
            mLoadingList.Dock = DockStyle.Fill;
            mLoadingList.Parent = splitContainer1.Panel2;
            mLoadingList.Visible = true;
        }
        #endregion

        #region proj


        #region FUNCTIONS...........

        #region PROPERTY ACTIVE HOST
        /// <summary>
        /// Set which host is Active in the panel
        /// </summary>
        private Guid _ActiveHost = Guid.Empty;

        /// <summary>
        /// GUID of the host the panel shows. Guid.Empty means no host, and Host then returns null.
        /// </summary>
        public Guid ActiveHost
        {
            get { return _ActiveHost; }
            // Besides storing the key, this setter rewrites the header label. RefreshPanel(Guid)
            // and setActiveHost write _ActiveHost directly and leave the label unchanged.
            protected set
            {
                try
                {
                    // An empty GUID is stored without touching the label, because there is no host
                    // to describe.
                    if (value != Guid.Empty)
                    {
                        string host = Globals.Hosts[value].installationType.ToString();
                        // Upper-cases only the first letter of the enum name, so stateless becomes
                        // "Stateless".
                        host = char.ToUpper(host[0]) + host.Substring(1);
                        _lblHostType.Text = String.Format("Host Type : {0}               Agent : {1} ({2})", host, Globals.Hosts[value].getAgent().hostname, Globals.Hosts[value].getAgent().Status.ToString());
                    }
                    // The assignment comes after the lookups, so if the key is not in
                    // Globals.Hosts the indexer throws first and the previous host stays active.
                    _ActiveHost = value;
                }
                catch(Exception ex)
                {
                    Globals.LogException(ex);
                }
                
            }
        }

        #endregion
        /// <summary>
        /// Resolves ActiveHost to its host object. It returns null both when no host is set and
        /// when any exception is thrown by the lookup, so callers must check for null.
        /// </summary>
        public ESXHost Host
        {
            get
            {
                try
                {
                    if (ActiveHost == Guid.Empty)
                        return null;
                    return Globals.Hosts[ActiveHost];
                }
                catch
                {
                    return null;
                }
            }
        }
        public int SelectedArchiveRow
        {
            get
            {
                // The archive grid is single-select, so only the first selected row matters; -1
                // means nothing is selected and makes row-indexed callers throw into their catch
                // blocks.
                if (_gridArchive.SelectedRows.Count > 0)
                    return _gridArchive.SelectedRows[0].Index;
                else
                    return -1;
            }
        }

        /// <summary>
        /// A null extension is ignored, so any previously associated extension is kept.
        /// </summary>
        public void addExtension(Extension extension)
        {
            if (extension != null)
                _associatedExtension = extension;
        }

        /// <summary>
        /// Linear search of the active host's saved states by GUID. It returns null when nothing
        /// matches or when the lookup throws, for example with no active host.
        /// </summary>
        public pxeBackupFile BckFile(Guid lguid)
        {
            try
            {
                foreach (pxeBackupFile i in Globals.Hosts[ActiveHost].BckFileList)
                    if (i.GUID == lguid)
                        return i;
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Clear All components
        /// </summary>

        public void Clear()
        {
            // Clears the archive grid, the info control and the log text; the patches grid is left
            // as it is until the next refreshBulletin.
            _gridArchive.Rows.Clear();
            _tlHostInfo.Clear();
            _extRichTextLog.Text = string.Empty;
        }

        /// <summary>
        /// Designe Archive Tab
        /// </summary>

        public void DesigneArchive()
        {
            // The context menu commands start disabled on every rebuild;
            // _gridArchive_MenuInitializing re-enables them for the row that is selected when the
            // menu opens.
            _mnuHostStateArchiveDelete.Enabled = false;
            _mnuHostStateArchiveEdit.Enabled = false;
            _mnuHostStateArchiveSelect.Enabled = false;
            _gridArchive.Rows.Clear();
            if (Globals.Hosts[ActiveHost].BckFileList != null)
            {
                // Grid height follows the number of saved states at 17 pixels per row plus 50 for
                // the header and margin, capped at 294: 5 states give 135, 20 states give 390
                // which is clamped to 294.
                int height = Globals.Hosts[ActiveHost].BckFileList.Count * 17 + 50;
                if (height > 294)
                    height = 294;
                _gridArchive.Height = height;
            }
            else
            {
                _gridArchive.Height = 200;
            }

            // Defaults the active row to 0; the loop below moves it to the row whose GUID matches
            // the host's ConfigBundleFile.
            _ArchiveActiveRow = 0;
            _gridArchive.Enabled = true;
            try
            {
                int nRow = 0;

                // Stateless hosts get the Active column and a leading marker row. When the host
                // has no config bundle, that marker row is flagged as active.
                if (Globals.Hosts[ActiveHost].installationType == pxeInstallationType.stateless)
                {
                    _gridArchive.Columns["ActiveCol"].Visible = true;
                    nRow = _gridArchive.Rows.Add();
                    _gridArchive.Rows[nRow].Cells["_colName"].Value = __EMPTY_STRING;
                    _gridArchive.Rows[nRow].Cells["_colName"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    if (Host.ConfigBundleFile == null)
                        ((_gridArchive.Rows[0].Cells["ActiveCol"] as vpxeclient.Controls.GridView.GridViewExImageCell)).Image = Resources.selected;
                }
                else
                {
                    _gridArchive.Columns["ActiveCol"].Visible = false;
                }
                // Adds one row per saved state. The state matching the host's ConfigBundleFile
                // gets the active image, becomes _ArchiveActiveRow and is selected.
                foreach (pxeBackupFile i in Globals.Hosts[ActiveHost].BckFileList)
                {
                    nRow = _gridArchive.Rows.Add();
                    if ((Host.ConfigBundleFile != null) && (i.GUID == Host.ConfigBundleFile.GUID))
                    {
                        ((_gridArchive.Rows[nRow].Cells["ActiveCol"] as vpxeclient.Controls.GridView.GridViewExImageCell)).Image = Resources.selected;
                        _ArchiveActiveRow = nRow;
                    }
                    ((_gridArchive.Rows[nRow].Cells["_colName"] as vpxeclient.Controls.GridView.GridViewExImageCell)).Image = Resources.media_tape16x16;
                    _gridArchive.Rows[nRow].Cells["_colName"].Value = i.Name;
                    _gridArchive.Rows[nRow].Cells["_colGuid"].Value = i.GUID;
                    _gridArchive.Rows[nRow].Cells["DateCol"].Value = i.Date;
                    // States whose recorded agent is no longer registered show "Missing Agent"
                    // instead of a hostname.
                    if (Globals.pxeAgents.exist(i.pxeGuid))
                        _gridArchive.Rows[nRow].Cells["_colAgent"].Value = Globals.pxeAgents[i.pxeGuid].hostname;
                    else
                        _gridArchive.Rows[nRow].Cells["_colAgent"].Value = "Missing Agent";
                    if (i.Manual == true)
                        ((_gridArchive.Rows[nRow].Cells["_colManual"] as vpxeclient.Controls.GridView.GridViewExImageCell)).Image = Resources.selected;
                    // Reading BuildVersion is guarded on its own, so a state that throws here
                    // still gets a row with "Not Exist" in the build column.
                    try
                    {
                        _gridArchive.Rows[nRow].Cells["_colBuild"].Value = i.BuildVersion;
                    }
                    catch
                    {
                        _gridArchive.Rows[nRow].Cells["_colBuild"].Value = "Not Exist";
                    }
                    // Shows the size divided by 1024 with the N format, which adds two decimals:
                    // 2048 bytes becomes "2.00 KB".
                    _gridArchive.Rows[nRow].Cells["SizeCol"].Value = string.Format("{0:N} KB", i.Size / 1024);
                    _gridArchive.Rows[nRow].Cells["NoteCol"].Value = i.Description;
                    if ((Host.ConfigBundleFile != null) && (i.GUID == Host.ConfigBundleFile.GUID))
                        _gridArchive.Rows[nRow].Selected = true;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Opens the host wizard for the active host in edit mode. On OK the host pushes its
        /// changes with Update(false); errors are logged and shown.
        /// </summary>
        public void editHost()
        {
            try
            {
                if (ActiveHost != Guid.Empty)
                {
                    // Captures the GUID once, so the wizard and the follow-up Update use the same
                    // host even if ActiveHost changes while the dialog is open.
                    Guid SelectedHost = ActiveHost;
                    FormHostWizard formHostWizard = new FormHostWizard(Globals.Hosts[SelectedHost], mainParent, false, false);
                    formHostWizard.Run(ParentForm);
                    if (formHostWizard.DialogResult == DialogResult.OK)
                    {
                        Globals.Hosts[SelectedHost].Update(false);
                    }
                }
            }
            catch (Exception EX)
            {
                Globals.LogException(EX);
                VpxClientCommon.Util.Dialogs.ShowException(EX);
            }
        }


        /// <summary>
        /// Must run before the panel is used. It wires the archive context menu and resets all four
        /// pages and buttons to hidden or normal. The installation type chosen here decides which
        /// host count enables the panel when no extension is attached.
        /// </summary>
        public void Init(pvMainPXE myBoss, pxeInstallationType linstallationType = pxeInstallationType.stateful)
        {
            mainParent = myBoss;
            this.installationType = linstallationType;
            _gridArchive.ContextMenuManager.MenuInitializing += new MenuInitializingEventHandler(_gridArchive_MenuInitializing);
            _gridArchive.ContextMenuManager.SelectionCommands.Add(_mnuHostStateArchiveSelect);
            _gridArchive.ContextMenuManager.SelectionCommands.Add(_mnuHostStateArchiveEdit);
            _gridArchive.ContextMenuManager.SelectionCommands.Add(_mnuHostStateArchiveDelete);
            _tlHostInfo.Visible = false;
            _tlHostState.Visible = false;
            _panelUpdates.Visible = false;
            _tableLog.Visible = false;
            // Each page is docked to fill the pane, so whichever one is visible fills it on its
            // own.
            _tlHostState.Dock = DockStyle.Fill;
            _tlHostInfo.Dock = DockStyle.Fill;
            _panelUpdates.Dock = DockStyle.Fill;
            _tableLog.Dock = DockStyle.Fill;
            _btnArchive.State = ButtonState.Normal;
            _btnInfo.State = ButtonState.Normal;
            _btnUpdateForm.State = ButtonState.Normal;
            _btnlog.State = ButtonState.Normal;
            _lblHostType.Text = string.Empty;
        }



        /// <summary>
        /// Writes the field directly, bypassing the ActiveHost setter, so the host type label is
        /// not rebuilt here.
        /// </summary>
        public void RefreshPanel(Guid l)
        {
            _ActiveHost = l;
            RefreshPanel(true);
        }

        public void RefreshPanel()
        {
            RefreshPanel(true);
        }

        /// <summary>
        /// Central refresh. It first decides whether the panel is enabled, then falls back to the
        /// convert view when there is no usable host, then sets the command links. A forced refresh
        /// also reloads the archive grid, the patch list and the log text. If no page is visible
        /// afterwards, the archive page is shown.
        /// </summary>
        public void RefreshPanel(bool ForcedRefresh)
        {
            try
            {
                if (_associatedExtension != null)
                {
                    // In extension mode a hidden panel does nothing; VisibleChanged calls back
                    // here when it is shown.
                    if (!this.Visible)
                        return;
                    this.Enabled = true;
                }

                else
                {

                    // Without an extension the panel is enabled only if at least one host of its
                    // own installation type exists.
                    switch (installationType)
                    {
                        case pxeInstallationType.stateful:
                            this.Enabled = Globals.Hosts.StatefulCount > 0;
                            break;
                        case pxeInstallationType.stateless:
                            this.Enabled = Globals.Hosts.StatelessCount > 0;
                            break;

                    }
                }

                // With no host, or a host flagged for ESXi conversion, every page and header
                // button is hidden or disabled. The convert panel appears only once the main view
                // reports that it is initialized.
                if (Host == null || Host.toConvert2ESXi)
                {
                    _lblHostType.Text = string.Empty;
                    _tlHostInfo.Visible = false;
                    _tlHostState.Visible = false;
                    _panelUpdates.Visible = false;
                    _tableLog.Visible = false;
                    if (mainParent.ISInitialized)
                    {
                        _panelConvert.Visible = true;
                        _panelConvert.Dock = DockStyle.Fill;
                    }
                    _btnArchive.Enabled = false;
                    _btnlog.Enabled = false;
                    _btnInfo.Enabled = false;
                    _btnUpdateForm.Enabled = false;
                    return;
                }

                // This visibility check comes after the no-host branch, so a hidden panel still
                // clears its pages and buttons.
                if (!this.Visible)
                    return;

                // The first refresh that reaches a real host removes the loading overlay added by
                // the constructor.
                showLoadingText(false);
                _panelConvert.Visible = false;
                _btnArchive.Enabled = true;
                _btnlog.Enabled = true;
                _btnInfo.Enabled = true;
                // The patches page is only offered for stateful hosts; DesigneCommands applies the
                // same rule again.
                _btnUpdateForm.Enabled = (Host.installationType == pxeInstallationType.stateful);
                DesigneCommands();
                _tlHostInfo.RefreshPanel(Host, ForcedRefresh);
                if (ForcedRefresh)
                {
                    DesigneArchive();
                    refreshBulletin();
                    // The log page shows the message text held in the host status, so cleaning the
                    // log on the server shows up here on the next forced refresh.
                    _extRichTextLog.Text = Host.hostStatus.message;
                }
                if ((!_tlHostInfo.Visible) && (!_tlHostState.Visible) && (!_panelUpdates.Visible) && (!_tableLog.Visible))
                    showArchive();


            }
            catch (Exception EX)
            {
                Globals.LogException(EX);
            }
        }

        /// <summary>
        /// Starts a patch query task for the host and watches it on a thread pool thread. The
        /// host's installed updates are replaced with the result, and the panel is refreshed on the
        /// UI thread. A host that is not connected to vCenter is refused with an error and no task
        /// is started.
        /// </summary>
        public void scanHost(ESXHost lHost)
        {
            try
            {
                string msg = string.Empty;

                if (lHost.hostStatus.connectionState != HostSystemConnectionState.connected)
                {
                    Globals.log.Error("not connected to vCenter");
                    VpxClientCommon.Util.Dialogs.ShowError("not connected to vCenter", "Error");
                    return;
                }
                pxeTask restTask = Globals.PXEManager.queyHostPatch_task(lHost.GUID);
                // The polling runs off the UI thread so the control stays responsive; every dialog
                // and the refresh go through Invoke.
                ThreadPool.QueueUserWorkItem(
                    new WaitCallback(
                        delegate(object param)
                        {
                            bool bContinue = true;

                            try
                            {
                                bContinue = true;
                                do
                                {

                                    switch (Globals.PXEManager.getTaskStatus(restTask.id))
                                    {
                                        // While the task runs, it is polled every 2000 ms.
                                        case pxeTaskStatus.running:
                                            Thread.Sleep(2000);
                                            break;
                                        case pxeTaskStatus.failed:
                                            bContinue = false;
                                            this.ParentForm.Invoke(new SetNoArgsDelegate(delegate()
                                            {
                                                msg = String.Format("Host {0} update failed", lHost.hostName);
                                                VpxClientCommon.Util.Dialogs.ShowError(msg);
                                                Globals.log.Error(msg);
                                            }));
                                            
                                            break;
                                        // On success the task result is read as a firmware result.
                                        // A false success flag still stores its updates and
                                        // refreshes the panel, but it first shows the error
                                        // message as a warning.
                                        case pxeTaskStatus.success:
                                            msg = String.Format("Host {0} command success", lHost.hostName);
                                            pxeUpdateFirmwareResult result = (pxeUpdateFirmwareResult)Globals.PXEManager.getTaskResult(restTask.id);
                                            if (result.success == false)
                                            {
                                                this.Parent.Invoke(new SetNoArgsDelegate(delegate()
                                                {
                                                    VpxClientCommon.Util.Dialogs.ShowWarning(result.errorMessage, String.Format("Host scan {0} Result:", lHost.hostName));
                                                }));
                                                Globals.log.ErrorFormat("Host scan {0} Result:{1}", lHost.hostName, result.errorMessage);
                                            }
                                            Globals.log.InfoFormat("Host scan {0} Result:Success", lHost.hostName);
                                            lHost.installedUpdates = result.updates;
                                            this.ParentForm.Invoke(new SetNoArgsDelegate(delegate()
                                            {
                                                RefreshPanel(true);
                                            }));                                            
                                            bContinue = false;
                                            break;
                                        // An aborted task ends the loop with no message.
                                        case pxeTaskStatus.aborted:
                                            bContinue = false;
                                            break;
                                    }
                                } while (bContinue);
                            }
                            catch (Exception ex)
                            {
                                Globals.LogException(ex);
                            }
                        }));
            }
            catch (Exception EX)
            {
                Globals.LogException(EX);
            }
        }

        /// <summary>
        /// Sets the active host without going through the ActiveHost setter, so the label is not
        /// updated. An empty GUID is ignored; a GUID not in Globals.Hosts is logged and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void setActiveHost(Guid lguid)
        {
            if (lguid != Guid.Empty)
            {
                if (Globals.Hosts.exist(lguid))
                {
                    _ActiveHost = lguid;
                    return;
                }
                Globals.log.Error("setActiveHost IndexOutOfRangeException");
                throw new IndexOutOfRangeException();
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Sets which command links are enabled from the host's installation type, network state,
        /// vCenter connection state and agent status. It runs on every refresh, so links that a
        /// click handler disabled are re-evaluated here.
        /// </summary>
        private void DesigneCommands()
        {
            try
            {
                if (Host != null)
                {
                    switch (Host.installationType)
                    {
                        case pxeInstallationType.stateful:
                            _btnUpdateForm.Enabled = true;
                            _slidePatch.Enabled = true;
                            switch (Host.hostStatus.networkState)
                            {
                                // An unknown network state on a stateful host leaves every link as
                                // it was set before.
                                case pxeHostNetworkState.unknown:
                                    {
                                        break;
                                    }
                                case pxeHostNetworkState.OffLine:
                                    {
                                        _linklabelRestoreHostState.Enabled = false;
                                        _linklabelResetHostState.Enabled = false;
                                        _linklabelSaveHostState.Enabled = false;
                                        _linklabelPowerOFF.Enabled = false;
                                        _linklabelPowerReboot.Enabled = false;
                                        // For an offline host only power on remains, and only if
                                        // the host's agent is both online and enabled.
                                        _linklabelPowerON.Enabled = ((Host.getAgent().Status == pxeAgentStatus.OnLine) && (Host.getAgent().Enabled));
                                        _imgLinkScanHost.Enabled = false;
                                        _imgLinkUpdateHost.Enabled = false;
                                        _imgLinkUpgradeHost.Enabled = false;
                                        _imgLinkEnterMaintenance.Enabled = false;
                                        _imgLinkExitMaintenance.Enabled = false;
                                        _imgLinkReboot.Enabled = false;
                                        break;
                                    }
                                case pxeHostNetworkState.OnLine:
                                    {
                                        if (Host.hostStatus.connectionState == HostSystemConnectionState.connected)
                                        {
                                            _linklabelSaveHostState.Enabled = true;
                                            _linklabelPowerOFF.Enabled = true;
                                            _linklabelPowerReboot.Enabled = true;
                                            _linklabelRestoreHostState.Enabled = true;
                                            _linklabelResetHostState.Enabled = true;
                                            // Upgrade and remediate need at least one known ESXi
                                            // update, an online agent, and an upgrade or update
                                            // entry of the matching kind.
                                            _imgLinkUpgradeHost.Enabled = (Globals.updatesESXi.Count > 0) &&
                                                (Host.getAgent().Status == pxeAgentStatus.OnLine) &&
                                                (Globals.updatesESXi.existVMwareUpgrades());
                                            _imgLinkScanHost.Enabled = true;
                                            _imgLinkUpdateHost.Enabled = (Globals.updatesESXi.Count > 0) &&
                                                (Host.getAgent().Status == pxeAgentStatus.OnLine) &&
                                                (Globals.updatesESXi.existVMwareUpdates());
                                            // Enter and exit maintenance are mutually exclusive,
                                            // driven by the host's current MaintenanceMode.
                                            _imgLinkEnterMaintenance.Enabled = !Host.MaintenanceMode;
                                            _imgLinkExitMaintenance.Enabled = Host.MaintenanceMode;
                                            _imgLinkReboot.Enabled = true;
                                        }
                                        else
                                        {
                                            _linklabelSaveHostState.Enabled = false;
                                            _linklabelPowerOFF.Enabled = false;
                                            _linklabelPowerReboot.Enabled = false;
                                            _linklabelRestoreHostState.Enabled = false;
                                            _linklabelResetHostState.Enabled = false;
                                            _imgLinkUpgradeHost.Enabled = false;
                                            _imgLinkScanHost.Enabled = false;
                                            _imgLinkUpdateHost.Enabled = false;
                                            _imgLinkEnterMaintenance.Enabled = false;
                                            _imgLinkExitMaintenance.Enabled = false;
                                            _imgLinkReboot.Enabled = false;
                                        }
                                        // Power on is never offered for a host that is already
                                        // online.
                                        _linklabelPowerON.Enabled = false;
                                        break;
                                    }
                                default:
                                    {
                                        break;
                                    }
                            }
                            break;

                        case pxeInstallationType.stateless:
                            // Stateless hosts have no patches page, so if it is showing the panel
                            // switches to the archive before the button is disabled.
                            if (_btnUpdateForm.State == ButtonState.Pushed)
                                showArchive();
                            _btnUpdateForm.State = ButtonState.Disabled;
                            _btnUpdateForm.Enabled = false;
                            _linklabelRestoreHostState.Enabled = false;
                            _linklabelResetHostState.Enabled = false;
                            switch (Host.hostStatus.networkState)
                            {
                                case pxeHostNetworkState.unknown:
                                case pxeHostNetworkState.OffLine:
                                {
                                    _linklabelSaveHostState.Enabled = false;
                                    _linklabelPowerOFF.Enabled = false;
                                    _linklabelPowerReboot.Enabled = false;
                                    _linklabelPowerON.Enabled = ((Host.getAgent().Status == pxeAgentStatus.OnLine) && (Host.getAgent().Enabled));
                                    break;
                                }
                                case pxeHostNetworkState.OnLine:
                                {
                                    {
                                        _linklabelPowerON.Enabled = false;
                                        if (Host.hostStatus.connectionState == HostSystemConnectionState.connected)
                                        {
                                            _linklabelSaveHostState.Enabled = true;
                                            // On a connected stateless host, shutdown and reboot
                                            // are only allowed while it is in maintenance mode.
                                            _linklabelPowerOFF.Enabled = Host.hostStatus.inMaintenanceMode;
                                            _linklabelPowerReboot.Enabled = Host.hostStatus.inMaintenanceMode;
                                        }
                                        else
                                        {
                                            _linklabelSaveHostState.Enabled = false;
                                            _linklabelPowerOFF.Enabled = false;
                                            _linklabelPowerReboot.Enabled = false;
                                        }
                                        break;
                                    }
                                }
                            }
                            break;

                        default:
                            {
                                break;
                            }
                    }
                    // Hosts with a blade GUID get a "Power ON" label; hosts without one keep "Wake
                    // On Lan".
                    _linklabelPowerON.Text = Host.blade.GUID == Guid.Empty ? "Wake On Lan" : "Power ON";
                    // Editing the host configuration is only offered for standalone hosts.
                    _linklabelEdit.Enabled = Host.Standalone;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// The flag only affects the slide panel; the remediate link itself is always set enabled.
        /// </summary>
        private void enableUpdateHostButton(bool enable)
        {
            _slidePatch.Enabled = enable;
            _imgLinkUpdateHost.Enabled = true;
        }

        /// <summary>
        /// Sets maintenance mode on a thread pool thread. The GUID is passed as the work item
        /// state, so the request targets the host active at click time even if the selection
        /// changes. A host already in maintenance mode is left alone.
        /// </summary>
        private void EnterMaintenenceMode()
        {
            if (ActiveHost != Guid.Empty)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(
                delegate(object data)
                {
                    Guid selectedHost = (Guid)data;
                    if (!Globals.Hosts[selectedHost].MaintenanceMode)
                        Globals.Hosts[selectedHost].MaintenanceMode = true;
                }), ActiveHost);
            }
        }

        private void ExitMaintenenceMode()
        {
            if (ActiveHost != Guid.Empty)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(
                delegate(object data)
                {
                    Guid selectedHost = (Guid)data;
                    // Unlike entering, exiting also checks that the host still exists before
                    // reading it.
                    if (Globals.Hosts.exist(selectedHost) && Globals.Hosts[selectedHost].MaintenanceMode)
                        Globals.Hosts[selectedHost].MaintenanceMode = false;
                }), ActiveHost);
            }
        }

        private void GridViewEx1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void networkAddressLabel1_TextChanged(object sender, EventArgs e)
        {

        }

        private void panelDetails_Load(object sender, EventArgs e)
        {

        }

        private void panelDetails_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the panel is shown, an attached extension triggers a full refresh, and the archive
        /// page is chosen if neither archive nor info is pushed. The extension context then picks
        /// the host: a list of object references is matched by ServerUuid, and any other object
        /// hands tracking over to the refresh timer.
        /// </summary>
        private void panelDetails_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (_associatedExtension != null)
                {
                    RefreshPanel(true);
                }
                if ((_btnArchive.State == ButtonState.Normal) && (_btnInfo.State == ButtonState.Normal))
                    showArchive();
            }
            if (_associatedExtension != null && _associatedExtension.Context != null && _associatedExtension.Context.Object != null)
            {
                if (ParentPlugin.Initialize())
                {
                    if (_associatedExtension.Context.Object is IList)
                    {
                        IList myList = (IList)_associatedExtension.Context.Object;
                        // Only lists whose first item is an object reference are matched; other
                        // lists leave the host unchanged.
                        if (myList[0] is ManagedObjectReference)
                        {
                            foreach (ManagedObjectReference item in myList)
                            {
                                for (int i = 0; i < Globals.Hosts.Count; i++)
                                {
                                    // Hosts without a HostSystem disable the panel as the scan
                                    // passes them; a later match sets the panel enabled again and
                                    // stops scanning for that reference.
                                    if (Globals.Hosts[i].HostSystem != null)
                                    {
                                        if (Globals.Hosts[i].HostSystem.ServerUuid == item.ServerUuid)
                                        {
                                            // Uses the ActiveHost setter, not the field, so the
                                            // header label shows the matched host.
                                            ActiveHost = Globals.Hosts[i].GUID;
                                            this.Enabled = true;
                                            break;
                                        }
                                    }
                                    else
                                        this.Enabled = false;
                                }
                            }
                        }
                    }
                    else
                    { _tmrRefresh.Enabled = this.Visible; return; }
                }
                else
                {
                    // If the plugin fails to initialize, all four pages are hidden and the timer
                    // only runs while the panel is visible.
                    _tmrRefresh.Enabled = this.Visible;
                    _tlHostInfo.Visible = false;
                    _tlHostState.Visible = false;
                    _panelUpdates.Visible = false;
                    _tableLog.Visible = false;
                }
            }

        }

        /// <summary>
        /// Reports a failed state removal and re-enables the three archive menu commands that
        /// StateDelete disabled, whatever the result.
        /// </summary>
        private void PXEManager_BackupRemoveCompleted(object sender, backupRemoveCompletedEventArgs e)
        {
            if (!e.Result)
            {
                VpxClientCommon.Util.Dialogs.ShowError("Delete state error");
                Globals.log.Error("Delete state error");
            }
            _mnuHostStateArchiveDelete.Enabled = true;
            _mnuHostStateArchiveEdit.Enabled = true;
            _mnuHostStateArchiveSelect.Enabled = true;
        }

        /// <summary>
        /// Fills the patches grid from the active host's installed updates. A host that was never
        /// scanned, or a scan with no updates, gets a single "No update Info" row.
        /// </summary>
        private void refreshBulletin()
        {
            _gridPatches.Rows.Clear();
            if (Globals.Hosts[_ActiveHost].installedUpdates.IsScan)
            {
                // The scan time goes in parentheses next to the "Patches" title.
                _lblPatchesDate.Text = String.Format("({0})", Globals.Hosts[_ActiveHost].installedUpdates.scanTime);
                _gridPatches.Rows.Clear();
                if (Globals.Hosts[_ActiveHost].installedUpdates.updates.Length > 0)
                {
                    foreach (pxeInstalledUpdate i in Globals.Hosts[_ActiveHost].installedUpdates.updates)
                    {
                        int nRow = _gridPatches.Rows.Add();
                        _gridPatches.Rows[nRow].Cells["_colID"].Value = i.id;
                        _gridPatches.Rows[nRow].Cells["_colSummary"].Value = i.summary;
                        _gridPatches.Rows[nRow].Cells["_colReleaseDate"].Value = i.releaseDate;
                        _gridPatches.Rows[nRow].Cells["_colinstallDate"].Value = i.installDate;
                        _gridPatches.Rows[nRow].Cells["_colDescription"].Value = i.description;
                        _gridPatches.Rows[nRow].Cells["_colkbUrl"].Value = i.kbUrl;
                    }
                }
                else
                {
                    int nRow = _gridPatches.Rows.Add();
                    _gridPatches.Rows[nRow].Cells["_colID"].Value = "No update Info";
                    _gridPatches.Rows[nRow].Cells["_colSummary"].Value = string.Empty;
                    _gridPatches.Rows[nRow].Cells["_colReleaseDate"].Value = string.Empty;
                    _gridPatches.Rows[nRow].Cells["_colinstallDate"].Value = string.Empty;
                    _gridPatches.Rows[nRow].Cells["_colDescription"].Value = string.Empty;
                }
                // Returns early so the never-scanned branch below does not add a second
                // placeholder row.
                return;
            }
            // Not scanned: the scan date label is cleared and one placeholder row is added.
            _lblPatchesDate.Text = string.Empty;
            int emptyRow = _gridPatches.Rows.Add();
            _gridPatches.Rows[emptyRow].Cells["_colID"].Value = "No update Info";
            _gridPatches.Rows[emptyRow].Cells["_colSummary"].Value = string.Empty;
            _gridPatches.Rows[emptyRow].Cells["_colReleaseDate"].Value = string.Empty;
            _gridPatches.Rows[emptyRow].Cells["_colinstallDate"].Value = string.Empty;
            _gridPatches.Rows[emptyRow].Cells["_colDescription"].Value = string.Empty;
        }

        /// <summary>
        /// Shows the archive page and marks its button as pushed. The four show methods each keep
        /// exactly one page visible. The patches button is set to Disabled instead of Normal when
        /// there is no host or the host is stateless.
        /// </summary>
        private void showArchive()
        {
            _tlHostInfo.Visible = false;
            _tlHostState.Visible = true;
            _panelUpdates.Visible = false;
            _tableLog.Visible = false;

            _btnArchive.State = ButtonState.Pushed;
            _btnInfo.State = ButtonState.Normal;
            _btnUpdateForm.State = (Host == null || Host.installationType == pxeInstallationType.stateless) ? ButtonState.Disabled : ButtonState.Normal;
            _btnlog.State = ButtonState.Normal;
        }

        /// <summary>
        /// Shows the detailed info page; button states follow the same rule as showArchive.
        /// </summary>
        private void showInfo()
        {
            _tlHostInfo.Visible = true;
            _panelUpdates.Visible = false;
            _tlHostState.Visible = false;
            _tableLog.Visible = false;

            _btnInfo.State = ButtonState.Pushed;
            _btnArchive.State = ButtonState.Normal;
            _btnUpdateForm.State = (Host == null || Host.installationType == pxeInstallationType.stateless) ? ButtonState.Disabled : ButtonState.Normal;
            _btnlog.State = ButtonState.Normal;
        }

        /// <summary>
        /// Shows the message log page; the patches button stays disabled for stateless or missing
        /// hosts.
        /// </summary>
        private void showLog()
        {
            _tlHostInfo.Visible = false;
            _tlHostState.Visible = false;
            _panelUpdates.Visible = false;
            _tableLog.Visible = true;
            _btnUpdateForm.State = (Host == null || Host.installationType == pxeInstallationType.stateless) ? ButtonState.Disabled : ButtonState.Normal;
            _btnInfo.State = ButtonState.Normal;
            _btnArchive.State = ButtonState.Normal;
            _btnlog.State = ButtonState.Pushed;
        }

        /// <summary>
        /// Shows the patches page. Callers reach it only through the patches button, which is
        /// disabled for stateless hosts.
        /// </summary>
        private void showUpdates()
        {
            _tlHostInfo.Visible = false;
            _tlHostState.Visible = false;
            _panelUpdates.Visible = true;
            _tableLog.Visible = false;

            _btnUpdateForm.State = ButtonState.Pushed;
            _btnInfo.State = ButtonState.Normal;
            _btnArchive.State = ButtonState.Normal;
            _btnlog.State = ButtonState.Normal;
        }

        /// <summary>
        /// Deletes the selected saved state after a confirmation. A minimal backup record carrying
        /// the state GUID, name and host identity is sent to the manager. The row and the host's
        /// list entry are removed right away, and the menu commands stay disabled until the next
        /// menu opening or removal completion.
        /// </summary>
        private void StateDelete()
        {
            try
            {
                // With no row selected, SelectedArchiveRow is -1; the indexer throws and the
                // exception is only logged.
                string lDate = _gridArchive.Rows[SelectedArchiveRow].Cells["DateCol"].Value.ToString();
                Guid lguid = new Guid(_gridArchive.Rows[SelectedArchiveRow].Cells["_ColGuid"].Value.ToString());
                string lstateName = _gridArchive.Rows[SelectedArchiveRow].Cells["_ColName"].Value.ToString();

                if (VpxClientCommon.Util.Dialogs.ShowYesNoQs(string.Format("Are you sure to delete the Host State \nName:{0}\nGUID:{1}\nDate: {2} ?", lstateName, lguid.ToString(), lDate), "Delete") == DialogResult.Yes)
                {
                    pxeBackupFile lBackupFile = new pxeBackupFile();

                    lBackupFile.GUID = lguid;
                    lBackupFile.Hostname = Host.hostName;
                    lBackupFile.HostGUID = Host.GUID;
                    lBackupFile.Name = lstateName;
                    Globals.PXEManager.backupRemove(lBackupFile);
                    _gridArchive.Rows.RemoveAt(SelectedArchiveRow);
                    Globals.Hosts[lBackupFile.HostGUID].BckFileList.Remove(lBackupFile.GUID);
                    _mnuHostStateArchiveDelete.Enabled = false;
                    _mnuHostStateArchiveEdit.Enabled = false;
                    _mnuHostStateArchiveSelect.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// Edits the note and default flag of the selected state in a dialog, including on
        /// double-click. The backup is re-stamped with the host identity before the update. When
        /// the dialog's Default is set, the state also becomes the host's active backup, and the
        /// whole panel is refreshed.
        /// </summary>
        private void StateEdit()
        {
            try
            {
                // The marker row has no GUID value, so double-clicking it throws here and the
                // exception is only logged.
                Guid lguid = new Guid(_gridArchive.Rows[SelectedArchiveRow].Cells["_ColGuid"].Value.ToString());

                FormSaveHostNote fdlg = new FormSaveHostNote(Host.BckFileList[lguid], (Host.installationType == pxeInstallationType.stateless));
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    pxeBackupFile lBackupFile = fdlg.GetBackup();
                    lBackupFile.HostGUID = Host.GUID;
                    lBackupFile.Hostname = Host.hostName;
                    if (Globals.PXEManager.backupUpdate(lBackupFile))
                    {
                        if (fdlg.Default)
                            Host.setActiveBackup(lBackupFile);
                        RefreshPanel(true);
                    }
                    else
                    {
                        VpxClientCommon.Util.Dialogs.ShowError("Update State Error");
                        Globals.log.Error("Update State Error");
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// Handles "Select". On the marker row it runs the reset wizard and redeploys the host; on
        /// a real state it makes that state the default restore state after a confirmation.
        /// </summary>
        private void StateSelect()
        {
            try
            {
                string lstateName = _gridArchive.Rows[SelectedArchiveRow].Cells["_ColName"].Value.ToString();
                // is Initiale
                if (lstateName == __EMPTY_STRING)
                {
                    // Redeploying is refused while the host is powered on.
                    if (Host.hostStatus.powerState == HostSystemPowerState.poweredOn)
                    {
                        VpxClientCommon.Util.Dialogs.ShowError("Not allowed with host powered ON", "Reset Password Error");
                        return;
                    }
                    Guid SelectedHost = ActiveHost;
                    FormResetHostWizzard formResetHostPassword = new FormResetHostWizzard(Globals.Hosts[SelectedHost]);
                    formResetHostPassword.Run(ParentForm);
                    // Processes pending window messages after the wizard closes, before the
                    // redeploy is queued.
                    Application.DoEvents();
                    if (formResetHostPassword.DialogResult == DialogResult.OK)
                    {
                        // The redeploy runs on the thread pool with the wizard's password and
                        // remove-all-states choice; the host GUID was captured before the wizard
                        // opened.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(
                        delegate(object data) { Globals.Hosts[SelectedHost].reDeploy((clReDeploy)data); }),
                        new clReDeploy(formResetHostPassword.Password,formResetHostPassword.RemoveAllState));
                    }
                }
                else
                {
                    Guid lguid = new Guid(_gridArchive.Rows[SelectedArchiveRow].Cells["_ColGuid"].Value.ToString());
                    if (VpxClientCommon.Util.Dialogs.ShowYesNoQs(string.Format("Are you sure to set as default restore state : \n\nName:{0}\n\nGUID:{1}\n\nDate: {2} ?", BckFile(lguid).Name, lguid.ToString(), BckFile(lguid).Date), "Default to " + lstateName) == DialogResult.Yes)
                    {
                        // On success only the archive grid is rebuilt, so the active marker moves
                        // to the new default.
                        if (Host.setActiveBackup(BckFile(lguid)))
                            DesigneArchive();
                        else
                            VpxClientCommon.Util.Dialogs.ShowError(string.Format("Error to update Host {0}", Host.hostName));
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                VpxClientCommon.Util.Dialogs.ShowException(ex,"Error");
            }
        }

        #endregion

        #region Control Events

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }
        private void _btnArchive_Click(object sender, EventArgs e)
        {
            showArchive();
        }

        private void _btnInfo_Click(object sender, EventArgs e)
        {
            showInfo();
        }

        private void _btnlog_Click(object sender, EventArgs e)
        {
            showLog();
        }

        private void _btnUpdateForm_Click(object sender, EventArgs e)
        {
            showUpdates();
        }

        /// <summary>
        /// Opens a patch KB link only if it parses as an absolute http or https URI; relative text
        /// such as "kb/123" or other schemes does nothing.
        /// </summary>
        private void _colkbUrl_LinkClicked(object sender, GridViewExLinkClickedEventArgs e)
        {
            Uri kbUri;
            if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out kbUri) &&
                (kbUri.Scheme == Uri.UriSchemeHttp || kbUri.Scheme == Uri.UriSchemeHttps))
                System.Diagnostics.Process.Start(kbUri.AbsoluteUri);
        }

        private void _gridArchive_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            StateEdit();
        }

        private void _gridArchive_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Sets which archive commands are enabled each time the context menu opens, based on the
        /// selected row. The marker row allows only Select, and only when it is not already active.
        /// The active row of a stateless host allows only Edit.
        /// </summary>
        private void _gridArchive_MenuInitializing(object sender, MenuInitializingEventArgs e)
        {
            try
            {
                if (_gridArchive.Rows[SelectedArchiveRow].Cells["_ColName"].Value.ToString() == __EMPTY_STRING)
                {
                    _mnuHostStateArchiveSelect.Enabled = SelectedArchiveRow != _ArchiveActiveRow;
                    _mnuHostStateArchiveDelete.Enabled = false;
                    _mnuHostStateArchiveEdit.Enabled = false;
                }
                else if ((SelectedArchiveRow == _ArchiveActiveRow) && (Host.installationType == pxeInstallationType.stateless))
                {

                    _mnuHostStateArchiveDelete.Enabled = false;
                    _mnuHostStateArchiveEdit.Enabled = SelectedArchiveRow == _ArchiveActiveRow;
                    _mnuHostStateArchiveSelect.Enabled = false;
                }
                else
                {
                    if (Globals.Hosts[ActiveHost].installationType == pxeInstallationType.stateless)
                    {
                        // For stateless hosts row 0 is the marker row, so delete and edit need row
                        // 1 or later.
                        _mnuHostStateArchiveDelete.Enabled = SelectedArchiveRow >= 1;
                        _mnuHostStateArchiveEdit.Enabled = SelectedArchiveRow >= 1;
                        _mnuHostStateArchiveSelect.Enabled = SelectedArchiveRow >= 0;
                    }
                    else
                    {
                        // For stateful hosts Select is left unchanged, but it is hidden by the
                        // visibility rule below.
                        _mnuHostStateArchiveDelete.Enabled = true;
                        _mnuHostStateArchiveEdit.Enabled = true;
                    }
                }
                // Select is only meaningful for stateless hosts, which choose a default state to
                // restore.
                _mnuHostStateArchiveSelect.Visible = Globals.Hosts[ActiveHost].installationType == pxeInstallationType.stateless;
            }
            catch
            {
                // Any exception, such as no selected row giving index -1, disables all three
                // commands.
                _mnuHostStateArchiveDelete.Enabled = false;
                _mnuHostStateArchiveEdit.Enabled = false;
                _mnuHostStateArchiveSelect.Enabled = false;
            }
        }

        private void _gridPatches_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void _imageLinkAdminView_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Navigates the client inventory to the root folder of the first vCenter
                // connection, using the plugin's main extension id.
                ManagedObjectReference myROOT = ManagedObjectReferenceImpl.ToManagedObjectReference(Globals.vCenter[0].ServiceInstanceContent.RootFolder);
                vimPXEPlugin.VIApplication.Inventory.NavigateTo(myROOT, ParentPlugin.mainExtension.Id);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void _imgExportLog_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Suggests the host name as the file name; the dialog's filter limits the choice
                // to .log files, and the log text is saved as plain text.
                saveFileDialogLog.FileName = Host.hostName;
                if (saveFileDialogLog.ShowDialog() == DialogResult.OK)
                {
                    _extRichTextLog.SaveFile(saveFileDialogLog.FileName, RichTextBoxStreamType.PlainText);
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void _imgLinkCleanLog_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation, then clears the host's messages on the server; the local
                // text box changes on the next forced refresh.
                if (MessageBox.Show("Confirm ?", "Clean Log", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Globals.PXEManager.resetMessage(Host.GUID);
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void _imgLinkEnterMaintenance_LinkClicked(object sender, EventArgs e)
        {
            EnterMaintenenceMode();
        }

        private void _imgLinkExitMaintenance_LinkClicked(object sender, EventArgs e)
        {
            ExitMaintenenceMode();
        }

        private void _imgLinkScanHost_LinkClicked(object sender, EventArgs e)
        {
            if (ActiveHost != Guid.Empty)
            {
                // Host is resolved from the same non-empty GUID, so scanHost gets a host object.
                scanHost(Host);
            }
        }

        private void _imgLinkUpgradeHost_LinkClicked(object sender, EventArgs e)
        {
            if (ActiveHost != Guid.Empty)
            {
                // Upgrade and remediate share updateHostVersion; upgrade passes true and remediate
                // passes false.
                formUtility.updateHostVersion(ParentForm, Globals.Hosts[ActiveHost], true);
            }
        }

        private void _linklabelEdit_LinkClicked(object sender, EventArgs e)
        {
            editHost();
        }

        private void _linklabelPowerOFF_LinkClicked(object sender, EventArgs e)
        {
            // Shutdown and reboot are disabled at once so they cannot be clicked again before the
            // next DesigneCommands pass.
            _linklabelPowerOFF.Enabled = false;
            _linklabelPowerReboot.Enabled = false;
            Host.Shutdown(Settings.Force);
        }

        private void _linklabelPowerON_LinkClicked(object sender, EventArgs e)
        {
            if (Host != null)
            {
                // Power on is disabled right after the click; the next refresh sets it again from
                // the host state.
                _linklabelPowerON.Enabled = false;
                Host.PowerON();
            }
        }

        /// <summary>
        /// Handles both the archive page's Reboot link and the patches page's Reboot link; both are
        /// disabled before the reboot is sent with the Force setting.
        /// </summary>
        private void _linklabelPowerReboot_LinkClicked(object sender, EventArgs e)
        {
            if (Host != null)
            {
                _linklabelPowerOFF.Enabled = false;
                _linklabelPowerReboot.Enabled = false;
                Host.Reboot(Settings.Force);
            }
        }

        private void _linklabelResetHostState_LinkClicked(object sender, EventArgs e)
        {
            if (Host != null)
            {
                formUtility.ResetToFactory(ParentForm, Host);
            }
        }

        private void _linklabelRestoreHostState_LinkClicked(object sender, EventArgs e)
        {
            if (ActiveHost != Guid.Empty)
            {
                formUtility.stateRestore(ParentForm, Globals.Hosts[ActiveHost]);
            }
        }

        private void _linklabelSaveHostState_Click(object sender, EventArgs e)
        {

        }

        private void _linklabelSaveHostState_LinkClicked(object sender, EventArgs e)
        {
            if (Host != null)
            {
                formUtility.stateSave(ParentForm, Host);
            }
        }

        private void _linklabelUpdateHost_LinkClicked(object sender, EventArgs e)
        {
            if (!(ActiveHost == Guid.Empty))
            {
                formUtility.updateHostVersion(ParentForm, Globals.Hosts[ActiveHost], false);
            }
        }

        private void _mnuHostStateArchiveDelete_Executed(object sender, EventArgs e)
        {
            StateDelete();
        }

        private void _mnuHostStateArchiveEdit_Executed(object sender, EventArgs e)
        {
            StateEdit();
        }

        private void _mnuHostStateArchiveSelect_Executed(object sender, EventArgs e)
        {
            StateSelect();
        }

        /// <summary>
        /// Runs every 1000 ms while enabled. It acts only when the extension context changes,
        /// casting its object to a single object reference and matching it to a host by HostSystem
        /// id. A match becomes the active host and the panel refreshes. With no match, the panel is
        /// emptied and the state and power links are disabled.
        /// </summary>
        private void _tmrRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_associatedExtension != null && _associatedExtension.Context != null && _associatedExtension.Context.Object != null)
                {
                    if (_oldContext != _associatedExtension.Context)
                    {
                        ManagedObjectReference mor = null;
                        // The new context is stored before matching, so a context that does not
                        // match is not processed again on later ticks.
                        _oldContext = _associatedExtension.Context;
                        object o = _oldContext.Object;
                        mor = (ManagedObjectReference)o;
                        for (int i = 0; i < Globals.Hosts.Count; i++)
                        {
                            if (Globals.Hosts[i].HostSystem != null && Globals.Hosts[i].HostSystem.Id == mor.Id)
                            {
                                ActiveHost = Globals.Hosts[i].GUID;
                                RefreshPanel(true);
                                return;
                            }

                        }
                        ActiveHost = Guid.Empty;
                        _tlHostInfo.resetPanel();
                        _gridArchive.Rows.Clear();
                        _linklabelSaveHostState.Enabled = false;
                        _linklabelRestoreHostState.Enabled = false;
                        _linklabelResetHostState.Enabled = false;
                        _linklabelEdit.Enabled = false;
                        _linklabelPowerOFF.Enabled = false;
                        _linklabelPowerON.Enabled = false;
                        _linklabelPowerReboot.Enabled = false;
                        // With ActiveHost empty, Host is null, so this refresh takes the convert
                        // view branch.
                        RefreshPanel(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void _lnkConvertTOESXi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Without a plugin the import wizard is tied to the main view passed at construction;
            // otherwise it uses the plugin's property view.
            if (ParentPlugin == null)
                formUtility.importESXFormWizard(mainParent);
            else
                formUtility.importESXFormWizard(ParentPlugin.myPropViewPXE);

        }
        #endregion

        #region Privates

        /// <summary>
        /// The loading list only exists when the three-argument constructor ran, so this does
        /// nothing after the parameterless one.
        /// </summary>
        private void showLoadingText(bool visible)
        {
            if (mLoadingList != null)
            {
                mLoadingList.Loading = visible;
                mLoadingList.Visible = visible;
            }
        }
        #endregion
        #endregion


    }

}
