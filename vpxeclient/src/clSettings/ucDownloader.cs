/*
 * Lists the downloader agents from Globals.pxeAgents in a read-only grid and shows the selected
 * agent's details in the pane below it. DesigneGrid rebuilds the rows and tags each Name cell with
 * the agent's index in Globals.pxeAgents. SelectedRow and ActiveAgent read that tag back, and the
 * Enable, Disable, Edit and Remove menu commands act on ActiveAgent through Globals.PXEManager or
 * formUtility. LastSelected is the shared state: SelectedRow writes it, and DesigneGrid reads it
 * to select the same agent again after the rows are cleared. Every selection change, including the
 * one DesigneGrid raises at the end, refreshes the detail pane through ActiveAgent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VMware.CustomControls.GridViewEx;
using VMware.CustomControls.GridViewEx.Columns;
using VMware.CustomControls.GridViewEx.ContextMenu;
using VMware.CustomControls.GridViewEx.Painters;

namespace vpxeclient.clSettings
{
    /// <summary>
    /// Settings panel that lists the downloader agents from Globals.pxeAgents in a grid and shows
    /// the selected agent's details in read-only labels and check boxes below it.
    /// </summary>
    public class ucDownloader : UserControl
    {
        private string fakePassword;
        /// <summary>
        /// Set to false by the constructor and to true by Initialize. Initialize uses it to refuse
        /// a second call.
        /// </summary>
        public bool mInitialized;
        /// <summary>
        /// Index into Globals.pxeAgents of the last selected row, not a grid row index. It keeps
        /// its value while no row is selected.
        /// </summary>
        private int LastSelected;

        public ucDownloader()
        {
            InitializeComponent();
            // The first 12 characters of a GUID's default string form are 8 hex digits, a hyphen
            // and 3 more hex digits.
            fakePassword = Guid.NewGuid().ToString().Substring(0, 12);
            mInitialized = false;
            // Set after InitializeComponent, so it replaces the designer's splitter distance of
            // 148.
            _splitAgent.SplitterDistance = 100;
            // This subscription lets the context menu set its Enable, Disable and Remove states
            // from ActiveAgent each time it opens.
            _gridAgents.ContextMenuManager.MenuInitializing += new MenuInitializingEventHandler(_gridAgents_MenuInitializing);
            // after each command the list is read again from the manager and redrawn
            foreach (MenuCommand c in System.Linq.Enumerable.Concat(_gridAgents.ContextMenuManager.SelectionCommands, _gridAgents.ContextMenuManager.DefaultCommands))
                c.Executed += (s, e) => { Globals.pxeAgents.load(); redraw(); };
        }

        /// <summary>
        /// Returns the _colName Tag of the selected row, which is an agent index. With no selection
        /// it returns the cached LastSelected, and it returns -1 only when reading the grid throws.
        /// </summary>
        public int SelectedRow
        {
            get
            {
                try
                {
                    if (_gridAgents.SelectedRows.Count > 0)
                    {
                        if (_gridAgents.SelectedRows[0].Index >= 0)
                        {
                            // The Tag is an int index written by DesigneGrid. Convert.ToInt32
                            // turns a null Tag into 0, so a row without a Tag maps to agent 0.
                            LastSelected = Convert.ToInt32(_gridAgents.Rows[_gridAgents.SelectedRows[0].Index].Cells["_colName"].Tag);
                        }
                    }
                    // LastSelected is an int field and starts at 0. Before any row is selected,
                    // SelectedRow therefore returns 0 and ActiveAgent first tries agent 0.
                    return LastSelected;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Returns the agent for SelectedRow if it is a downloader agent. Otherwise it returns the
        /// agent of the first grid row, or null when the grid is empty.
        /// </summary>
        public vpxeclient.Agents.Agent ActiveAgent()
        {
            try
            {
                // SelectedRow is already the agent's index in Globals.pxeAgents (the row's Tag)
                if (Globals.pxeAgents[SelectedRow].DownloaderAgent)
                {
                    // SelectedRow is read again here, so the grid selection is looked up a second
                    // time.
                    return Globals.pxeAgents[SelectedRow];
                }
                // This is reached when the remembered agent is not a downloader. For example,
                // LastSelected is 0 and agent 0 is not a downloader; the first grid row's agent is
                // returned instead.
                if (_gridAgents.Rows.Count > 0)
                {
                    // The cast unboxes the int that DesigneGrid stored in the Tag.
                    return Globals.pxeAgents[(int)_gridAgents.Rows[0].Cells["_colName"].Tag];
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any lookup failure, such as an index out of range, also falls back to the first
                // row.
                if (_gridAgents.Rows.Count > 0)
                {
                    return Globals.pxeAgents[(int)_gridAgents.Rows[0].Cells["_colName"].Tag];
                }
                // Only logged when there is no row to fall back to.
                Globals.LogDebugException(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike redraw, this rebuilds the grid whether or not the panel is visible.
        /// </summary>
        public void ForceRedrawDirect()
        {
            DesigneGrid();
        }

        /// <summary>
        /// Guarded by mInitialized, so a repeated call logs a warning and adds no further
        /// subscription.
        /// </summary>
        public void Initialize()
        {
            if (mInitialized)
            {
                Globals.log.Warn("ctlAgent already Initialized");
                return;
            }
            _gridAgents.ContextMenuManager.MenuInitializing += new MenuInitializingEventHandler(_gridAgents_MenuInitializing);
            // The flag is set only after the subscription succeeds.
            mInitialized = true;
        }

        /// <summary>
        /// Menu command handlers call this after the agent list is reloaded, and VisibleChanged
        /// calls it when the panel is shown.
        /// </summary>
        public void redraw()
        {
            // A hidden panel is not rebuilt. VisibleChanged calls this again when the panel is
            // shown.
            if (!Parent.Visible || !Visible)
            {
                return;
            }
            DesigneGrid();
        }

        /// <summary>
        /// If ActiveAgent returns null, reading GUID throws. The exception is logged, and no
        /// directive is sent.
        /// </summary>
        private void AgentDisable()
        {
            try
            {
                Globals.PXEManager.sendAgentCommand(ActiveAgent().GUID, vimPXE.pxeAgentDirective.Disable);
                // This rebuild uses the list as it stands. The reload added in the constructor
                // then rebuilds the grid again from fresh data.
                DesigneGrid();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void AgentEdit()
        {
            // This has no try block, so an exception from the edit form or a null agent reaches
            // the menu command's caller.
            formUtility.downloadAgentEdit(this.ParentForm, ActiveAgent());
        }

        private void AgentEnable()
        {
            try
            {
                Globals.PXEManager.sendAgentCommand(ActiveAgent().GUID, vimPXE.pxeAgentDirective.Enable);
                DesigneGrid();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// ActiveAgent is called several times here, and each call looks up the current selection
        /// again.
        /// </summary>
        private void AgentRemove()
        {
            try
            {
                // Removal is refused while any host's pxeGUID points at this agent. Only the first
                // such host is reported.
                foreach (ESXHost server in Globals.Hosts)
                {
                    // Every host in Globals.Hosts is compared by GUID with the agent that
                    // ActiveAgent returns at that moment.
                    if (server.pxeGUID == ActiveAgent().GUID)
                    {
                        VpxClientCommon.Util.Dialogs.ShowError(string.Format("Host {0} depend from agent {1}",
                            server.fullyQualifiedDomainName, ActiveAgent().hostname), "Cannot remove agent");
                        Globals.log.ErrorFormat("Cannot remove agent, Host {0} depend from agent {1}", server.fullyQualifiedDomainName, ActiveAgent().hostname);
                        return;
                    }
                }

                // Nothing is removed unless the operator answers Yes.
                DialogResult dialogResult = VpxClientCommon.Util.Dialogs.ShowYesNoQs(string.Format("Are you sure delete agent {0} ? ", ActiveAgent().hostname),"Remove Agent");
                if (dialogResult == DialogResult.Yes)
                {
                    // The removal goes through the manager. The grid is then rebuilt without
                    // waiting for the reload that follows the command.
                    Globals.PXEManager.agentRemove(ActiveAgent().GUID);
                    DesigneGrid();
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void ctlAgents_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rows are rebuilt only for downloader agents. The previous selection is then restored by
        /// agent index, and the detail pane is refreshed.
        /// </summary>
        private void DesigneGrid()
        {
            try
            {
                // Captured before the rows are cleared, so the previous selection can be reapplied
                // after the rebuild.
                int sel = LastSelected;
                // Clearing every row also drops the current selection. This is why sel was copied
                // before this line.
                _gridAgents.Rows.Clear();
                // A null agent list leaves the grid empty.
                if (Globals.pxeAgents == null)
                {
                    return;
                }
                // An empty list skips the loop, and the grid stays empty. The selection step below
                // then finds no row.
                if (Globals.pxeAgents.Count != 0)
                {
                    for (int i = 0; i < Globals.pxeAgents.Count; i++)
                    {
                        // Only downloader agents get a row, so row and agent indexes can differ.
                        // For agents [0: not downloader, 1: downloader], there is one row at index
                        // 0 with Tag 1.
                        if (Globals.pxeAgents[i].DownloaderAgent == true)
                        {
                            // Rows.Add returns the index of the new row. All cells of that row are
                            // then addressed through z.
                            int z = _gridAgents.Rows.Add();
                            _gridAgents.Rows[z].Cells["_colName"].Value = Globals.pxeAgents[i].hostname;
                            // ActiveAgent and SelectedRow read this Tag to map a row back to
                            // Globals.pxeAgents.
                            _gridAgents.Rows[z].Cells["_colName"].Tag = i;
                            // The address comes from networkConfig. A null networkConfig throws,
                            // and the catch below ends the rebuild with only the rows added so
                            // far.
                            _gridAgents.Rows[z].Cells["_colIP"].Value = Globals.pxeAgents[i].networkConfig.ipAddress;
                            _gridAgents.Rows[z].Cells["_colGUID"].Value = Globals.pxeAgents[i].GUID;
                            // Status values other than these three leave the State cell without
                            // text or image.
                            switch (Globals.pxeAgents[i].Status)
                            {
                                case vimPXE.pxeAgentStatus.OnLine:
                                    _gridAgents.Rows[z].Cells["_colState"].Value = "On Line";
                                    ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridAgents.Rows[z].Cells["_colState"]).Image = Properties.Resources.statusGreen;
                                    break;
                                case vimPXE.pxeAgentStatus.OffLine:
                                    _gridAgents.Rows[z].Cells["_colState"].Value = "Off Line";
                                    ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridAgents.Rows[z].Cells["_colState"]).Image = Properties.Resources.statusRed;
                                    break;
                                case vimPXE.pxeAgentStatus.Changing:
                                    _gridAgents.Rows[z].Cells["_colState"].Value = "Changing State";
                                    ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridAgents.Rows[z].Cells["_colState"]).Image = Properties.Resources.statusYellow;
                                    break;
                            }
                            // The Enabled column shows a green image for an enabled agent and a
                            // red one for a disabled agent.
                            if (Globals.pxeAgents[i].Enabled)
                            {
                                ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridAgents.Rows[z].Cells["_colEnable"]).Image = Properties.Resources.statusGreen;
                                _gridAgents.Rows[z].Cells["_colEnable"].Value = "Enabled";
                            }
                            else
                            {
                                ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridAgents.Rows[z].Cells["_colEnable"]).Image = Properties.Resources.statusRed;
                                _gridAgents.Rows[z].Cells["_colEnable"].Value = "Disable";
                            }
                        }
                    }
                }
                // The row whose Tag is the remembered agent index is selected again.
                foreach (DataGridViewRow row in _gridAgents.Rows)
                {
                    // Tags are distinct agent indexes, so at most one row matches sel.
                    if ((int)row.Cells["_colName"].Tag == sel)
                    {
                        // Clearing first means only the matching row stays selected.
                        _gridAgents.ClearSelection();
                        row.Selected = true;
                    }
                }
                // The details follow the row now selected, also when the remembered agent is gone.
                _gridAgents_SelectionChanged(_gridAgents, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // Any failure during the rebuild is logged. The grid keeps the rows it had
                // reached.
                Globals.LogException(ex); ;
            }
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A rebuild happens each time visibility changes. redraw itself skips the work while the
        /// panel or its parent is hidden.
        /// </summary>
        private void ucAgents_VisibleChanged(object sender, EventArgs e)
        {
            redraw();
        }

        /// <summary>
        /// While a handler is attached, DataGridView does not show its default data-error dialog.
        /// This handler does nothing, so such errors are dropped without notice.
        /// </summary>
        private void _gridAgents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Enable and Disable are offered exclusively by the agent's Enabled flag. Remove is
        /// offered only for an offline agent, and Edit is never changed here.
        /// </summary>
        private void _gridAgents_MenuInitializing(object sender, MenuInitializingEventArgs e)
        {
            // This runs before the context menu opens, and each item is set from the current
            // ActiveAgent.
            try
            {
                vpxeclient.Agents.Agent ag = ActiveAgent();
                // For an enabled agent, Disable is on and Enable is off. For a disabled agent it
                // is the reverse.
                _mnuDisable.Enabled = ag.Enabled;
                _mnuEnable.Enabled = !(ag.Enabled);
                // Remove is off for OnLine, Changing and any other status except OffLine.
                _mnuRemove.Enabled = (ag.Status == vimPXE.pxeAgentStatus.OffLine);
            }
            catch
            {
                // Any failure, including a null agent, disables all three commands.
                _mnuDisable.Enabled = false;
                _mnuEnable.Enabled = false;
                _mnuRemove.Enabled = false;
            }
        }

        private void _gridAgents_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no agent to show, the labels keep whatever they showed before.
                vpxeclient.Agents.Agent ag = ActiveAgent();
                if (ag == null)
                {
                    return;
                }
                // Only downloader agents get rows, so the mode text is fixed.
                _lblPXEMode.Text = "Downloader";
                _lblHostname.Text = ag.hostname;
                _lblIpAddress.Text = ag.networkConfig.ipAddress;
                // The cast throws if networkConfig is another type. The empty catch then stops the
                // update, so the labels set after this point keep their previous values.
                _lblIpGateway.Text = ((vimPXE.pxeHostNetworkConfigTemplate)ag.networkConfig).defaultGateway;
                _lblIpMask.Text = ((vimPXE.pxeHostNetworkConfigTemplate)ag.networkConfig).subnetMask;
                // The suffix is added only above 1. For hours = 2 and minutes = 1 this gives " 2
                // hours and 1 minute", and 0 hours gives "0 hour".
                _numHours.Text = string.Format(" {1} hour{0} and {3} minute{2}", new object[]
               {
                ag.DownloaderSettings.hours > 1 ?"s":string.Empty,
                ag.DownloaderSettings.hours,
                ag.DownloaderSettings.minutes > 1 ?"s":string.Empty,
                ag.DownloaderSettings.minutes
               });

                // _txtProxy and _txtUser are Labels, so the proxy settings are shown here but
                // cannot be edited.
                _txtProxy.Text = ag.DownloaderSettings.proxy;
                _txtUser.Text = ag.DownloaderSettings.userName;
                // The mask is shown only when a user name is set. No password value is read here.
                _lblPassword.Text = ag.DownloaderSettings.userName == string.Empty ? "Password :" : "Password :******";

                // The beat and logon times are shown only for an operative agent.
                if (ag.Operative)
                {
                    // These come straight from the agent object, formatted by ToString.
                    _lblLastBeat.Text = ag.LastBeat.ToString();
                    _lblLogon.Text = ag.logonTime.ToString();
                }
                else
                {
                    _lblLastBeat.Text = "None";
                    _lblLogon.Text = "None";
                }
                // The OS, Operative and Status labels are filled for every agent, operative or
                // not.
                _lblOS.Text = ag.OS.ToString();
                _lblOperative.Text = ag.Operative ? "Yes" : "No" ;
                _lblStatus.Text = ag.Status.ToString();
                // The designer disables these three check boxes, so they show the flags but cannot
                // change them.
                _chkEMC.Checked = ag.DownloaderSettings.emc;
                _chkCisco.Checked = ag.DownloaderSettings.cisco;
                _chkVMware.Checked = ag.DownloaderSettings.vmware;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The four Executed handlers only forward to the Agent methods. The constructor's
        /// reload-and-redraw handler runs for the same command as well.
        /// </summary>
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

        private void _mnuRemove_Executed(object sender, EventArgs e)
        {
            AgentRemove();
        }

        /// <summary>
        /// The designer container is disposed only when it exists. The base call then disposes the
        /// child controls.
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
        /// Builds the layout. A horizontal split container holds the agent grid on top and the
        /// detail panel below. The grid has five read-only columns, and the GUID column is hidden.
        /// The five context-menu commands, including the separator, are attached as selection
        /// commands. The constructor later replaces the splitter distance of 148 set here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            _gridAgents = new GridViewEx();
            _colState = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            _colEnable = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            _colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            _colIP = new GridViewExTextImageColumn();
            _colGuid = new GridViewExTextImageColumn();
            _mnuEnable = new MenuCommand();
            _mnuDisable = new MenuCommand();
            _mnuEdit = new MenuCommand();
            _mnusep = new MenuCommand();
            _mnuRemove = new MenuCommand();
            gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            _splitAgent = new SplitContainer();
            panel1 = new Panel();
            groupBox1 = new GroupBox();
            _lblPassword = new Label();
            _txtUser = new Label();
            label9 = new Label();
            _txtProxy = new Label();
            label4 = new Label();
            _grpTFTPSetting = new GroupBox();
            label2 = new Label();
            _numHours = new Label();
            _lbltitle = new Label();
            _separator = new Label();
            groupBox4 = new GroupBox();
            label1 = new Label();
            _lblStatus = new Label();
            label17 = new Label();
            _lblOperative = new Label();
            _lblLastBeat = new Label();
            label21 = new Label();
            label22 = new Label();
            _lblLogon = new Label();
            groupBox2 = new GroupBox();
            _lblIpGateway = new Label();
            label24 = new Label();
            _lblIpMask = new Label();
            label20 = new Label();
            _lblOS = new Label();
            label16 = new Label();
            label5 = new Label();
            _lblHostname = new Label();
            _lblIpAddress = new Label();
            label6 = new Label();
            _lblPXEMode = new Label();
            _lblMode = new Label();
            groupBox3 = new GroupBox();
            _chkEMC = new CheckBox();
            _chkCisco = new CheckBox();
            _chkVMware = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)_gridAgents).BeginInit();
            _splitAgent.Panel1.SuspendLayout();
            _splitAgent.Panel2.SuspendLayout();
            _splitAgent.SuspendLayout();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            _grpTFTPSetting.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // _gridAgents
            // 
            _gridAgents.AllowUserToAddRows = false;
            _gridAgents.AllowUserToDeleteRows = false;
            _gridAgents.AllowUserToResizeRows = false;
            _gridAgents.BackgroundColor = Color.White;
            _gridAgents.BorderStyle = BorderStyle.None;
            _gridAgents.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = Color.Transparent;
            dataGridViewCellStyle.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            _gridAgents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            _gridAgents.ColumnHeadersHeight = 17;
            _gridAgents.Columns.AddRange(new DataGridViewColumn[] { _colState, _colEnable, _colName, _colIP, _colGuid });
            _gridAgents.ContextMenuManager.SelectionCommands.Add(_mnuEnable);
            _gridAgents.ContextMenuManager.SelectionCommands.Add(_mnuDisable);
            _gridAgents.ContextMenuManager.SelectionCommands.Add(_mnuEdit);
            _gridAgents.ContextMenuManager.SelectionCommands.Add(_mnusep);
            _gridAgents.ContextMenuManager.SelectionCommands.Add(_mnuRemove);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            _gridAgents.DefaultCellStyle = dataGridViewCellStyle2;
            _gridAgents.Dock = DockStyle.Fill;
            _gridAgents.GridColor = SystemColors.Window;
            _gridAgents.Location = new Point(0, 0);
            _gridAgents.MultiSelect = false;
            _gridAgents.Name = "_gridAgents";
            _gridAgents.ReadOnly = true;
            _gridAgents.RowBackgroundColorActive = SystemColors.Window;
            _gridAgents.RowBackgroundColorDisabled = SystemColors.Window;
            _gridAgents.RowBackgroundColorInactive = SystemColors.Window;
            _gridAgents.RowHeadersVisible = false;
            _gridAgents.RowSelectedBorderColorActive = Color.FromArgb(70, 130, 180);
            _gridAgents.RowSelectedBorderColorInactive = Color.FromArgb(76, 134, 183);
            _gridAgents.RowTemplate.Height = 17;
            _gridAgents.SelectedCellBorderColor = Color.FromArgb(0, 0, 255);
            _gridAgents.SelectedRowBackgroundColorActive = Color.FromArgb(176, 196, 222);
            _gridAgents.SelectedRowBackgroundColorInactive = Color.FromArgb(235, 240, 247);
            _gridAgents.Size = new Size(803, 148);
            _gridAgents.SortColumnBackgroundColor = Color.FromArgb(245, 245, 245);
            _gridAgents.TabIndex = 26;
            _gridAgents.DataError += _gridAgents_DataError;
            _gridAgents.SelectionChanged += _gridAgents_SelectionChanged;
            // 
            // _colState
            // 
            _colState.CellImagePosition = PaintPosition.Left;
            _colState.HeaderText = "State";
            _colState.Image = null;
            _colState.Name = "_colState";
            _colState.ReadOnly = true;
            // 
            // _colEnable
            // 
            _colEnable.CellImagePosition = PaintPosition.Left;
            _colEnable.HeaderText = "Enabled";
            _colEnable.Image = null;
            _colEnable.Name = "_colEnable";
            _colEnable.ReadOnly = true;
            // 
            // _colName
            // 
            _colName.CellImagePosition = PaintPosition.Left;
            _colName.HeaderText = "Name";
            _colName.Image = null;
            _colName.Name = "_colName";
            _colName.ReadOnly = true;
            _colName.Width = 200;
            // 
            // _colIP
            // 
            _colIP.HeaderText = "IP Address";
            _colIP.ImagePosition = PaintPosition.Left;
            _colIP.Name = "_colIP";
            _colIP.ReadOnly = true;
            _colIP.TextPosition = PaintPosition.Left;
            // 
            // _colGuid
            // 
            _colGuid.HeaderText = "GUID";
            _colGuid.ImagePosition = PaintPosition.Left;
            _colGuid.Name = "_colGuid";
            _colGuid.ReadOnly = true;
            _colGuid.TextPosition = PaintPosition.Left;
            _colGuid.Visible = false;
            // 
            // _mnuEnable
            // 
            _mnuEnable.Text = "Enable";
            _mnuEnable.Executed += _mnuEnable_Executed;
            // 
            // _mnuDisable
            // 
            _mnuDisable.Text = "Disable";
            _mnuDisable.Executed += _mnuDisable_Executed;
            // 
            // _mnuEdit
            // 
            _mnuEdit.Text = "Edit";
            _mnuEdit.Executed += _mnuEdit_Executed;
            // 
            // _mnusep
            // 
            _mnusep.Text = "-";
            // 
            // _mnuRemove
            // 
            _mnuRemove.Text = "Remove";
            _mnuRemove.Executed += _mnuRemove_Executed;
            // 
            // gridViewExImageColumn1
            // 
            gridViewExImageColumn1.CellImagePosition = PaintPosition.Left;
            gridViewExImageColumn1.HeaderText = "State";
            gridViewExImageColumn1.Image = null;
            gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            gridViewExImageColumn1.ReadOnly = true;
            // 
            // gridViewExImageColumn2
            // 
            gridViewExImageColumn2.CellImagePosition = PaintPosition.Left;
            gridViewExImageColumn2.HeaderText = "Name";
            gridViewExImageColumn2.Image = null;
            gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            gridViewExImageColumn2.ReadOnly = true;
            // 
            // _splitAgent
            // 
            _splitAgent.BackColor = Color.Silver;
            _splitAgent.Dock = DockStyle.Fill;
            _splitAgent.Location = new Point(0, 0);
            _splitAgent.Name = "_splitAgent";
            _splitAgent.Orientation = Orientation.Horizontal;
            // 
            // _splitAgent.Panel1
            // 
            _splitAgent.Panel1.Controls.Add(_gridAgents);
            // 
            // _splitAgent.Panel2
            // 
            _splitAgent.Panel2.Controls.Add(panel1);
            _splitAgent.Size = new Size(803, 647);
            _splitAgent.SplitterDistance = 148;
            _splitAgent.SplitterWidth = 1;
            _splitAgent.TabIndex = 27;
            // 
            // panel1
            // 
            panel1.BackColor = Color.WhiteSmoke;
            panel1.Controls.Add(groupBox3);
            panel1.Controls.Add(groupBox1);
            panel1.Controls.Add(_grpTFTPSetting);
            panel1.Controls.Add(_lbltitle);
            panel1.Controls.Add(_separator);
            panel1.Controls.Add(groupBox4);
            panel1.Controls.Add(groupBox2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(803, 498);
            panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(_lblPassword);
            groupBox1.Controls.Add(_txtUser);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(_txtProxy);
            groupBox1.Controls.Add(label4);
            groupBox1.Font = new Font("Tahoma", 8.25F);
            groupBox1.Location = new Point(236, 234);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(437, 75);
            groupBox1.TabIndex = 49;
            groupBox1.TabStop = false;
            groupBox1.Text = "Proxy";
            // 
            // _lblPassword
            // 
            _lblPassword.AutoSize = true;
            _lblPassword.Font = new Font("Tahoma", 8.25F);
            _lblPassword.Location = new Point(233, 55);
            _lblPassword.Name = "_lblPassword";
            _lblPassword.Size = new Size(105, 13);
            _lblPassword.TabIndex = 22;
            _lblPassword.Text = "Password : *******";
            // 
            // _txtUser
            // 
            _txtUser.Location = new Point(70, 55);
            _txtUser.Name = "_txtUser";
            _txtUser.Size = new Size(134, 13);
            _txtUser.TabIndex = 21;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Tahoma", 8.25F);
            label9.Location = new Point(6, 55);
            label9.Name = "label9";
            label9.Size = new Size(62, 13);
            label9.TabIndex = 20;
            label9.Text = "Username :";
            // 
            // _txtProxy
            // 
            _txtProxy.Location = new Point(70, 26);
            _txtProxy.Name = "_txtProxy";
            _txtProxy.Size = new Size(246, 13);
            _txtProxy.TabIndex = 17;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Tahoma", 8.25F);
            label4.Location = new Point(6, 26);
            label4.Name = "label4";
            label4.Size = new Size(33, 13);
            label4.TabIndex = 16;
            label4.Text = "URL :";
            // 
            // _grpTFTPSetting
            // 
            _grpTFTPSetting.Controls.Add(label2);
            _grpTFTPSetting.Controls.Add(_numHours);
            _grpTFTPSetting.Font = new Font("Tahoma", 8.25F);
            _grpTFTPSetting.Location = new Point(236, 109);
            _grpTFTPSetting.Name = "_grpTFTPSetting";
            _grpTFTPSetting.Size = new Size(437, 70);
            _grpTFTPSetting.TabIndex = 48;
            _grpTFTPSetting.TabStop = false;
            _grpTFTPSetting.Text = "Scheduler";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Tahoma", 8.25F);
            label2.Location = new Point(6, 26);
            label2.Name = "label2";
            label2.Size = new Size(158, 13);
            label2.TabIndex = 16;
            label2.Text = "Check VMware web site every :";
            // 
            // _numHours
            // 
            _numHours.Font = new Font("Tahoma", 8.25F);
            _numHours.Location = new Point(180, 26);
            _numHours.Name = "_numHours";
            _numHours.Size = new Size(119, 13);
            _numHours.TabIndex = 15;
            _numHours.Text = "...";
            // 
            // _lbltitle
            // 
            _lbltitle.AutoSize = true;
            _lbltitle.Font = new Font("Tahoma", 8.25F);
            _lbltitle.ForeColor = Color.MediumBlue;
            _lbltitle.Location = new Point(2, 6);
            _lbltitle.Name = "_lbltitle";
            _lbltitle.Size = new Size(39, 13);
            _lbltitle.TabIndex = 39;
            _lbltitle.Text = "Details";
            // 
            // _separator
            // 
            _separator.BorderStyle = BorderStyle.Fixed3D;
            _separator.Font = new Font("Tahoma", 8.25F);
            _separator.Location = new Point(3, 22);
            _separator.Name = "_separator";
            _separator.Size = new Size(1319, 2);
            _separator.TabIndex = 38;
            _separator.TextAlign = ContentAlignment.TopCenter;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(label1);
            groupBox4.Controls.Add(_lblStatus);
            groupBox4.Controls.Add(label17);
            groupBox4.Controls.Add(_lblOperative);
            groupBox4.Controls.Add(_lblLastBeat);
            groupBox4.Controls.Add(label21);
            groupBox4.Controls.Add(label22);
            groupBox4.Controls.Add(_lblLogon);
            groupBox4.Location = new Point(236, 31);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(437, 76);
            groupBox4.TabIndex = 46;
            groupBox4.TabStop = false;
            groupBox4.Text = "RunTime";
            groupBox4.Enter += groupBox4_Enter;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(226, 49);
            label1.Name = "label1";
            label1.Size = new Size(62, 13);
            label1.TabIndex = 33;
            label1.Text = "Last Beat  :";
            // 
            // _lblStatus
            // 
            _lblStatus.Location = new Point(115, 23);
            _lblStatus.Name = "_lblStatus";
            _lblStatus.Size = new Size(106, 13);
            _lblStatus.TabIndex = 38;
            _lblStatus.Text = "...";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(22, 23);
            label17.Name = "label17";
            label17.Size = new Size(45, 13);
            label17.TabIndex = 37;
            label17.Text = "Status :";
            // 
            // _lblOperative
            // 
            _lblOperative.Location = new Point(115, 49);
            _lblOperative.Name = "_lblOperative";
            _lblOperative.Size = new Size(106, 13);
            _lblOperative.TabIndex = 40;
            _lblOperative.Text = "...";
            // 
            // _lblLastBeat
            // 
            _lblLastBeat.Location = new Point(319, 49);
            _lblLastBeat.Name = "_lblLastBeat";
            _lblLastBeat.Size = new Size(106, 13);
            _lblLastBeat.TabIndex = 34;
            _lblLastBeat.Text = "...";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(22, 49);
            label21.Name = "label21";
            label21.Size = new Size(62, 13);
            label21.TabIndex = 39;
            label21.Text = "Operative :";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(226, 23);
            label22.Name = "label22";
            label22.Size = new Size(43, 13);
            label22.TabIndex = 41;
            label22.Text = "Logon :";
            // 
            // _lblLogon
            // 
            _lblLogon.Location = new Point(319, 23);
            _lblLogon.Name = "_lblLogon";
            _lblLogon.Size = new Size(106, 13);
            _lblLogon.TabIndex = 42;
            _lblLogon.Text = "...";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(_lblIpGateway);
            groupBox2.Controls.Add(label24);
            groupBox2.Controls.Add(_lblIpMask);
            groupBox2.Controls.Add(label20);
            groupBox2.Controls.Add(_lblOS);
            groupBox2.Controls.Add(label16);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(_lblHostname);
            groupBox2.Controls.Add(_lblIpAddress);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(_lblPXEMode);
            groupBox2.Controls.Add(_lblMode);
            groupBox2.Location = new Point(6, 31);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(224, 278);
            groupBox2.TabIndex = 45;
            groupBox2.TabStop = false;
            groupBox2.Text = "Agent Settings";
            // 
            // _lblIpGateway
            // 
            _lblIpGateway.Location = new Point(99, 92);
            _lblIpGateway.Name = "_lblIpGateway";
            _lblIpGateway.Size = new Size(100, 13);
            _lblIpGateway.TabIndex = 38;
            _lblIpGateway.Text = "...";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(6, 92);
            label24.Name = "label24";
            label24.Size = new Size(57, 13);
            label24.TabIndex = 37;
            label24.Text = "Gateway :";
            // 
            // _lblIpMask
            // 
            _lblIpMask.Location = new Point(99, 69);
            _lblIpMask.Name = "_lblIpMask";
            _lblIpMask.Size = new Size(100, 13);
            _lblIpMask.TabIndex = 36;
            _lblIpMask.Text = "...";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(6, 69);
            label20.Name = "label20";
            label20.Size = new Size(38, 13);
            label20.TabIndex = 35;
            label20.Text = "Mask :";
            // 
            // _lblOS
            // 
            _lblOS.Location = new Point(99, 115);
            _lblOS.Name = "_lblOS";
            _lblOS.Size = new Size(100, 13);
            _lblOS.TabIndex = 34;
            _lblOS.Text = "...";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(6, 115);
            label16.Name = "label16";
            label16.Size = new Size(80, 13);
            label16.TabIndex = 33;
            label16.Text = "Oper. System :";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 23);
            label5.Name = "label5";
            label5.Size = new Size(62, 13);
            label5.TabIndex = 27;
            label5.Text = "Hostname :";
            // 
            // _lblHostname
            // 
            _lblHostname.Location = new Point(99, 23);
            _lblHostname.Name = "_lblHostname";
            _lblHostname.Size = new Size(100, 13);
            _lblHostname.TabIndex = 28;
            _lblHostname.Text = "...";
            // 
            // _lblIpAddress
            // 
            _lblIpAddress.Location = new Point(99, 46);
            _lblIpAddress.Name = "_lblIpAddress";
            _lblIpAddress.Size = new Size(100, 13);
            _lblIpAddress.TabIndex = 30;
            _lblIpAddress.Text = "...";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(6, 46);
            label6.Name = "label6";
            label6.Size = new Size(66, 13);
            label6.TabIndex = 29;
            label6.Text = "IP Address :";
            // 
            // _lblPXEMode
            // 
            _lblPXEMode.Location = new Point(99, 138);
            _lblPXEMode.Name = "_lblPXEMode";
            _lblPXEMode.Size = new Size(100, 13);
            _lblPXEMode.TabIndex = 32;
            _lblPXEMode.Text = "...";
            // 
            // _lblMode
            // 
            _lblMode.AutoSize = true;
            _lblMode.Location = new Point(6, 138);
            _lblMode.Name = "_lblMode";
            _lblMode.Size = new Size(40, 13);
            _lblMode.TabIndex = 31;
            _lblMode.Text = "Mode :";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(_chkEMC);
            groupBox3.Controls.Add(_chkCisco);
            groupBox3.Controls.Add(_chkVMware);
            groupBox3.Font = new Font("Tahoma", 8.25F);
            groupBox3.Location = new Point(236, 181);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(437, 51);
            groupBox3.TabIndex = 53;
            groupBox3.TabStop = false;
            groupBox3.Text = "Download";
            // 
            // _chkEMC
            // 
            _chkEMC.AutoSize = true;
            _chkEMC.Enabled = false;
            _chkEMC.Location = new Point(234, 20);
            _chkEMC.Name = "_chkEMC";
            _chkEMC.Size = new Size(47, 17);
            _chkEMC.TabIndex = 1;
            _chkEMC.Text = "EMC";
            _chkEMC.UseVisualStyleBackColor = true;
            // 
            // _chkCisco
            // 
            _chkCisco.AutoSize = true;
            _chkCisco.Enabled = false;
            _chkCisco.Location = new Point(128, 20);
            _chkCisco.Name = "_chkCisco";
            _chkCisco.Size = new Size(51, 17);
            _chkCisco.TabIndex = 1;
            _chkCisco.Text = "Cisco";
            _chkCisco.UseVisualStyleBackColor = true;
            // 
            // _chkVMware
            // 
            _chkVMware.AutoSize = true;
            _chkVMware.Enabled = false;
            _chkVMware.Location = new Point(9, 20);
            _chkVMware.Name = "_chkVMware";
            _chkVMware.Size = new Size(64, 17);
            _chkVMware.TabIndex = 0;
            _chkVMware.Text = "VMware";
            _chkVMware.UseVisualStyleBackColor = true;
            // 
            // ucDownloader
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(_splitAgent);
            Font = new Font("Tahoma", 8.25F);
            Name = "ucDownloader";
            Size = new Size(803, 647);
            Load += ctlAgents_Load;
            VisibleChanged += ucAgents_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)_gridAgents).EndInit();
            _splitAgent.Panel1.ResumeLayout(false);
            _splitAgent.Panel2.ResumeLayout(false);
            _splitAgent.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            _grpTFTPSetting.ResumeLayout(false);
            _grpTFTPSetting.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The grid is single-select and read-only. Each row's Name cell Tag holds an index into
        /// Globals.pxeAgents.
        /// </summary>
        private GridViewEx _gridAgents;

        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;

        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;

        /// <summary>
        /// The Enabled states of _mnuEnable, _mnuDisable and _mnuRemove are reset each time the
        /// menu opens. _mnuEdit keeps its designer state.
        /// </summary>
        private MenuCommand _mnuEnable;

        private MenuCommand _mnuDisable;

        private MenuCommand _mnusep;

        private MenuCommand _mnuRemove;

        /// <summary>
        /// The constructor sets the splitter distance to 100 after the layout is built.
        /// </summary>
        private SplitContainer _splitAgent;

        private Panel panel1;

        private Label label6;

        private Label _lblIpAddress;

        private Label label5;

        private Label _lblHostname;

        private Label _lblMode;

        /// <summary>
        /// Always set to "Downloader" when an agent is shown.
        /// </summary>
        private Label _lblPXEMode;

        private GroupBox groupBox2;

        private GroupBox groupBox4;

        private Label label1;

        private Label _lblStatus;

        private Label label17;

        private Label _lblOperative;

        private Label _lblLastBeat;

        private Label label21;

        private Label label22;

        private Label _lblLogon;

        private Label _lblOS;

        private Label label16;

        private Label _lblIpGateway;

        private Label label24;

        private Label _lblIpMask;

        private Label label20;

        private Label _separator;

        private Label _lbltitle;

        private GroupBox _grpTFTPSetting;

        private Label label2;

        /// <summary>
        /// A Label, not a numeric control. It holds the formatted "hours and minutes" text built on
        /// selection change.
        /// </summary>
        private Label _numHours;

        private vpxeclient.Controls.GridView.GridViewExImageColumn _colState;

        private vpxeclient.Controls.GridView.GridViewExImageColumn _colEnable;

        private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;

        private GridViewExTextImageColumn _colIP;

        /// <summary>
        /// Hidden in the grid. DesigneGrid writes each agent's GUID into the row.
        /// </summary>
        private GridViewExTextImageColumn _colGuid;

        private GroupBox groupBox1;

        /// <summary>
        /// Shows the proxy user name. An empty name also switches _lblPassword to its unmasked
        /// caption.
        /// </summary>
        private Label _txtUser;

        private Label label9;

        private Label _txtProxy;

        private Label label4;
        private MenuCommand _mnuEdit;
        /// <summary>
        /// The designer gives it a seven-star caption. A selection change replaces that with either
        /// "Password :" or "Password :******".
        /// </summary>
        private Label _lblPassword;
        private GroupBox groupBox3;
        /// <summary>
        /// Designer-disabled. It mirrors the DownloaderSettings.emc flag.
        /// </summary>
        private CheckBox _chkEMC;
        private CheckBox _chkCisco;
        private CheckBox _chkVMware;
    }
}
