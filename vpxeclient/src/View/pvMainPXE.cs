/*
 * Builds a tabbed home view in code and keeps it in step with a remote manager. Init, on the UI
 * thread, captures the SynchronizationContext and disables the tabs. Initialize, on a worker, logs
 * on, loads each Globals list and starts clientUpdates, which waits on the manager's update task
 * and posts reloads back through post. redraw fills only the page CurrentView names, and both tab
 * changes and updates lead to it; mInitialized gates redraw and ends the update loop. Host, build
 * and API-client commands run a wizard or dialog, change a Globals list or the manager, then
 * redraw.
 */
namespace vpxeclient.View
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using vimPXE;
    using vpxeclient.Builds;
    using vpxeclient.clSettings;
    using vpxeclient.Wizard.AddBuildWizard;
    using vpxeclient.Wizard.AddIPClientWizard;
    using vpxeclient.Wizard.CloneHost;
    using vpxeclient.Wizard.HostWizard;
    using vpxeclient.Wizard.ImportHostsWizard;
    using VpxClientCommon.Util;

    /// <summary>
    /// Home view of the plug-in: one page per ViewEnum value. Hosts (stateless and stateful) with
    /// the selected host's details, the repository (builds, VMware Tools, ESXi updates), the
    /// agents, and the settings (blades, vCloud Director, log, API clients).
    /// </summary>
    public class pvMainPXE : UserControl
    {
        /// <summary>
        /// Used for AssignServiceInfo after logon, for Initialize when the view is shown, and for
        /// the host details panel that update events refresh.
        /// </summary>
        private vimPXEPlugin ParentPlugin;
        /// <summary>
        /// Set only after every list has loaded, and cleared by Init and Close; while it is false,
        /// redraw does nothing and the update loop stops at its next check.
        /// </summary>
        private bool mInitialized;
        /// <summary>
        /// Captured in Init; if it is still null, post runs the delegate on the calling thread
        /// instead of queueing it.
        /// </summary>
        private SynchronizationContext uiContext;
        private TabControl _tabMain;
        private TabControl _tabRepository;
        private TabControl _tabAgents;
        private TabControl _tabSettings;
        private Label _lblStatus;
        private HostPage _pageStateless;
        private HostPage _pageStateful;
        private ListView _lvBuildsStateless;
        private ListView _lvBuildsStateful;
        private cltvmTools _cltvmTools;
        private cltUpdatesESXi _cltUpdatesESXi;
        private ucAgents _ucAgents;
        private ucDownloader _ucDownloader;
        private ucSetBlades _ucSetBlades;
        private ucSetVCD _ucSetVCD;
        private ucSetLog _ucSetLog;
        private ListView _lvApiClients;

        /// <summary>
        /// The order must match the order in which InitializeComponent adds pages to _tabMain,
        /// because CurrentView turns a tab index into a view through this array.
        /// </summary>
        private static readonly ViewEnum[] mainViews = { ViewEnum.Stateless, ViewEnum.Stateful, ViewEnum.Repository, ViewEnum.Agents, ViewEnum.Settings };

        public pvMainPXE(vimPXEPlugin lplugin)
        {
            ParentPlugin = lplugin;
            InitializeComponent();
        }

        public bool ISInitialized
        {
            get { return mInitialized; }
        }

        /// <summary>
        /// The page shown: a main page, or a repository page.
        /// </summary>
        public ViewEnum CurrentView
        {
            get
            {
                // Math.Max turns a SelectedIndex of -1, when no tab is selected, into the first
                // page.
                ViewEnum v = mainViews[Math.Max(0, _tabMain.SelectedIndex)];
                // A repository page is reported as an offset from RepositoryStateless. This relies
                // on the four repository values following each other in the same order as the
                // repository tabs; for example, the VMware Tools tab at index 2 gives
                // RepositoryStateless + 2.
                return v == ViewEnum.Repository ? ViewEnum.RepositoryStateless + Math.Max(0, _tabRepository.SelectedIndex) : v;
            }
            set
            {
                // Only values after Repository and up to RepositoryUpdate count as repository
                // pages. Changing a SelectedIndex raises SelectedIndexChanged, which saves
                // lastView and redraws.
                if (value > ViewEnum.Repository && value <= ViewEnum.RepositoryUpdate)
                {
                    _tabMain.SelectedIndex = Array.IndexOf(mainViews, ViewEnum.Repository);
                    _tabRepository.SelectedIndex = value - ViewEnum.RepositoryStateless;
                }
                else
                    _tabMain.SelectedIndex = Math.Max(0, Array.IndexOf(mainViews, value));
            }
        }

        /// <summary>
        /// Runs on the UI thread before the connection to the manager: the view waits for it.
        /// </summary>
        public void Init()
        {
            // This must run on the UI thread, because post later uses this context to get back
            // onto it.
            uiContext = SynchronizationContext.Current;
            mInitialized = false;
            // The tabs stay disabled until Initialize posts success; if the connection fails, they
            // stay disabled.
            _tabMain.Enabled = false;
            _lblStatus.Text = String.Format("Connecting to {0} ...", Settings.PXEManager);
        }

        /// <summary>
        /// Runs on a worker thread once the manager answers: logs on with the vCenter session, reads
        /// the settings and loads every list, then redraws the page shown.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // A refused logon is turned into an exception, so the catch below logs it, shows
                // it in the status label and rethrows it.
                if (!Globals.PXEManager.logon(Globals.userSession))
                    throw new Exception(String.Format("User {0} refused by {1}", Globals.userSession.userName, Globals.PXEManager.Url));
                // Connected has to be set before the update thread starts, because its loop checks
                // this status. The settings are read before loadAll.
                Globals.ConnectionStatus = connectStatus.Connected;
                Settings.GlobalSettings = Globals.PXEManager.getSettings();
                ParentPlugin.AssignServiceInfo();
                loadAll();
                // Set before post and before the update thread starts: redraw would otherwise do
                // nothing, and the loop would end at once.
                mInitialized = true;
                post(delegate
                {
                    _tabMain.Enabled = true;
                    _lblStatus.Text = String.Format("Connected to {0} as {1}", Globals.PXEManager.Url, Globals.userSession.userName);
                    redraw();
                });
                // A background thread, so the update loop does not keep the process alive.
                new Thread(clientUpdates) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                post(delegate { _lblStatus.Text = "Connection failed: " + ex.Message; });
                // The status message is queued first; the rethrow then lets the caller see the
                // failure too.
                throw;
            }
        }

        /// <summary>
        /// Called when the view is shown: opens the last page and starts the plug-in.
        /// </summary>
        public void OnActivate()
        {
            // Changing the selected tab here raises SelectedIndexChanged, which writes lastView
            // back and calls redraw; redraw does nothing until Initialize has finished.
            CurrentView = Settings.lastView;
            ParentPlugin.Initialize();
        }

        public void Close()
        {
            // The flag is cleared first, so the update loop ends after its current wait and later
            // redraws do nothing.
            mInitialized = false;
            _cltvmTools.Close();
            _cltUpdatesESXi.Close();
            _pageStateless.Clear();
            _pageStateful.Clear();
            _lvBuildsStateless.Items.Clear();
            _lvBuildsStateful.Items.Clear();
            _lvApiClients.Items.Clear();
        }

        private void loadAll()
        {
            // hostStatus and hostState are left out because load sends them to the same Hosts.load
            // as host.
            foreach (pxeUpdateObject list in new[] { pxeUpdateObject.host, pxeUpdateObject.agent, pxeUpdateObject.build, pxeUpdateObject.ESXiUpdate, pxeUpdateObject.blades, pxeUpdateObject.vcd, pxeUpdateObject.vmWareTool })
                load(list);
        }

        /// <summary>
        /// Loads again the list that an update of the manager names.
        /// </summary>
        private void load(pxeUpdateObject list)
        {
            // Values with no case here, such as other, are ignored.
            switch (list)
            {
                case pxeUpdateObject.host:
                case pxeUpdateObject.hostStatus:
                case pxeUpdateObject.hostState: Globals.Hosts.load(); break;
                case pxeUpdateObject.agent: Globals.pxeAgents.load(); break;
                case pxeUpdateObject.build: Globals.Build.load(); break;
                case pxeUpdateObject.ESXiUpdate: Globals.updatesESXi.load(); break;
                case pxeUpdateObject.blades: Globals.Blades.load(); break;
                case pxeUpdateObject.vcd: Globals.VMCloudDirectors.load(); break;
                case pxeUpdateObject.vmWareTool:
                    // The tools list is rebuilt from scratch; if the manager returns null, it
                    // stays empty.
                    Globals.vmTools.Clear();
                    pxeVMwareTool[] tools = Globals.PXEManager.getvmTools();
                    if (tools != null)
                        foreach (pxeVMwareTool tool in tools)
                            Globals.vmTools.Add(tool);
                    break;
            }
        }

        /// <summary>
        /// Runs on a worker thread while connected: the manager keeps a client only while it asks
        /// for its updates. The lists the updates name are loaded again and the page shown redrawn.
        /// </summary>
        private void clientUpdates()
        {
            // Each pass waits in waitTask for the manager's answer, so the conditions are checked
            // again only between waits.
            while (mInitialized && Globals.ConnectionStatus == connectStatus.Connected)
            {
                try
                {
                    pxeUpdate[] updates = (pxeUpdate[])formUtility.waitTask(Globals.PXEManager, Globals.PXEManager.getClientUpdate_task());
                    if (updates == null)
                        throw new Exception("No client updates from " + Globals.PXEManager.Url);
                    // Duplicate updates are merged. For example, host, build, host, other gives
                    // the lists host and build, and each is loaded once.
                    List<pxeUpdateObject> lists = new List<pxeUpdateObject>();
                    foreach (pxeUpdate u in updates)
                        if (u.obj != pxeUpdateObject.other && !lists.Contains(u.obj))
                            lists.Add(u.obj);
                    if (lists.Count > 0)
                        post(delegate
                        {
                            // A failed load is logged, and redraw still runs with whatever did
                            // load.
                            try
                            {
                                foreach (pxeUpdateObject list in lists)
                                    load(list);
                            }
                            catch (Exception ex)
                            {
                                Globals.LogException(ex);
                            }
                            redraw();
                            // the host tab follows the hosts too; it returns by itself while hidden
                            if (ParentPlugin.hostPanelDetails != null && lists.Exists(l => l == pxeUpdateObject.host || l == pxeUpdateObject.hostStatus || l == pxeUpdateObject.hostState))
                                ParentPlugin.hostPanelDetails.RefreshPanel(true);
                        });
                }
                catch (Exception ex)
                {
                    // After a failed or empty wait the loop pauses 3 s before asking again, so an
                    // unreachable manager is not polled in a tight loop.
                    Globals.LogException(ex);
                    Thread.Sleep(3000);
                }
            }
        }

        private void post(SetNoArgsDelegate d)
        {
            // Post queues the delegate and returns; the calling thread does not wait for it to
            // run.
            if (uiContext != null)
                uiContext.Post(x => d(), null);
            else
                d();
        }

        /// <summary>
        /// Fills the page shown from the loaded lists.
        /// </summary>
        private void redraw()
        {
            // Before Initialize has finished, and after Close, tab changes draw nothing.
            if (!mInitialized)
                return;
            try
            {
                switch (CurrentView)
                {
                    case ViewEnum.Stateless: _pageStateless.Draw(); break;
                    case ViewEnum.Stateful: _pageStateful.Draw(); break;
                    case ViewEnum.RepositoryStateless: drawBuilds(_lvBuildsStateless, true); break;
                    case ViewEnum.RepositoryStateful: drawBuilds(_lvBuildsStateful, false); break;
                    case ViewEnum.RepositoryVMTools: _cltvmTools.RefreshRepositoryGrid(); break;
                    case ViewEnum.RepositoryUpdate: _cltUpdatesESXi.RefreshRepositoryGrid(); break;
                    case ViewEnum.Agents:
                        // Index 0 is the PXE Agents tab and any other index is Download Agents,
                        // following the order in InitializeComponent.
                        if (_tabAgents.SelectedIndex == 0) _ucAgents.redraw(); else _ucDownloader.redraw();
                        break;
                    case ViewEnum.Settings:
                        // These indices follow the order of the settings pages: blades, vCloud
                        // Director, log, API clients.
                        switch (_tabSettings.SelectedIndex)
                        {
                            case 0: _ucSetBlades.redraw(); break;
                            case 1: _ucSetVCD.redraw(true); break;
                            case 2: _ucSetLog.Initialize(); break;
                            case 3: drawApiClients(); break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void _tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All four tab controls share this handler, so changing a sub-tab saves the combined
            // view as well.
            Settings.lastView = CurrentView;
            redraw();
        }

        #region Repository

        private void drawBuilds(ListView lv, bool stateless)
        {
            lv.Items.Clear();
            foreach (clBuild b in Globals.Build)
            {
                // One build list feeds both repository pages, split by the stateless flag.
                if (b.stateless != stateless)
                    continue;
                ListViewItem item = new ListViewItem(new string[] { b.name, b.build.ToString(), String.Format("{0}.{1}", b.MajorVersion, b.MinorVersion), b.enabled.ToString(), b.note });
                // The row keeps the build's GUID, and changeBuild and removeBuild look the build
                // up in Globals.Build by it.
                item.Tag = b.GUID;
                lv.Items.Add(item);
            }
        }

        /// <summary>
        /// Adds the build the wizard read, then uploads its files from the extracted folder in the
        /// background.
        /// </summary>
        private void addBuild(bool stateless)
        {
            // Globals.uploadRunning allows one upload at a time.
            if (Globals.uploadRunning)
            {
                Dialogs.ShowWarning("Only one upload for time is upported", "Multiple upload");
                return;
            }
            using (FormAddBuildWizard wizard = new FormAddBuildWizard(stateless))
            {
                wizard.Run(ParentForm);
                clBuild build = wizard.Build;
                if (wizard.DialogResult != DialogResult.OK || build == null)
                    return;
                // the check page reads a stateless build's files from the bank folder
                string dir = stateless ? System.IO.Path.Combine(wizard.vmwDirectory, "bank") : wizard.vmwDirectory;
                try
                {
                    // The build is added before any upload starts; if Add throws, nothing is
                    // uploaded and the flag is left unchanged.
                    Globals.Build.Add(build);
                }
                catch (Exception ex)
                {
                    Dialogs.ShowException(ex);
                    return;
                }
                redraw();
                // The flag is set here on the UI thread before the work item is queued, and
                // cleared by the worker once upload returns, whether it succeeded or failed.
                Globals.uploadRunning = true;
                _lblStatus.Text = String.Format("Uploading build {0} ...", build.name);
                ThreadPool.QueueUserWorkItem(x =>
                {
                    // The upload and the refresh run on a thread-pool thread; only the posted
                    // delegate touches the controls.
                    bool ok = build.upload(dir);
                    Globals.uploadRunning = false;
                    Globals.Build.Refresh();
                    post(delegate
                    {
                        _lblStatus.Text = String.Format("Build {0} upload {1}", build.name, ok ? "done" : "failed");
                        if (!ok)
                            Dialogs.ShowError(String.Format("Build {0} upload failed", build.name));
                        redraw();
                    });
                });
            }
        }

        /// <summary>
        /// Edits the selected build's note, or turns it on or off, and sends it to the manager.
        /// </summary>
        private void changeBuild(ListView lv, bool toggle)
        {
            if (lv.SelectedItems.Count == 0)
                return;
            // The row Tag is cast back to the Guid that drawBuilds stored.
            clBuild b = Globals.Build[(Guid)lv.SelectedItems[0].Tag];
            if (toggle)
                b.enabled = !b.enabled;
            else
                using (FormChangeBuildNote f = new FormChangeBuildNote(b))
                    if (f.ShowDialog(ParentForm) != DialogResult.OK)
                        return;
            // The toggle and an OK from the note dialog both reach this send; a cancelled dialog
            // returns first and leaves the manager untouched.
            Globals.Build.Update(Globals.Build.IndexOf(b.GUID));
            redraw();
        }

        private void removeBuild(ListView lv)
        {
            if (lv.SelectedItems.Count == 0)
                return;
            Guid g = (Guid)lv.SelectedItems[0].Tag;
            if (Dialogs.ShowYesNoQs(String.Format("Are you sure delete Build {0} ?", Globals.Build[g].name), "Remove Build") == DialogResult.Yes)
            {
                Globals.Build.Remove(g);
                redraw();
            }
        }

        #endregion

        #region API clients

        private void drawApiClients()
        {
            _lvApiClients.Items.Clear();
            // API clients are read from the manager on every draw and kept in no Globals list, so
            // each redraw of this settings page makes a call.
            pxeApiClient[] clients = Globals.PXEManager.getApiClients();
            if (clients == null)
                return;
            foreach (pxeApiClient c in clients)
            {
                ListViewItem item = new ListViewItem(new string[] { c.name, c.ipAddress, c.Guid.ToString(), c.enabled.ToString() });
                // The whole client object is kept in the row so removeApiClient can read its name
                // and Guid.
                item.Tag = c;
                _lvApiClients.Items.Add(item);
            }
        }

        private void addApiClient()
        {
            using (FormAddAPIClientWizard wizard = new FormAddAPIClientWizard(null))
            {
                wizard.Run(ParentForm);
                if (wizard.DialogResult == DialogResult.OK)
                {
                    Globals.PXEManager.ApiClientsAdd(wizard.apiClient);
                    drawApiClients();
                }
            }
        }

        private void removeApiClient()
        {
            if (_lvApiClients.SelectedItems.Count == 0)
                return;
            pxeApiClient c = (pxeApiClient)_lvApiClients.SelectedItems[0].Tag;
            if (Dialogs.ShowYesNoQs(String.Format("Remove API client {0} ?", c.name), "Remove API Client") == DialogResult.Yes)
            {
                Globals.PXEManager.ApiClientRemove(c.Guid);
                drawApiClients();
            }
        }

        #endregion

        #region Hosts

        /// <summary>
        /// Imports hosts from a CSV file (or exports them) through the import wizard.
        /// </summary>
        private void importHosts()
        {
            FormImportHostsWizzard wizard = new FormImportHostsWizzard();
            wizard.Run(ParentForm);
            // Only an import sends hosts here; when the wizard ends with import false, nothing
            // more happens.
            if (wizard.DialogResult == DialogResult.OK && wizard.import)
            {
                // The task result is cast; a null result goes to the failure branch of
                // showBulkResult.
                pxeHostsBulkAddResult results = (pxeHostsBulkAddResult)formUtility.waitTask(Globals.PXEManager, Globals.PXEManager.hostsAddBulk_task(wizard.lhost, wizard.Password));
                showBulkResult(results);
            }
        }

        private void showBulkResult(pxeHostsBulkAddResult results)
        {
            if (results == null)
            {
                Dialogs.ShowError("Multi add failed to import hosts");
                Globals.log.Error("Multi add failed to import hosts");
                return;
            }
            // For example, total 5, success 4 and failed 1 gives "Total Hosts 5", a new line, then
            // "Success 4 Failed 1 ".
            string text = string.Format("Total Hosts {0}\nSuccess {1} Failed {2} ", results.total, results.success, results.failed);
            Globals.log.Info(text);
            Dialogs.ShowInfo(text);
            // The hosts were added on the manager's side, so the local list is loaded again to
            // show them.
            reloadHosts();
        }

        private void reloadHosts()
        {
            try
            {
                // A failed load is shown, and redraw still runs with the list as it stands.
                Globals.Hosts.load();
            }
            catch (Exception ex)
            {
                Dialogs.ShowException(ex);
            }
            redraw();
        }

        private void addHost(pxeInstallationType type)
        {
            FormHostWizard wizard = new FormHostWizard(this, type);
            wizard.Run(ParentForm);
            // The overload returns false when the add fails, and then no redraw is done.
            if (wizard.DialogResult == DialogResult.OK && addHost(wizard.Host, wizard.Password))
                redraw();
        }

        private bool addHost(ESXHost host, string password)
        {
            // Add reports failure with -1; the password is set only after the host is in the list.
            if (Globals.Hosts.Add(host) == -1)
            {
                Dialogs.ShowError(String.Format("Host {0} not added", host.hostName));
                return false;
            }
            host.setPassword(password);
            return true;
        }

        private void addMultiHosts(pxeInstallationType type)
        {
            FormMultiHostWizard wizard = new FormMultiHostWizard(this, type);
            wizard.Run(ParentForm);
            if (wizard.DialogResult == DialogResult.OK && wizard.Hosts != null)
                showBulkResult((pxeHostsBulkAddResult)formUtility.waitTask(Globals.PXEManager, Globals.PXEManager.hostsAddBulk_task(wizard.Hosts.ToArray(), wizard.Password)));
        }

        /// <summary>
        /// Each kind opens its own wizard, and any other kind opens the full host wizard for this
        /// host.
        /// </summary>
        private void editHost(ESXHost host, TocWizardKind kind)
        {
            VpxClientCommon.WizardFramework.TocWizard wizard;
            switch (kind)
            {
                case TocWizardKind.Agent: wizard = new FormChangeAgentWizard(host, this); break;
                case TocWizardKind.Version: wizard = new FormChangeESXVersionWizard(host, this); break;
                case TocWizardKind.MAC: wizard = new FormChangeMACWizard(host, this); break;
                default: wizard = new FormHostWizard(host, this, false, false); break;
            }
            wizard.Run(ParentForm);
            if (wizard.DialogResult == DialogResult.OK)
            {
                // Update(false) runs only after the wizard ends with OK.
                host.Update(false);
                redraw();
            }
        }

        private void cloneHost(ESXHost host)
        {
            CloneHostWizzard wizard = new CloneHostWizzard(host);
            wizard.Run(ParentForm);
            if (wizard.DialogResult == DialogResult.OK && addHost(wizard.newHost, wizard.Password))
                redraw();
        }

        private void removeHost(ESXHost host)
        {
            if (Dialogs.ShowYesNoQs(String.Format("Are you sure remove host {0} ?", host.hostName), "Remove Host") != DialogResult.Yes)
                return;
            try
            {
                // A failed removal is shown and logged, and redraw still runs.
                Globals.Hosts.Remove(host.GUID);
            }
            catch (Exception ex)
            {
                Dialogs.ShowError(String.Format("Host {0} not removed", host.hostName));
                Globals.LogException(ex);
            }
            redraw();
        }

        /// <summary>
        /// Sets the password the wizard asks for.
        /// </summary>
        private void resetPassword(ESXHost host)
        {
            using (FormResetHostWizzard wizard = new FormResetHostWizzard(host))
            {
                // The password is set only when the wizard ends with OK.
                if (wizard.Run(ParentForm) != DialogResult.OK)
                    return;
                host.setPassword(wizard.Password);
            }
            redraw();
        }

        /// <summary>
        /// Picks the wizard that editHost opens.
        /// </summary>
        private enum TocWizardKind { Host, Agent, Version, MAC }

        /// <summary>
        /// Host list of one installation type, its commands, and the selected host's details.
        /// </summary>
        private class HostPage : TabPage
        {
            private pvMainPXE main;
            private pxeInstallationType type;
            private ListView _lvHosts;
            private panelDetails _details;

            public HostPage(pvMainPXE lmain, string title, pxeInstallationType ltype)
                : base(title)
            {
                main = lmain;
                type = ltype;
                _lvHosts = newList("Host", "Status", "IP Address", "MAC", "Agent", "Build");
                // The details follow the selection; when the selection is cleared, the last
                // details stay shown.
                _lvHosts.SelectedIndexChanged += (s, e) => { if (Host != null) _details.RefreshPanel(Host.GUID); };
                _details = new panelDetails(main.ParentPlugin, main, false);
                _details.Init(main, type);
                _details.Dock = DockStyle.Fill;
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add("Edit", null, (s, e) => run(h => main.editHost(h, TocWizardKind.Host)));
                menu.Items.Add("Clone", null, (s, e) => run(h => main.cloneHost(h)));
                menu.Items.Add("Change Agent", null, (s, e) => run(h => main.editHost(h, TocWizardKind.Agent)));
                menu.Items.Add("Change ESX Version", null, (s, e) => run(h => main.editHost(h, TocWizardKind.Version)));
                menu.Items.Add("Change MAC", null, (s, e) => run(h => main.editHost(h, TocWizardKind.MAC)));
                menu.Items.Add("Remove", null, (s, e) => run(h => main.removeHost(h)));
                menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add("Power On", null, (s, e) => run(h => h.PowerON()));
                menu.Items.Add("Shut Down", null, (s, e) => run(h => h.Shutdown(Settings.Force)));
                menu.Items.Add("Reboot", null, (s, e) => run(h => h.Reboot(Settings.Force)));
                menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add("Save State", null, (s, e) => run(h => formUtility.stateSave(main.ParentForm, h)));
                menu.Items.Add("Restore State", null, (s, e) => run(h => formUtility.stateRestore(main.ParentForm, h)));
                menu.Items.Add("Reset to Factory", null, (s, e) => run(h => formUtility.ResetToFactory(main.ParentForm, h)));
                menu.Items.Add("Join vCenter", null, (s, e) => run(h => formUtility.join2vCenter(main.ParentForm, h)));
                menu.Items.Add("Reset Password", null, (s, e) => run(h => main.resetPassword(h)));
                menu.Items.Add("Reconnect", null, (s, e) => run(h => { if (!h.Reconnect()) Dialogs.ShowError(String.Format("Host {0} not reconnected", h.hostName)); }));
                menu.Items.Add("Boot from Network", null, (s, e) => run(h => h.setBootMode(pxeBootMode.Normal)));
                menu.Items.Add("Boot from Disk", null, (s, e) => run(h => h.setBootMode(pxeBootMode.None)));
                // Scan Patches, Update and Upgrade are added only to the stateful page.
                if (type == pxeInstallationType.stateful)
                {
                    menu.Items.Add("Scan Patches", null, (s, e) => run(h => _details.scanHost(h)));
                    menu.Items.Add("Update", null, (s, e) => run(h => formUtility.updateHostVersion(main.ParentForm, h, false)));
                    menu.Items.Add("Upgrade", null, (s, e) => run(h => formUtility.updateHostVersion(main.ParentForm, h, true)));
                }
                _lvHosts.ContextMenuStrip = menu;
                SplitContainer split = new SplitContainer();
                split.Dock = DockStyle.Fill;
                split.Orientation = Orientation.Horizontal;
                split.Panel1.Controls.Add(_lvHosts);
                split.Panel2.Controls.Add(_details);
                // The bar is added after the filling split, so it docks first and the split fills
                // the space left below it.
                Controls.Add(split);
                Controls.Add(newBar(
                    newButton("Add Host", (s, e) => main.addHost(type)),
                    newButton("Add Multiple Hosts", (s, e) => main.addMultiHosts(type)),
                    newButton("Import/Export", (s, e) => main.importHosts()),
                    newButton("Convert legacy ESX", (s, e) => { formUtility.importESXFormWizard(main); main.redraw(); }),
                    newButton("Refresh", (s, e) => main.reloadHosts())));
            }

            private ESXHost Host
            {
                // The host is looked up by the row's Guid on each read, so callers get the current
                // Globals.Hosts entry; with no selection the result is null.
                get { return _lvHosts.SelectedItems.Count == 0 ? null : Globals.Hosts[(Guid)_lvHosts.SelectedItems[0].Tag]; }
            }

            private void run(Action<ESXHost> action)
            {
                try
                {
                    // With no host selected the action is skipped; an exception is logged and
                    // shown rather than passed on.
                    if (Host != null)
                        action(Host);
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    Dialogs.ShowException(ex);
                }
            }

            public void Clear()
            {
                _lvHosts.Items.Clear();
            }

            public void Draw()
            {
                // The selected host's GUID is saved before the list is cleared and matched again
                // while the rows are rebuilt, so a refresh keeps that host selected even if its
                // row moves. If the host is gone, nothing is selected and the details get
                // Guid.Empty.
                Guid selected = Host == null ? Guid.Empty : Host.GUID;
                _lvHosts.Items.Clear();
                for (int i = 0; i < Globals.Hosts.Count; i++)
                {
                    ESXHost h = Globals.Hosts[i];
                    if (h.installationType != type)
                        continue;
                    // The agent and build cells show names only when the referenced agent or build
                    // exists, and stay empty otherwise.
                    ListViewItem item = new ListViewItem(new string[] { h.hostName, h.HostStatus2String(), h.networkConfig.ipAddress, h.MACvmnic0.ToString(),
                        Globals.pxeAgents.exist(h.pxeGUID) ? h.getAgent().hostname : string.Empty,
                        Globals.Build.Exist(h.buildGUID) ? h.getBuild().name : string.Empty });
                    item.Tag = h.GUID;
                    _lvHosts.Items.Add(item);
                    item.Selected = h.GUID == selected;
                }
                _details.RefreshPanel(selected);
            }
        }

        #endregion

        private static ListView newList(params string[] columns)
        {
            ListView lv = new ListView();
            lv.Dock = DockStyle.Fill;
            lv.View = System.Windows.Forms.View.Details;
            lv.FullRowSelect = true;
            lv.MultiSelect = false;
            // Keeps the selected row highlighted when the list loses focus, so it stays clear
            // which host the details belong to.
            lv.HideSelection = false;
            foreach (string c in columns)
                lv.Columns.Add(c, 130);
            return lv;
        }

        private static ToolStripButton newButton(string text, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text);
            b.Click += click;
            return b;
        }

        private static ToolStrip newBar(params ToolStripItem[] items)
        {
            ToolStrip bar = new ToolStrip();
            bar.Items.AddRange(items);
            bar.GripStyle = ToolStripGripStyle.Hidden;
            return bar;
        }

        private static TabPage newPage(string title, Control content, ToolStrip bar = null)
        {
            TabPage page = new TabPage(title);
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            // The bar is added after the content, so it docks first and the filling content takes
            // the rest.
            if (bar != null)
                page.Controls.Add(bar);
            return page;
        }

        /// <summary>
        /// Builds every page in code. The order in which pages are added sets the tab indices that
        /// mainViews, CurrentView and redraw depend on. All four tab controls share one
        /// SelectedIndexChanged handler, and _tabMain stays disabled until Initialize succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            this._tabMain = new TabControl();
            this._tabRepository = new TabControl();
            this._tabAgents = new TabControl();
            this._tabSettings = new TabControl();
            this._lblStatus = new Label();
            this._pageStateless = new HostPage(this, "Stateless Hosts", pxeInstallationType.stateless);
            this._pageStateful = new HostPage(this, "Stateful Hosts", pxeInstallationType.stateful);
            this._lvBuildsStateless = newList("Name", "Build", "Version", "Enabled", "Note");
            this._lvBuildsStateful = newList("Name", "Build", "Version", "Enabled", "Note");
            this._cltvmTools = new cltvmTools(this);
            this._cltUpdatesESXi = new cltUpdatesESXi(this);
            this._ucAgents = new ucAgents();
            this._ucDownloader = new ucDownloader();
            this._ucSetBlades = new ucSetBlades();
            this._ucSetVCD = new ucSetVCD();
            this._ucSetLog = new ucSetLog();
            this._lvApiClients = newList("Name", "IP Address", "GUID", "Enabled");
            this.SuspendLayout();
            this._tabRepository.TabPages.Add(newPage("Stateless Builds", this._lvBuildsStateless, newBar(
                newButton("Add Build", (s, e) => addBuild(true)), newButton("Edit Note", (s, e) => changeBuild(_lvBuildsStateless, false)),
                newButton("Enable/Disable", (s, e) => changeBuild(_lvBuildsStateless, true)), newButton("Remove", (s, e) => removeBuild(_lvBuildsStateless)))));
            this._tabRepository.TabPages.Add(newPage("Stateful Builds", this._lvBuildsStateful, newBar(
                newButton("Add Build", (s, e) => addBuild(false)), newButton("Edit Note", (s, e) => changeBuild(_lvBuildsStateful, false)),
                newButton("Enable/Disable", (s, e) => changeBuild(_lvBuildsStateful, true)), newButton("Remove", (s, e) => removeBuild(_lvBuildsStateful)))));
            this._tabRepository.TabPages.Add(newPage("VMware Tools", this._cltvmTools));
            this._tabRepository.TabPages.Add(newPage("ESXi Updates", this._cltUpdatesESXi));
            this._tabAgents.TabPages.Add(newPage("PXE Agents", this._ucAgents));
            this._tabAgents.TabPages.Add(newPage("Download Agents", this._ucDownloader));
            this._tabSettings.TabPages.Add(newPage("Blade Enclosures", this._ucSetBlades));
            this._tabSettings.TabPages.Add(newPage("vCloud Director", this._ucSetVCD));
            this._tabSettings.TabPages.Add(newPage("Log", this._ucSetLog));
            this._tabSettings.TabPages.Add(newPage("API Clients", this._lvApiClients, newBar(
                newButton("Add API Client", (s, e) => addApiClient()), newButton("Remove", (s, e) => removeApiClient()))));
            this._tabMain.TabPages.Add(this._pageStateless);
            this._tabMain.TabPages.Add(this._pageStateful);
            this._tabMain.TabPages.Add(newPage("Repository", this._tabRepository));
            this._tabMain.TabPages.Add(newPage("Agents", this._tabAgents));
            this._tabMain.TabPages.Add(newPage("Settings", this._tabSettings));
            this._tabMain.Dock = DockStyle.Fill;
            this._tabMain.Enabled = false;
            foreach (TabControl tab in new TabControl[] { this._tabMain, this._tabRepository, this._tabAgents, this._tabSettings })
                tab.SelectedIndexChanged += new EventHandler(this._tab_SelectedIndexChanged);
            this._lblStatus.Dock = DockStyle.Bottom;
            this._lblStatus.Height = 20;
            this.Controls.Add(this._tabMain);
            this.Controls.Add(this._lblStatus);
            this.Name = "pvMainPXE";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
