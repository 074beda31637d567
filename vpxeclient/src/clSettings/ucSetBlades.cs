/*
 * Runs a settings panel for blade enclosures. The top grid lists each enclosure in Globals.Blades,
 * and the bottom grid shows the chassis and blades of the selected one. Selecting a row in the top
 * grid redraws the bottom grid, and showing the control rebuilds both. Every context menu command
 * runs its own handler and then reloads Globals.Blades and redraws. Refresh starts a server task
 * that a thread-pool thread polls. The taskRunning flag is shared between that thread and the menu
 * code that decides whether Refresh can be clicked.
 */
namespace vpxeclient.clSettings
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using vimPXE;
    using VMware.CustomControls.GridViewEx;
    using VMware.CustomControls.GridViewEx.ContextMenu;
    using VMware.CustomControls.GridViewEx.Columns;
    using VpxClientCommon.Util;
    using vpxeclient.Wizard.FormAddBladeWizzard;
    using vpxeclient.Properties;
    using vpxeclient.Controls.GridView;
    public class ucSetBlades : UserControl
    {
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private IContainer components = null;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colChassis;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colBlade;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colEth0;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colEth1;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colHost;
        private MenuCommand _mnuSepManagement;
        private MenuCommand _mnuManagement;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
        private GridViewExTextImageColumn _colAddress;
        private GridViewExTextImageColumn _colUser;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colManufacter;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colEnable;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colState;
        private GridViewExTextImageColumn _colGuid;
        /// <summary>
        /// Handle of the last blade-tree task started by getBlades. The polling thread reads its id
        /// on every pass, so a second Refresh before the first poll ends switches that loop to the
        /// newer task.
        /// </summary>
        private pxeTask restTask;
        /// <summary>
        /// GUID of the enclosure last chosen in the top grid, written by
        /// _gridBlades_SelectionChanged.
        /// </summary>
        private Guid Selected = new Guid();
        /// <summary>
        /// Written by the polling thread and by getBlades. It is read by
        /// _gridBlades_MenuInitializing to decide whether Refresh is enabled.
        /// </summary>
        private bool taskRunning = false;
        private GridViewEx _gridBlades;
        private MenuCommand _menuAddBlade;
        private MenuCommand _mnuSepRemove;
        private MenuCommand _menuRemove;
        private MenuCommand _mnuEdit;
        private MenuCommand _menuEnable;
        private MenuCommand _menuDisable;
        private MenuCommand _mnuRefreshTree;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn3;
        private SplitContainer _splBlade;
        private GridViewEx _gridBladeEnclosure;

        /// <summary>
        /// Releases the designer components only on an explicit dispose. The finalizer path goes
        /// straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The enclosure grid sits in the upper split panel with seven read-only
        /// columns, one of them the hidden GUID column. The blade grid sits in the lower panel with
        /// five columns. Add is a default command, and the rest are selection commands. The Remove
        /// separator starts hidden. DataError, SelectionChanged and VisibleChanged are wired here,
        /// and the Begin/Suspend calls are paired with the End/Resume calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this._gridBlades = new GridViewEx();
            this._menuAddBlade = new MenuCommand();
            this._mnuEdit = new MenuCommand();
            this._menuEnable = new MenuCommand();
            this._menuDisable = new MenuCommand();
            this._mnuRefreshTree = new MenuCommand();
            this._mnuSepManagement = new MenuCommand();
            this._mnuManagement = new MenuCommand();
            this._mnuSepRemove = new MenuCommand();
            this._menuRemove = new MenuCommand();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn3 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._splBlade = new System.Windows.Forms.SplitContainer();
            this._gridBladeEnclosure = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colChassis = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colBlade = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colEth0 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colEth1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colHost = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colAddress = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colUser = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colManufacter = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colEnable = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colState = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colGuid = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridBlades)).BeginInit();
            this._splBlade.Panel1.SuspendLayout();
            this._splBlade.Panel2.SuspendLayout();
            this._splBlade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridBladeEnclosure)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridBlades
            // 
            this._gridBlades.AllowColumnReorder = false;
            this._gridBlades.AllowUserToAddRows = false;
            this._gridBlades.AllowUserToDeleteRows = false;
            this._gridBlades.AllowUserToResizeRows = false;
            this._gridBlades.BackgroundColor = System.Drawing.Color.White;
            this._gridBlades.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridBlades.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = System.Drawing.Color.Transparent;
            style.Font = new System.Drawing.Font("Tahoma", 8.25F);
            style.ForeColor = System.Drawing.SystemColors.WindowText;
            style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridBlades.ColumnHeadersDefaultCellStyle = style;
            this._gridBlades.ColumnHeadersHeight = 17;
            this._gridBlades.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this._colName, this._colAddress, this._colUser, this._colManufacter, this._colEnable, this._colState, this._colGuid });
            this._gridBlades.ContextMenuManager.DefaultCommands.Add(this._menuAddBlade);
            this._gridBlades.ContextMenuManager.SelectionCommands.Add(this._mnuEdit);
            this._gridBlades.ContextMenuManager.SelectionCommands.Add(this._menuEnable);
            this._gridBlades.ContextMenuManager.SelectionCommands.Add(this._menuDisable);
            this._gridBlades.ContextMenuManager.SelectionCommands.Add(this._mnuRefreshTree);
            this._gridBlades.ContextMenuManager.SelectionCommands.Add(this._mnuSepManagement);
            this._gridBlades.ContextMenuManager.SelectionCommands.Add(this._mnuManagement);
            this._gridBlades.ContextMenuManager.SelectionCommands.Add(this._mnuSepRemove);
            this._gridBlades.ContextMenuManager.SelectionCommands.Add(this._menuRemove);
            style2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = System.Drawing.SystemColors.Window;
            style2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            style2.ForeColor = System.Drawing.SystemColors.ControlText;
            style2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style2.SelectionForeColor = System.Drawing.Color.Black;
            style2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridBlades.DefaultCellStyle = style2;
            this._gridBlades.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridBlades.GridColor = System.Drawing.SystemColors.Window;
            this._gridBlades.Location = new System.Drawing.Point(0, 0);
            this._gridBlades.MultiSelect = false;
            this._gridBlades.Name = "_gridBlades";
            this._gridBlades.ReadOnly = true;
            this._gridBlades.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridBlades.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridBlades.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridBlades.RowHeadersVisible = false;
            this._gridBlades.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this._gridBlades.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridBlades.RowTemplate.Height = 17;
            this._gridBlades.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this._gridBlades.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this._gridBlades.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridBlades.Size = new System.Drawing.Size(547, 126);
            this._gridBlades.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridBlades.TabIndex = 28;
            this._gridBlades.DataError += new DataGridViewDataErrorEventHandler(this._gridBlades_DataError);
            this._gridBlades.SelectionChanged += new System.EventHandler(this._gridBlades_SelectionChanged);
            // 
            // _menuAddBlade
            // 
            this._menuAddBlade.Text = "Add";
            this._menuAddBlade.Executed += new System.EventHandler(this._menuAddBlade_Executed);
            // 
            // _mnuEdit
            // 
            this._mnuEdit.Text = "Edit";
            this._mnuEdit.Executed += new System.EventHandler(this._mnuEdit_Executed);
            // 
            // _menuEnable
            // 
            this._menuEnable.Text = "Enable";
            this._menuEnable.Executed += new System.EventHandler(this._menuEnable_Executed);
            // 
            // _menuDisable
            // 
            this._menuDisable.Text = "Disable";
            this._menuDisable.Executed += new System.EventHandler(this._menuDisable_Executed);
            // 
            // _mnuRefreshTree
            // 
            this._mnuRefreshTree.Text = "Refresh Blades Data";
            this._mnuRefreshTree.Executed += new System.EventHandler(this._mnuRefreshTree_Executed);
            // 
            // _mnuSepManagement
            // 
            this._mnuSepManagement.Text = "-";
            // 
            // _mnuManagement
            // 
            this._mnuManagement.Text = "Manage";
            this._mnuManagement.Executed += new System.EventHandler(this._mnuManagement_Executed);
            // 
            // _mnuSepRemove
            // 
            this._mnuSepRemove.Text = "-";
            this._mnuSepRemove.Visible = false;
            // 
            // _menuRemove
            // 
            this._menuRemove.Text = "Remove";
            this._menuRemove.Executed += new System.EventHandler(this._menuRemove_Executed);
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this.gridViewExImageColumn1.HeaderText = "State";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Width = 70;
            // 
            // gridViewExImageColumn2
            // 
            this.gridViewExImageColumn2.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this.gridViewExImageColumn2.HeaderText = "Enabled";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            this.gridViewExImageColumn2.Width = 70;
            // 
            // gridViewExImageColumn3
            // 
            this.gridViewExImageColumn3.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this.gridViewExImageColumn3.HeaderText = "Name";
            this.gridViewExImageColumn3.Image = null;
            this.gridViewExImageColumn3.Name = "gridViewExImageColumn3";
            this.gridViewExImageColumn3.ReadOnly = true;
            this.gridViewExImageColumn3.Width = 150;
            // 
            // _splBlade
            // 
            this._splBlade.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splBlade.Location = new System.Drawing.Point(0, 0);
            this._splBlade.Name = "_splBlade";
            this._splBlade.Orientation = Orientation.Horizontal;
            // 
            // _splBlade.Panel1
            // 
            this._splBlade.Panel1.Controls.Add(this._gridBlades);
            // 
            // _splBlade.Panel2
            // 
            this._splBlade.Panel2.Controls.Add(this._gridBladeEnclosure);
            this._splBlade.Size = new Size(547, 467);
            this._splBlade.SplitterDistance = 126;
            this._splBlade.TabIndex = 29;
            // 
            // _gridBladeEnclosure
            // 
            this._gridBladeEnclosure.AllowColumnReorder = false;
            this._gridBladeEnclosure.AllowUserToAddRows = false;
            this._gridBladeEnclosure.AllowUserToDeleteRows = false;
            this._gridBladeEnclosure.AllowUserToResizeRows = false;
            this._gridBladeEnclosure.BackgroundColor = System.Drawing.Color.White;
            this._gridBladeEnclosure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridBladeEnclosure.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            style3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = System.Drawing.Color.Transparent;
            style3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            style3.ForeColor = System.Drawing.SystemColors.WindowText;
            style3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridBladeEnclosure.ColumnHeadersDefaultCellStyle = style3;
            this._gridBladeEnclosure.ColumnHeadersHeight = 17;
            this._gridBladeEnclosure.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this._colChassis, this._colBlade, this._colEth0, this._colEth1, this._colHost });
            style4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = System.Drawing.SystemColors.Window;
            style4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            style4.ForeColor = System.Drawing.SystemColors.ControlText;
            style4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style4.SelectionForeColor = System.Drawing.Color.Black;
            style4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridBladeEnclosure.DefaultCellStyle = style4;
            this._gridBladeEnclosure.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridBladeEnclosure.GridColor = System.Drawing.SystemColors.Window;
            this._gridBladeEnclosure.Location = new System.Drawing.Point(0, 0);
            this._gridBladeEnclosure.MultiSelect = false;
            this._gridBladeEnclosure.Name = "_gridBladeEnclosure";
            this._gridBladeEnclosure.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridBladeEnclosure.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridBladeEnclosure.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridBladeEnclosure.RowHeadersVisible = false;
            this._gridBladeEnclosure.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this._gridBladeEnclosure.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridBladeEnclosure.RowTemplate.Height = 17;
            this._gridBladeEnclosure.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this._gridBladeEnclosure.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this._gridBladeEnclosure.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridBladeEnclosure.Size = new System.Drawing.Size(547, 337);
            this._gridBladeEnclosure.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridBladeEnclosure.TabIndex = 29;
            this._gridBladeEnclosure.DataError += new DataGridViewDataErrorEventHandler(this._gridBlade_DataError);
            // 
            // _colChassis
            // 
            this._colChassis.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colChassis.HeaderText = "Chassis";
            this._colChassis.Image = null;
            this._colChassis.Name = "_colChassis";
            this._colChassis.ReadOnly = true;
            this._colChassis.Sortable = false;
            this._colChassis.Width = 50;
            // 
            // _colBlade
            // 
            this._colBlade.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            dataGridViewCellStyle.Padding = new Padding(16, 0, 0, 0);
            this._colBlade.DefaultCellStyle = dataGridViewCellStyle;
            this._colBlade.HeaderText = "Blade";
            this._colBlade.Image = null;
            this._colBlade.Name = "_colBlade";
            this._colBlade.ReadOnly = true;
            this._colBlade.Width = 50;
            // 
            // _colEth0
            // 
            this._colEth0.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colEth0.HeaderText = "eth0";
            this._colEth0.Image = null;
            this._colEth0.Name = "_colEth0";
            this._colEth0.ReadOnly = true;
            this._colEth0.Width = 120;
            // 
            // _colEth1
            // 
            this._colEth1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colEth1.HeaderText = "eth1";
            this._colEth1.Image = null;
            this._colEth1.Name = "_colEth1";
            this._colEth1.ReadOnly = true;
            this._colEth1.Width = 120;
            // 
            // _colHost
            // 
            this._colHost.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colHost.HeaderText = "Host";
            this._colHost.Image = null;
            this._colHost.Name = "_colHost";
            this._colHost.ReadOnly = true;
            this._colHost.Width = 140;
            // 
            // _colName
            // 
            this._colName.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colName.HeaderText = "Name";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            this._colName.Width = 140;
            // 
            // _colAddress
            // 
            this._colAddress.HeaderText = "Address";
            this._colAddress.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colAddress.Name = "_colAddress";
            this._colAddress.ReadOnly = true;
            this._colAddress.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            // 
            // _colUser
            // 
            this._colUser.HeaderText = "User";
            this._colUser.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colUser.Name = "_colUser";
            this._colUser.ReadOnly = true;
            this._colUser.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colUser.Width = 130;
            // 
            // _colManufacter
            // 
            this._colManufacter.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colManufacter.HeaderText = "Manufacter";
            this._colManufacter.Image = null;
            this._colManufacter.Name = "_colManufacter";
            this._colManufacter.ReadOnly = true;
            // 
            // _colEnable
            // 
            this._colEnable.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colEnable.HeaderText = "Enabled";
            this._colEnable.Image = null;
            this._colEnable.Name = "_colEnable";
            this._colEnable.ReadOnly = true;
            this._colEnable.Width = 70;
            // 
            // _colState
            // 
            this._colState.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colState.HeaderText = "State";
            this._colState.Image = null;
            this._colState.Name = "_colState";
            this._colState.ReadOnly = true;
            // 
            // _colGuid
            // 
            this._colGuid.HeaderText = "GUID";
            this._colGuid.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colGuid.Name = "_colGuid";
            this._colGuid.ReadOnly = true;
            this._colGuid.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.LeftFill;
            this._colGuid.Visible = false;
            // 
            // ucSetBlades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._splBlade);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ucSetBlades";
            this.Size = new System.Drawing.Size(547, 467);
            this.VisibleChanged += new System.EventHandler(this.ucSetBlades_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this._gridBlades)).EndInit();
            this._splBlade.Panel1.ResumeLayout(false);
            this._splBlade.Panel2.ResumeLayout(false);
            this._splBlade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridBladeEnclosure)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The reload handlers are attached after InitializeComponent has attached each command's
        /// own handler, so they run after that handler in the same Executed event. For Refresh,
        /// that means the reload runs as soon as the task is started, not when polling ends.
        /// </summary>
        public ucSetBlades()
        {
            this.InitializeComponent();
            // Raised before the context menu opens, so the enabled states of Refresh, Enable and
            // Disable match the current row each time.
            this._gridBlades.ContextMenuManager.MenuInitializing += new MenuInitializingEventHandler(this._gridBlades_MenuInitializing);
            // after each command the list is read again from the manager and redrawn
            foreach (MenuCommand c in System.Linq.Enumerable.Concat(this._gridBlades.ContextMenuManager.SelectionCommands, this._gridBlades.ContextMenuManager.DefaultCommands))
                c.Executed += (s, e) => { Globals.Blades.load(); redraw(); };
            // Set after InitializeComponent, so this overrides the designer's splitter distance.
            this._splBlade.SplitterDistance = 100;
        }

        /// <summary>
        /// GUID of the enclosure in the selected row, read from the hidden GUID column. With no
        /// selection SelectedRow is -1, the row lookup throws, and Guid.Empty is returned after
        /// logging. Callers then index Globals.Blades with that value inside their own try blocks.
        /// </summary>
        public System.Guid active
        {
            get
            {
                try
                {
                    // The GUID is parsed again from the cell text on every read; nothing is
                    // cached.
                    return new Guid(_gridBlades.Rows[SelectedRow].Cells["_colGuid"].Value.ToString());
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Index of the first selected row, or -1 when nothing is selected. The setter ignores any
        /// index the grid rejects.
        /// </summary>
        public int SelectedRow
        {
            get
            {
                // Only the first selected row counts.
                if (_gridBlades.SelectedRows.Count > 0)
                    return _gridBlades.SelectedRows[0].Index;
                else
                    return -1;
            }

            set
            {
                try
                {
                    _gridBlades.Rows[value].Selected = true;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Starts a blade-tree task on the server, then polls it from a thread-pool thread every 2
        /// seconds until its status is no longer running. A successful result is only stored in
        /// Globals.Blades; the grids are not redrawn here, so it shows on the next drawTree.
        /// </summary>
        public void getBlades(System.Guid lguid)
        {
            // The flag only becomes true once the pool thread starts. Until then, Refresh can
            // still be enabled.
            this.taskRunning = false;
            this.restTask = Globals.PXEManager.getBladeTree_task(lguid, false);
            // The delegate captures lguid, so the result is stored under the enclosure chosen at
            // click time even if the selection changes meanwhile.
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    try
                    {
                        this.taskRunning = true;
                        do
                        {
                            switch (Globals.PXEManager.getTaskStatus(this.restTask.id))
                            {
                                case vimPXE.pxeTaskStatus.running:
                                    // Two seconds between checks. For example, if the first two
                                    // checks see running and the third sees success, the result is
                                    // read about 4 seconds after the first check, plus the time
                                    // the calls take.
                                    Thread.Sleep(2000);
                                    break;
                                // An error or undefined status ends the poll and keeps the
                                // previous BladeTree.
                                case vimPXE.pxeTaskStatus.failed:
                                    this.taskRunning = false;
                                    break;
                                case vimPXE.pxeTaskStatus.success:
                                    // This is the only branch that keeps a result. It casts the
                                    // task result to pxeBladeClassObjects and replaces the
                                    // enclosure's BladeTree.
                                    Globals.Blades[lguid].BladeTree = (pxeBladeClassObjects)(Globals.PXEManager.getTaskResult(this.restTask.id));
                                    this.taskRunning = false;
                                    break;
                                // The task id is unknown to the server, so polling stops with
                                // nothing stored.
                                case vimPXE.pxeTaskStatus.notExist:
                                    this.taskRunning = false;
                                    break;
                            }
                        }
                        while (this.taskRunning == true);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the status or result calls ends the loop here, logged
                        // only; no message is shown.
                        Globals.LogException(ex);
                    }
                }
                finally
                {
                    // Cleared in finally so the Refresh menu item can be enabled again even if a
                    // status call throws.
                    this.taskRunning = false;
                }
            });
        }
        /// <summary>
        /// Repaints only when both this control and its parent are visible. drawTree runs first, so
        /// it reads the selection as it was before the enclosure grid is rebuilt.
        /// </summary>
        public void redraw()
        {
            // Parent is dereferenced with no null check and outside any try. This must only run
            // while the control is placed in a parent.
            if (this.Parent.Visible && this.Visible)
            {
                this.drawTree();
                this.DesigneGrid();
            }
        }

        /// <summary>
        /// Passing null to the wizard means a new enclosure. The password is passed separately from
        /// the blade object.
        /// </summary>
        void addBlade()
        {
            try
            {
                // A null argument opens the wizard for a new enclosure.
                FormAddBladeWizzard f = new FormAddBladeWizzard(null);
                f.Run(this.ParentForm);
                // Lets pending window messages be handled after the wizard closes and before the
                // server call.
                Application.DoEvents();
                // Cancel or any other result sends nothing to the server.
                if (f.DialogResult == DialogResult.OK)
                {
                    Globals.PXEManager.bladeAdd(f.blade, f.Password);
                }
            }
            catch (Exception ex)
            {
                // A server or wizard failure is logged and shown to the user. The reload attached
                // in the constructor still runs afterwards.
                Globals.LogException(ex);
                Dialogs.ShowError("Error to add blade");
            }
        }

        /// <summary>
        /// Rebuilds every enclosure row from Globals.Blades. The old selection is restored by
        /// position, not by GUID, so the highlight can land on a different enclosure after a
        /// removal. If the list shrank past it, the selection is silently dropped.
        /// </summary>
        private void DesigneGrid()
        {
            try
            {
                // Taken before Clear, because clearing the rows drops the selection.
                int lselected_row = this.SelectedRow;
                _gridBlades.Rows.Clear();
                for (int i = 0; i < Globals.Blades.Count; i++)
                {
                    // AllowUserToAddRows is false and the grid was just cleared, so row always
                    // equals i here. That is why the TelvoVia branch can index Rows[i].
                    int row = _gridBlades.Rows.Add();
                    _gridBlades.Rows[row].Cells["_colName"].Value = Globals.Blades[i].name;
                    _gridBlades.Rows[row].Cells["_colAddress"].Value = Globals.Blades[i].connectSpec.hostName;
                    // Only TelvoVia gets a manufacturer text and icon, and a Name icon that
                    // depends on the connection state.
                    switch (Globals.Blades[i].product)
                    {
                        case pxeBladeEnclosureProducts.TelvoVia:
                            ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBlades.Rows[i].Cells["_colName"]).Image = (Globals.Blades[i].ConnectionState == HostSystemConnectionState.connected) ? Resources.cisco_management : Resources.cisco_management_disconnected;
                            _gridBlades.Rows[row].Cells["_colManufacter"].Value = "TelvoVia";
                            ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBlades.Rows[row].Cells["_colManufacter"]).Image = Resources.cisco;
                            break;
                        // HP and Dell enclosures get no manufacturer text or icon, and their Name
                        // cell gets no image.
                        case pxeBladeEnclosureProducts.HP:
                            break;
                        case pxeBladeEnclosureProducts.IBM:
                            break;
                    }
                    _gridBlades.Rows[row].Cells["_colUser"].Value = Globals.Blades[i].connectSpec.userName;
                    // The GUID written here is what active and SelectionChanged later parse back.
                    _gridBlades.Rows[row].Cells["_colGUID"].Value = Globals.Blades[i].GUID;
                    // Any other connection state leaves the State cell empty.
                    switch (Globals.Blades[i].ConnectionState)
                    {
                        case HostSystemConnectionState.connected:
                            _gridBlades.Rows[row].Cells["_colState"].Value = "Connected";
                            ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBlades.Rows[row].Cells["_colState"]).Image = Resources.statusGreen;
                            break;
                        case HostSystemConnectionState.disconnected:
                            _gridBlades.Rows[row].Cells["_colState"].Value = "Disconnected";
                            ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBlades.Rows[row].Cells["_colState"]).Image = Resources.statusRed;
                            break;
                        case HostSystemConnectionState.notResponding:
                            _gridBlades.Rows[row].Cells["_colState"].Value = "Not Responding";
                            ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBlades.Rows[row].Cells["_colState"]).Image = Resources.statusYellow;
                            break;
                    }
                    // The text is "Enabled" or "Disable", with a green or red icon.
                    if (Globals.Blades[i].Enabled)
                    {
                        ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBlades.Rows[row].Cells["_colEnable"]).Image = Resources.statusGreen;
                        _gridBlades.Rows[row].Cells["_colEnable"].Value = "Enabled";
                    }
                    else
                    {
                        ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBlades.Rows[row].Cells["_colEnable"]).Image = Resources.statusRed;
                        _gridBlades.Rows[row].Cells["_colEnable"].Value = "Disable";
                    }
                }
                // With an empty list there is no row to reselect.
                if (Globals.Blades.Count > 0)
                {
                    try
                    {
                        // If nothing was selected before, lselected_row is -1. The indexer throws,
                        // the error is swallowed, and whatever selection the grid made while
                        // adding rows is kept.
                        _gridBlades.Rows[lselected_row].Selected = true;
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling is logged. Rows added before it stay in the grid.
                Globals.LogException(ex);
            }
        }


        /// <summary>
        /// Fills the lower grid for the selected enclosure, but only when it is connected. Each
        /// chassis row is followed by its blades: rows for the same chassisId whose MAC0 is not
        /// empty. The element list is scanned once per chassis. For example, 2 chassis among 34
        /// elements means 68 checks.
        /// </summary>
        private void drawTree()
        {
            try
            {
                // This returns before the clear below, so with no enclosures the lower grid keeps
                // any rows it already had.
                if (Globals.Blades.Count == 0)
                    return;

                int row = 0;
                // With no selection, this is Guid.Empty. If the lookup on the next line throws,
                // the outer catch logs it and the lower grid is not cleared.
                Guid _actice = this.active;
                pxeBladeClassObjects bladetree = Globals.Blades[_actice].BladeTree;
                // Cleared before the connection check, so a disconnected enclosure, or one with no
                // tree elements, shows an empty grid rather than stale rows.
                _gridBladeEnclosure.Rows.Clear();
                if (bladetree.treeElements != null)
                {
                    if (Globals.Blades[_actice].ConnectionState == HostSystemConnectionState.connected)
                    {
                        foreach (pxeBladeObjects obj in bladetree.treeElements)
                        {
                            // Chassis rows carry the chassis id and icon, and blade rows follow
                            // directly beneath them.
                            if (obj.element == pxeUCSelement.chassis)
                            {
                                row = _gridBladeEnclosure.Rows.Add();
                                _gridBladeEnclosure.Rows[row].Cells["_colChassis"].Value = obj.chassisId;
                                ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBladeEnclosure.Rows[row].Cells["_colChassis"]).Image = Resources.ciscoChassis;
                                foreach (pxeBladeObjects obj1 in bladetree.treeElements)
                                {
                                    // A non-short-circuit & is used, so all three tests are
                                    // evaluated. A null MAC0 is not equal to string.Empty, so such
                                    // a blade passes this test.
                                    if ((obj1.element == pxeUCSelement.blade) & (obj1.chassisId == obj.chassisId) & (obj1.MAC0 != string.Empty))
                                    {
                                        row = _gridBladeEnclosure.Rows.Add();
                                        ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBladeEnclosure.Rows[row].Cells["_colBlade"]).Image = Resources.ciscoBlade;
                                        _gridBladeEnclosure.Rows[row].Cells["_colBlade"].Value = obj1.slotId;
                                        if (obj1.MAC0 != string.Empty)
                                        {
                                            ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBladeEnclosure.Rows[row].Cells["_colEth0"]).Image = Resources.ciscoInterfaceCard;
                                            // For a blade whose MAC0 is null, this call throws.
                                            // The outer catch then ends the drawing, and the rows
                                            // added so far are left in place.
                                            _gridBladeEnclosure.Rows[row].Cells["_colEth0"].Value = obj1.MAC0.ToString();
                                        }
                                        // An empty MAC1 leaves the eth1 cell blank for that blade.
                                        if (obj1.MAC1 != string.Empty)
                                        {
                                            ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridBladeEnclosure.Rows[row].Cells["_colEth1"]).Image = Resources.ciscoInterfaceCard;
                                            _gridBladeEnclosure.Rows[row].Cells["_colEth1"].Value = obj1.MAC1.ToString();
                                        }
                                        // A failed host lookup only leaves this blade's Host cell
                                        // empty and does not stop the remaining blades.
                                        try
                                        {
                                            // Guid.Empty marks a blade with no host assigned, and
                                            // its Host cell stays blank.
                                            if (obj1.HostGuid != Guid.Empty)
                                            {
                                                _gridBladeEnclosure.Rows[row].Cells["_colHost"].Value = Globals.Hosts[obj1.HostGuid].hostName;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// Removal is refused, before any confirmation, while any host's blade GUID matches this
        /// enclosure. Nothing is removed without a Yes answer.
        /// </summary>
        void removeBlade(System.Guid lguid)
        {
            try
            {
                // With no selected row, nothing happens, not even a message. This also covers the
                // Guid.Empty passed from Remove when nothing is selected.
                if (_gridBlades.SelectedRows.Count > 0)
                {
                    foreach (ESXHost h in Globals.Hosts)
                    {
                        // The first host found referring to the enclosure stops the removal, and
                        // it is the only host reported.
                        if (h.blade.GUID == lguid)
                        {
                            Dialogs.ShowError(String.Format("Host {0} depend from this enclosure {1}", h.fullyQualifiedDomainName, Globals.Blades[lguid].connectSpec.hostName), "Cannot remove build");
                            Globals.log.ErrorFormat("Cannot remove Enclosure - Host {0} depend from it {1}", h.fullyQualifiedDomainName, Globals.Blades[lguid].connectSpec.hostName);
                            return;
                        }
                    }
                    if (Dialogs.ShowYesNoQs(String.Format("Are you sure remove this enclosure {0} ? ", Globals.Blades[lguid].connectSpec.hostName), "Remove Enclosure") == DialogResult.Yes)
                    {
                        // Only the server is told. The local list changes through the reload that
                        // the constructor attached to this command.
                        Globals.PXEManager.bladeRemove(lguid);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// Grid first, then tree, so the tree follows the selection that DesigneGrid restored.
        /// </summary>
        private void ucSetBlades_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the control does nothing; it only rebuilds when it is shown.
            if (this.Visible)
            {
                DesigneGrid();
                drawTree();
            }
        }

        /// <summary>
        /// Same wizard, seeded with the existing enclosure. The server update is made only on OK.
        /// </summary>
        void updateBlade(pxeBladeSystem lblade)
        {
            try
            {
                FormAddBladeWizzard f = new FormAddBladeWizzard(lblade);
                f.Run(this.ParentForm);
                // This matches addBlade, so pending window messages are handled after the wizard
                // closes and before the update is sent.
                Application.DoEvents();
                if (f.DialogResult == DialogResult.OK)
                {
                    Globals.PXEManager.bladeUpdate(f.blade, f.Password);
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                // As with adding, the reload still runs after a failed update.
                Dialogs.ShowError("Error to update blade");
            }
        }
        /// <summary>
        /// Because a handler is attached, the grid does not show its default data-error dialog.
        /// Errors in the enclosure grid are dropped without logging.
        /// </summary>
        private void _gridBlades_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Refresh is enabled only while no poll is running and the enclosure is connected. Enable
        /// and Disable are always opposite. If the lookup throws, for example with no selection,
        /// the items keep their last states.
        /// </summary>
        private void _gridBlades_MenuInitializing(object sender, MenuInitializingEventArgs e)
        {
            try
            {
                // The flag is read from the UI thread while the polling thread may still be
                // writing it. A running poll or a connection state other than connected keeps
                // Refresh disabled.
                _mnuRefreshTree.Enabled = !taskRunning && (Globals.Blades[active].ConnectionState == HostSystemConnectionState.connected);
                

                if (Globals.Blades[active].Enabled)
                {
                    _menuDisable.Enabled = true;
                    _menuEnable.Enabled = false;
                }
                else
                {
                    _menuDisable.Enabled = false;
                    _menuEnable.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }

        }

        /// <summary>
        /// With no selection but some rows present, this selects row 0, which raises
        /// SelectionChanged again before the code below continues.
        /// </summary>
        private void _gridBlades_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // If the grid has no rows, this returns without touching the lower grid.
                if (this.SelectedRow == -1)
                {
                    if (this._gridBlades.Rows.Count > 0)
                    {
                        this._gridBlades.Rows[0].Selected = true;
                    }
                    else
                    {
                        return;
                    }
                }
                if (this.SelectedRow > this._gridBlades.Rows.Count)
                {
                    return;
                }

                if (this._gridBlades.Rows[this.SelectedRow] == null)
                {
                    return;
                }
                // A row whose GUID cell has no value yet stops here, before the Guid parse would
                // throw.
                if (_gridBlades.Rows[SelectedRow].Cells["_colGuid"].Value == null)
                {
                    return;
                }
                // Kept in the Selected field, then the blade grid is redrawn for the new
                // enclosure.
                Selected = new Guid(_gridBlades.Rows[SelectedRow].Cells["_colGuid"].Value.ToString());
                this.drawTree();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }

        }

        /// <summary>
        /// Same as the enclosure grid: attaching a handler suppresses the default dialog, and
        /// blade-grid data errors are dropped.
        /// </summary>
        private void _gridBlade_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void _menuAddBlade_Executed(object sender, EventArgs e)
        {
            this.addBlade();
        }

        /// <summary>
        /// The server is told first. The local flag changes only if that call returns, so a failure
        /// leaves both sides unchanged. The grid is not redrawn here.
        /// </summary>
        private void _menuDisable_Executed(object sender, EventArgs e)
        {
            try
            {
                Guid g = this.active;
                // This guard makes a repeated Disable on an enclosure that is already disabled do
                // nothing and send no server call.
                if (Globals.Blades[g].Enabled)
                {
                    // The server call uses the GUID stored on the enclosure object, not the grid
                    // value g.
                    Globals.PXEManager.bladeEnable(false, Globals.Blades[g].GUID);
                    Globals.Blades[g].Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void _menuEnable_Executed(object sender, EventArgs e)
        {
            try
            {
                Guid g = this.active;
                // This mirrors Disable. The server is called first, and the local flag becomes
                // true only if that call returns without throwing.
                if (!Globals.Blades[g].Enabled)
                {
                    Globals.PXEManager.bladeEnable(true, Globals.Blades[g].GUID);
                    Globals.Blades[g].Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        private void _menuRemove_Executed(object sender, EventArgs e)
        {
            this.removeBlade(this.active);
        }

        private void _mnuEdit_Executed(object sender, EventArgs e)
        {
            // The enclosure lookup runs in this handler, before updateBlade's try block, so a
            // failed lookup is not caught there.
            this.updateBlade(Globals.Blades[active]);
        }

        private void _mnuManagement_Executed(object sender, EventArgs e)
        {
            new Process() 
            {
                StartInfo =
                {
                    FileName = String.Format("http{2}://{0}:{1}",Globals.Blades[active].connectSpec.hostName, Globals.Blades[active].connectSpec.port, (Globals.Blades[active].connectSpec.SSL ? "s": String.Empty))
                }
            }.Start();
        }

        private void _mnuRefreshTree_Executed(object sender, EventArgs e)
        {
            // This only starts the server task. The tree shows new data after the poll stores it
            // and the bottom grid is drawn again.
            this.getBlades(this.active);
        }
    }
}
