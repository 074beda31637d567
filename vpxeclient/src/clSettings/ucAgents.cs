/*
 * Shows the PXE agents held in Globals.pxeAgents in a grid and the selected agent's settings and
 * runtime data in the panel below it. DesigneGrid rebuilds the rows, skipping downloader agents,
 * and stores each agent's index in Globals.pxeAgents as the Tag of its Name cell; SelectedRow
 * reads that Tag, and ActiveAgent turns it into an Agent. Selection changes fill the detail labels
 * from that agent, and the context menu sends enable, disable, re-init or remove directives
 * through Globals.PXEManager. After any menu command the constructor's handler reloads the agent
 * list and redraws the grid. LastSelected carries the chosen agent index across rebuilds so the
 * same agent is selected again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using vimPXE;
using vpxeclient.Agents;
using VMware.CustomControls.GridViewEx.ContextMenu;
using VMware.CustomControls.GridViewEx.Columns;
using VpxClientCommon.Util;
using vpxeclient.Controls.GridView;


namespace vpxeclient.clSettings
{
    public partial class ucAgents : UserControl
    {

        /// <summary>
        /// Only set by Initialize and the constructor; callers can read it to see whether
        /// Initialize has run.
        /// </summary>
        public bool mInitialized;
        /// <summary>
        /// Agent index (a row Tag), not a grid row index; -1 until a row has been selected.
        /// </summary>
        private int LastSelected=-1;
        
        public ucAgents()
        {
            InitializeComponent();
            mInitialized = false;
            // Overrides the designer's splitter distance of 148, so the grid pane starts 100
            // pixels tall.
            _splitAgent.SplitterDistance = 100;

            // The lambda below is subscribed after InitializeComponent has attached the
            // per-command handlers, so it reloads the list and redraws once the command has acted;
            // it is also attached to the separator entry.
            this._gridAgents.ContextMenuManager.MenuInitializing += 
                new MenuInitializingEventHandler(this._gridAgents_MenuInitializing);
            // after each command the list is read again from the manager and redrawn
            foreach (MenuCommand c in System.Linq.Enumerable.Concat(this._gridAgents.ContextMenuManager.SelectionCommands, this._gridAgents.ContextMenuManager.DefaultCommands))
                c.Executed += (s, e) => { Globals.pxeAgents.load(); redraw(); };
        }

        /// <summary>
        /// Backed by a label, so the getter parses display text: the designer's "..." fails
        /// conversion and reads as 0 until a value is set.
        /// </summary>
        public int DDHostPort
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(this._txtDDPort.Text);
                }
                catch 
                {
                    return 0;
                }

            }
            set
            {
                try
                {
                    this._txtDDPort.Text = value.ToString();
                }
                catch 
                {

                }
            }
        }

        /// <summary>
        /// Same parsing as DDHostPort, but unparsable text falls back to 80 instead of 0.
        /// </summary>
        public int HTTPPort
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_txtHTTPPort.Text);
                }
                catch
                {
                    return 80;
                }
            }
            set 
            { 
                _txtHTTPPort.Text = value.ToString(); 
            }
        }

        public string Note
        {
            get
            {
                return _txtNote.Text;
            }
            set
            {
                _txtNote.Text = value;
            }
        }

        public int PBHostPort
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(this._txtPBPort.Text);
                }
                catch
                {
                    return 0;
                }

            }
            set
            {
                try
                {
                    this._txtPBPort.Text = value.ToString();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// With a row selected, refreshes LastSelected from that row's Name-cell Tag; with none
        /// selected, returns the previous value, which may be -1. Any failure is logged and gives
        /// -1.
        /// </summary>
        public int SelectedRow
        {
            get 
            {
                try
                {
                    if( this._gridAgents.SelectedRows.Count >0 && this._gridAgents.SelectedRows[0].Index>=0)
                        LastSelected = Convert.ToInt32(this._gridAgents.Rows[this._gridAgents.SelectedRows[0].Index].Cells["_colName"].Tag);             

                    return LastSelected;
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                    return -1 ;
                }
            }
        }
        
        /// <summary>
        /// Returns the selected agent unless it is a downloader agent; then, or when the lookup
        /// throws (for example SelectedRow is -1), the agent of the first grid row is used, and
        /// null only when the grid has no rows.
        /// </summary>
        public Agent ActiveAgent()
        {
            try
            {
                // SelectedRow is already the agent's index in Globals.pxeAgents (the row's Tag)
                if (!Globals.pxeAgents[SelectedRow].DownloaderAgent)
                    return Globals.pxeAgents[SelectedRow];

                if (this._gridAgents.Rows.Count > 0)
                    return Globals.pxeAgents[(int)this._gridAgents.Rows[0].Cells["_colName"].Tag];
                else
                    return null;
            }
            catch (Exception e)
            {
                if (this._gridAgents.Rows.Count > 0)
                    return Globals.pxeAgents[(int)this._gridAgents.Rows[0].Cells["_colName"].Tag];
                else
                {
                    Globals.LogDebugException(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid without redraw's visibility check.
        /// </summary>
        public void ForceRedrawDirect()
        {
            DesigneGrid();
        }

        /// <summary>
        /// A second call only logs a warning; the menu handler is attached once per successful
        /// call, on top of the one the constructor attaches.
        /// </summary>
        public void Initialize()
        {
            if (mInitialized)
            {
                Globals.log.Warn("ctlAgent already Initialized");
                return;
            }

            this._gridAgents.ContextMenuManager.MenuInitializing +=
                new MenuInitializingEventHandler(this._gridAgents_MenuInitializing);

            mInitialized = true;
        }

        /// <summary>
        /// Skips the rebuild while this control or its parent is hidden; ucAgents_VisibleChanged
        /// calls it again when the control is shown.
        /// </summary>
        public void redraw()
        {
            if ((this.Parent.Visible) && (this.Visible))
                DesigneGrid();
        }

        private void AgentDisable()
        {
            try
            {
                // ActiveAgent is resolved at call time, so the directive goes to whichever agent
                // the selection maps to now; a null agent throws here and is only logged.
                Globals.PXEManager.sendAgentCommand(ActiveAgent().GUID, pxeAgentDirective.Disable);
                DesigneGrid();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        private void AgentEdit()
        {
            formUtility.agentEdit(this.ParentForm, ActiveAgent());
        }

        private void AgentEnable()
        {
            try
            {
                Globals.PXEManager.sendAgentCommand(ActiveAgent().GUID, pxeAgentDirective.Enable);
                DesigneGrid();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        private void AgentRefresh()
        {
            try
            {
               // The directive is sent only after the user answers Yes; ActiveAgent is called
               // again for the send, not reused from the prompt.
               if (Dialogs.ShowYesNoQs(String.Format("Are you sure to Re-Init the agent {0} ?\nAll files will be dowloaded again.", ActiveAgent().hostname),
                   "Re-Init Agent")
                   == DialogResult.Yes)
               {
                    Globals.PXEManager.sendAgentCommand(ActiveAgent().GUID, pxeAgentDirective.Refresh);
                    DesigneGrid();
               }
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        private void AgentRemove()
        {
            try
            {
                /* Remove only if no hosts are depending*/
                foreach (ESXHost h in Globals.Hosts)
                {
                    if (h.pxeGUID == ActiveAgent().GUID)
                    {
                        Dialogs.ShowError(String.Format("Host {0} depend from agent {1}", 
                            h.fullyQualifiedDomainName, ActiveAgent().hostname), 
                            "Cannot remove agent");

                        Globals.log.ErrorFormat("Cannot remove agent, Host {0} depend from agent {1}", 
                                h.fullyQualifiedDomainName, 
                                ActiveAgent().hostname);
                        
                        return;

                    }
                }

                // Only reached when no host refers to the agent; removal still needs a Yes answer.
                if (Dialogs.ShowYesNoQs(String.Format("Are you sure delete agent {0} ? ", ActiveAgent().hostname), 
                    "Remove Agent") ==
                    DialogResult.Yes)
                {
                    Globals.PXEManager.agentRemove(ActiveAgent().GUID);
                    DesigneGrid();
                }
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        private void ctlAgents_Load(object sender, EventArgs e)
        {
        }

        private void DesigneGrid()
        {
            try
            {
                // Copied before the rows are cleared, so the agent that was selected can be found
                // again after the rebuild.
                int lastSelectedRow=LastSelected;
                this._gridAgents.Rows.Clear();

                // With no list or an empty list the grid is left empty and nothing is reselected.
                if (Globals.pxeAgents == null)
                    return ;
                if (Globals.pxeAgents.Count == 0)
                    return ;
            
                for (int idz = 0; idz < Globals.pxeAgents.Count; idz++)
                {
                    // skip Downloader agent.
                    if (!Globals.pxeAgents[idz].DownloaderAgent)
                    {
                        int row_id = this._gridAgents.Rows.Add();

                        this._gridAgents.Rows[row_id].Cells["_colName"].Value = Globals.pxeAgents[idz].hostname;
                        // The Tag is the agent's index in Globals.pxeAgents, not the row number;
                        // with agents [downloader, B, C], row 0 is B with Tag 1 and row 1 is C
                        // with Tag 2.
                        this._gridAgents.Rows[row_id].Cells["_colName"].Tag = idz;
                        this._gridAgents.Rows[row_id].Cells["_colIP"].Value = Globals.pxeAgents[idz].networkConfig.ipAddress;
                        this._gridAgents.Rows[row_id].Cells["_colGUID"].Value = Globals.pxeAgents[idz].GUID;
                        this._gridAgents.Rows[row_id].Cells["_colMode"].Value = Globals.pxeAgents[idz].Settings.GPXEvsPXE ? "GPXE" : "PXE";

                        // Statuses other than the three below leave the State cell with no text
                        // and no image.
                        switch (Globals.pxeAgents[idz].Status)
                        {
                            case pxeAgentStatus.OnLine:
                                this._gridAgents.Rows[row_id].Cells["_colState"].Value = "On Line";
                                (this._gridAgents.Rows[row_id].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusGreen;
                                break;
                            case pxeAgentStatus.OffLine:
                                this._gridAgents.Rows[row_id].Cells["_colState"].Value = "Off Line";
                                (this._gridAgents.Rows[row_id].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusRed;
                                break;
                            case pxeAgentStatus.Changing:
                                this._gridAgents.Rows[row_id].Cells["_colState"].Value = "Changing State";
                                (this._gridAgents.Rows[row_id].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusYellow;
                                break;
                        }

                        if (Globals.pxeAgents[idz].Enabled)
                        {
                            (this._gridAgents.Rows[row_id].Cells["_colEnable"] as GridViewExImageCell).Image = Properties.Resources.statusGreen;
                            this._gridAgents.Rows[row_id].Cells["_colEnable"].Value = "Enabled";
                        }
                        else
                        {
                            (this._gridAgents.Rows[row_id].Cells["_colEnable"] as GridViewExImageCell).Image = Properties.Resources.statusRed;
                            // Disabled agents show a red image and the text "Disable".
                            this._gridAgents.Rows[row_id].Cells["_colEnable"].Value = "Disable";	
                        }
                    }
                }

                // The row whose Tag is the remembered agent index is selected again.
                foreach (DataGridViewRow row in this._gridAgents.Rows)
                    if ((int)row.Cells["_colName"].Tag == lastSelectedRow)
                    {
                        // Tags are distinct agent indices, so at most one row matches; if none
                        // does, for example after the agent was removed, the grid keeps whatever
                        // selection it had.
                        this._gridAgents.ClearSelection();
                        row.Selected = true;
                    }

            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        private void ucAgents_VisibleChanged(object sender, EventArgs e)
        {
            redraw();
        }

        private void _gridAgents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        #region menus
        /// <summary>
        /// Runs before the context menu opens: Disable only for enabled agents, Enable only for
        /// disabled ones, Re-Initialize only while the agent is operative, Remove only while it is
        /// off line.
        /// </summary>
        private void _gridAgents_MenuInitializing(object sender, MenuInitializingEventArgs e)
        {
            try
            {
                Agent agent = this.ActiveAgent();
                this._mnuDisable.Enabled = agent.Enabled;
                this._mnuEnable.Enabled = !agent.Enabled;
                this._mnuEdit.Enabled = true;
                this._mnuReInit.Enabled = agent.Operative;
                this._mnuRemove.Enabled = agent.Status == pxeAgentStatus.OffLine;
            }
            catch
            {
                // When no agent can be resolved, Enable, Disable and Remove are turned off; Edit
                // and Re-Initialize keep their earlier state.
                this._mnuDisable.Enabled = false;
                this._mnuEnable.Enabled = false;
                this._mnuRemove.Enabled = false;
            }
        }

        #endregion


        /// <summary>
        /// Fills every detail label from ActiveAgent; if any step throws, for example a null agent,
        /// the remaining labels keep their previous text.
        /// </summary>
        private void _gridAgents_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                Agent agent = this.ActiveAgent();
                pxeAgentSettings stats = agent.Settings;

                this._lblPXEMode.Text = stats.GPXEvsPXE ? "GPXE Mode " : "PXE Mode";

                this._lblHostname.Text = agent.hostname;
                this._lblIpAddress.Text = agent.networkConfig.ipAddress;
                // The agent's network config is cast to pxeHostNetworkConfigTemplate to read its
                // gateway and mask.
                this._lblIpGateway.Text = ((pxeHostNetworkConfigTemplate)agent.networkConfig).defaultGateway;
                this._lblIpMask.Text = ((pxeHostNetworkConfigTemplate)agent.networkConfig).subnetMask;

                this.HTTPPort = stats.HTTPPort;
                // A lease time of 0 is shown as "Persistent Lease"; any other value is shown as
                // the number itself.
                this._txtLeaseTime.Text = (stats.LeaseTime == 0) ? "Persistent Lease" : stats.LeaseTime.ToString();
                this.PBHostPort = stats.PBHostPort;
                this.DDHostPort = stats.DDHostPort;
                this.Note = stats.Note;

                // Last beat and logon times are shown only for operative agents; otherwise both
                // read "None".
                if (agent.Operative)
                {
                    this._lblLastBeat.Text = agent.LastBeat.ToString();
                    this._lblLogon.Text = agent.logonTime.ToString();
                }
                else
                {
                    this._lblLastBeat.Text = "None";
                    this._lblLogon.Text = "None";
                }

                this._lblOS.Text = agent.OS.ToString();
                this._lblBuild.Text = agent.build.ToString();
                this._lblPrimaryNTP.Text = agent.hostTemplate.ntpConfig.server0;
                this._lblSecondaryNTP.Text = agent.hostTemplate.ntpConfig.server1;
                this._lblSyslog.Text = agent.hostTemplate.syslogConfig;
                this._lblSwapFile.Text = agent.hostTemplate.SwapEnable ? "Yes" : "No";
                this._lblOperative.Text = agent.Operative ? "Yes" : "No";
                this._lblStatus.Text = agent.Status.ToString();

                // Static is the inverse of the template's dhcp flag: "No" when DHCP is on.
                this._lblStatic.Text = agent.hostTemplate.networkConfig.dhcp ? "No" : "Yes";
                this._lblNetmask.Text = agent.hostTemplate.networkConfig.subnetMask;
                this._lblPreferredDNS.Text = agent.hostTemplate.networkConfig.server0;
                this._lblAltenateDNS.Text = agent.hostTemplate.networkConfig.server1;
                this._lblDefaultGateway.Text = agent.hostTemplate.networkConfig.defaultGateway;

                // Shows the inverse of PXEDisabledOnBootNoneHost: "Yes" when that flag is false.
                this._txtReleaseIPDisabledHost.Text = agent.Settings.PXEDisabledOnBootNoneHost ? "No" : "Yes";
                this._mnuEdit.Enabled = true;
                
            }
            catch
            {
            }
            
        }

        private void _mnuDisable_Executed(object sender, EventArgs e)
        {
            AgentDisable();
        }

        private void _mnuEdit_Executed(object sender, EventArgs e)
        {
            AgentEdit();
        }

        private void _mnuEnable_Executed(object sender, EventArgs e)
        {
            AgentEnable();
        }
        private void _mnuReInit_Executed(object sender, EventArgs e)
        {
            AgentRefresh();
        }

        private void _mnuRemove_Executed(object sender, EventArgs e)
        {
            AgentRemove();
        }

    }
}
