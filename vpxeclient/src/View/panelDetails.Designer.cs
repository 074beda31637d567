 namespace vpxeclient.View
{
    using System;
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
    using vpxeclient.Properties;
    using vpxeclient.Wizard.HostWizard;
    using vpxeclient.Controls;

    partial class panelDetails
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            ExtendedRichTextBox.CharStyle charStyle1 = new ExtendedRichTextBox.CharStyle();
            ExtendedRichTextBox.ParaLineSpacing paraLineSpacing1 = new ExtendedRichTextBox.ParaLineSpacing();
            ExtendedRichTextBox.ParaListStyle paraListStyle1 = new ExtendedRichTextBox.ParaListStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this._mnuHostStateArchiveSelect = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuHostStateArchiveEdit = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuHostStateArchiveDelete = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._tlHostState = new System.Windows.Forms.TableLayoutPanel();
            this._slpnlCommands = new SlidePanel();
            this._linklabelPowerON = new VMware.CustomControls.ImageLinkLabelEx();
            this._linklabelResetHostState = new VMware.CustomControls.ImageLinkLabelEx();
            this._linklabelSaveHostState = new VMware.CustomControls.ImageLinkLabelEx();
            this._linklabelPowerReboot = new VMware.CustomControls.ImageLinkLabelEx();
            this._linklabelPowerOFF = new VMware.CustomControls.ImageLinkLabelEx();
            this._linklabelRestoreHostState = new VMware.CustomControls.ImageLinkLabelEx();
            this._linklabelEdit = new VMware.CustomControls.ImageLinkLabelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._separator = new System.Windows.Forms.Label();
            this._gridArchive = new VMware.CustomControls.GridViewEx.GridViewEx();
            this.ActiveCol = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.DateCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this.SizeCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colAgent = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colManual = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colBuild = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColGuid = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this.NoteCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this._lbltitle = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._imageLinkAdminView = new VMware.CustomControls.ImageLinkLabelEx();
            this._lblHostType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._btnlog = new VMware.CustomControls.ButtonEx();
            this._btnUpdateForm = new VMware.CustomControls.ButtonEx();
            this._btnInfo = new VMware.CustomControls.ButtonEx();
            this._btnArchive = new VMware.CustomControls.ButtonEx();
            this._panelConvert = new System.Windows.Forms.Panel();
            this._lnkConvertTOESXi = new System.Windows.Forms.LinkLabel();
            this._tlHostInfo = new vpxeclient.Controls.ucDetails();
            this._tableLog = new System.Windows.Forms.TableLayoutPanel();
            this.slidePanel1 = new SlidePanel();
            this._imgExportLog = new VMware.CustomControls.ImageLinkLabelEx();
            this._imgLinkCleanLog = new VMware.CustomControls.ImageLinkLabelEx();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this._extRichTextLog = new ExtendedRichTextBox();
            this._panelUpdates = new System.Windows.Forms.TableLayoutPanel();
            this._slidePatch = new SlidePanel();
            this._imgLinkUpgradeHost = new VMware.CustomControls.ImageLinkLabelEx();
            this._imgLinkExitMaintenance = new VMware.CustomControls.ImageLinkLabelEx();
            this._imgLinkEnterMaintenance = new VMware.CustomControls.ImageLinkLabelEx();
            this._imgLinkScanHost = new VMware.CustomControls.ImageLinkLabelEx();
            this._imgLinkUpdateHost = new VMware.CustomControls.ImageLinkLabelEx();
            this._imgLinkReboot = new VMware.CustomControls.ImageLinkLabelEx();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this._gridPatches = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colSummary = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colDescription = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colReleaseDate = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colinstallDate = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colkbUrl = new VMware.CustomControls.GridViewEx.Columns.GridViewExLinkColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this._lblPatchesDate = new System.Windows.Forms.Label();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogLog = new System.Windows.Forms.SaveFileDialog();
            this._tlHostState.SuspendLayout();
            this._slpnlCommands.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridArchive)).BeginInit();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this._panelConvert.SuspendLayout();
            this._tableLog.SuspendLayout();
            this.slidePanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            this._panelUpdates.SuspendLayout();
            this._slidePatch.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridPatches)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 1;
            // 
            // columnHeader3
            // 
            this.columnHeader3.DisplayIndex = 2;
            // 
            // _mnuHostStateArchiveSelect
            // 
            this._mnuHostStateArchiveSelect.Text = "Select";
            this._mnuHostStateArchiveSelect.Executed += new System.EventHandler(this._mnuHostStateArchiveSelect_Executed);
            // 
            // _mnuHostStateArchiveEdit
            // 
            this._mnuHostStateArchiveEdit.Text = "Edit";
            this._mnuHostStateArchiveEdit.Executed += new System.EventHandler(this._mnuHostStateArchiveEdit_Executed);
            // 
            // _mnuHostStateArchiveDelete
            // 
            this._mnuHostStateArchiveDelete.Text = "Delete";
            this._mnuHostStateArchiveDelete.Executed += new System.EventHandler(this._mnuHostStateArchiveDelete_Executed);
            // 
            // _tlHostState
            // 
            this._tlHostState.AutoSize = true;
            this._tlHostState.ColumnCount = 2;
            this._tlHostState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this._tlHostState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlHostState.Controls.Add(this._slpnlCommands, 0, 0);
            this._tlHostState.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this._tlHostState.Location = new System.Drawing.Point(811, 28);
            this._tlHostState.Name = "_tlHostState";
            this._tlHostState.RowCount = 1;
            this._tlHostState.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlHostState.Size = new System.Drawing.Size(1110, 400);
            this._tlHostState.TabIndex = 37;
            // 
            // _slpnlCommands
            // 
            this._slpnlCommands.BackColor = System.Drawing.Color.White;
            this._slpnlCommands.CollapsBox = true;
            this._slpnlCommands.Collapsed = false;
            this._slpnlCommands.Controls.Add(this._linklabelPowerON);
            this._slpnlCommands.Controls.Add(this._linklabelResetHostState);
            this._slpnlCommands.Controls.Add(this._linklabelSaveHostState);
            this._slpnlCommands.Controls.Add(this._linklabelPowerReboot);
            this._slpnlCommands.Controls.Add(this._linklabelPowerOFF);
            this._slpnlCommands.Controls.Add(this._linklabelRestoreHostState);
            this._slpnlCommands.Controls.Add(this._linklabelEdit);
            this._slpnlCommands.HeaderLink = null;
            this._slpnlCommands.HeaderText = "Commands";
            this._slpnlCommands.Location = new System.Drawing.Point(3, 3);
            this._slpnlCommands.Name = "_slpnlCommands";
            this._slpnlCommands.Size = new System.Drawing.Size(184, 234);
            this._slpnlCommands.SlideDownOnCollapse = false;
            this._slpnlCommands.TabIndex = 31;
            // 
            // _linklabelPowerON
            // 
            this._linklabelPowerON.AutoSize = true;
            this._linklabelPowerON.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._linklabelPowerON.Image = global::vpxeclient.Properties.Resources.hostPowerOn;
            this._linklabelPowerON.Location = new System.Drawing.Point(9, 136);
            this._linklabelPowerON.Name = "_linklabelPowerON";
            this._linklabelPowerON.Size = new System.Drawing.Size(174, 19);
            this._linklabelPowerON.TabIndex = 4;
            this._linklabelPowerON.Text = "Wake On Lan";
            this._linklabelPowerON.LinkClicked += new System.EventHandler(this._linklabelPowerON_LinkClicked);
            // 
            // _linklabelResetHostState
            // 
            this._linklabelResetHostState.AutoSize = true;
            this._linklabelResetHostState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._linklabelResetHostState.Image = global::vpxeclient.Properties.Resources.HostResetFirmware;
            this._linklabelResetHostState.Location = new System.Drawing.Point(9, 82);
            this._linklabelResetHostState.Name = "_linklabelResetHostState";
            this._linklabelResetHostState.Size = new System.Drawing.Size(174, 19);
            this._linklabelResetHostState.TabIndex = 2;
            this._linklabelResetHostState.Text = "Reset Host State";
            this._linklabelResetHostState.LinkClicked += new System.EventHandler(this._linklabelResetHostState_LinkClicked);
            // 
            // _linklabelSaveHostState
            // 
            this._linklabelSaveHostState.AutoSize = true;
            this._linklabelSaveHostState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._linklabelSaveHostState.Image = global::vpxeclient.Properties.Resources.HostBackupFirmware;
            this._linklabelSaveHostState.Location = new System.Drawing.Point(9, 28);
            this._linklabelSaveHostState.Name = "_linklabelSaveHostState";
            this._linklabelSaveHostState.Size = new System.Drawing.Size(174, 19);
            this._linklabelSaveHostState.TabIndex = 0;
            this._linklabelSaveHostState.Text = "Save Host State";
            this._linklabelSaveHostState.LinkClicked += new System.EventHandler(this._linklabelSaveHostState_LinkClicked);
            // 
            // _linklabelPowerReboot
            // 
            this._linklabelPowerReboot.AutoSize = true;
            this._linklabelPowerReboot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._linklabelPowerReboot.Image = global::vpxeclient.Properties.Resources.HostRestart;
            this._linklabelPowerReboot.Location = new System.Drawing.Point(9, 163);
            this._linklabelPowerReboot.Name = "_linklabelPowerReboot";
            this._linklabelPowerReboot.Size = new System.Drawing.Size(174, 19);
            this._linklabelPowerReboot.TabIndex = 6;
            this._linklabelPowerReboot.Text = "Reboot";
            this._linklabelPowerReboot.LinkClicked += new System.EventHandler(this._linklabelPowerReboot_LinkClicked);
            // 
            // _linklabelPowerOFF
            // 
            this._linklabelPowerOFF.AutoSize = true;
            this._linklabelPowerOFF.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._linklabelPowerOFF.Image = global::vpxeclient.Properties.Resources.HostshutDown;
            this._linklabelPowerOFF.Location = new System.Drawing.Point(9, 190);
            this._linklabelPowerOFF.Name = "_linklabelPowerOFF";
            this._linklabelPowerOFF.Size = new System.Drawing.Size(174, 19);
            this._linklabelPowerOFF.TabIndex = 5;
            this._linklabelPowerOFF.Text = "Shutdown";
            this._linklabelPowerOFF.LinkClicked += new System.EventHandler(this._linklabelPowerOFF_LinkClicked);
            // 
            // _linklabelRestoreHostState
            // 
            this._linklabelRestoreHostState.AutoSize = true;
            this._linklabelRestoreHostState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._linklabelRestoreHostState.Image = global::vpxeclient.Properties.Resources.HostRestoreFirmware;
            this._linklabelRestoreHostState.Location = new System.Drawing.Point(9, 55);
            this._linklabelRestoreHostState.Name = "_linklabelRestoreHostState";
            this._linklabelRestoreHostState.Size = new System.Drawing.Size(174, 19);
            this._linklabelRestoreHostState.TabIndex = 1;
            this._linklabelRestoreHostState.Text = "Restore Host State";
            this._linklabelRestoreHostState.LinkClicked += new System.EventHandler(this._linklabelRestoreHostState_LinkClicked);
            // 
            // _linklabelEdit
            // 
            this._linklabelEdit.AutoSize = true;
            this._linklabelEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._linklabelEdit.Image = global::vpxeclient.Properties.Resources.server_settings;
            this._linklabelEdit.Location = new System.Drawing.Point(9, 109);
            this._linklabelEdit.Name = "_linklabelEdit";
            this._linklabelEdit.Size = new System.Drawing.Size(174, 19);
            this._linklabelEdit.TabIndex = 3;
            this._linklabelEdit.Text = "Edit the Host Configuration";
            this._linklabelEdit.LinkClicked += new System.EventHandler(this._linklabelEdit_LinkClicked);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._separator, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._gridArchive, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(193, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(914, 394);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // _separator
            // 
            this._separator.AutoEllipsis = true;
            this._separator.AutoSize = true;
            this._separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._separator.Dock = System.Windows.Forms.DockStyle.Top;
            this._separator.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._separator.Location = new System.Drawing.Point(3, 19);
            this._separator.Name = "_separator";
            this._separator.Size = new System.Drawing.Size(908, 2);
            this._separator.TabIndex = 21;
            this._separator.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _gridArchive
            // 
            this._gridArchive.AllowUserToAddRows = false;
            this._gridArchive.AllowUserToDeleteRows = false;
            this._gridArchive.AllowUserToResizeRows = false;
            this._gridArchive.BackgroundColor = System.Drawing.Color.White;
            this._gridArchive.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridArchive.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridArchive.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._gridArchive.ColumnHeadersHeight = 17;
            this._gridArchive.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActiveCol,
            this._colName,
            this.DateCol,
            this.SizeCol,
            this._colAgent,
            this._colManual,
            this._colBuild,
            this._ColGuid,
            this.NoteCol});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridArchive.DefaultCellStyle = dataGridViewCellStyle2;
            this._gridArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridArchive.GridColor = System.Drawing.SystemColors.Window;
            this._gridArchive.Location = new System.Drawing.Point(12, 27);
            this._gridArchive.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this._gridArchive.MultiSelect = false;
            this._gridArchive.Name = "_gridArchive";
            this._gridArchive.ReadOnly = true;
            this._gridArchive.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridArchive.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridArchive.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridArchive.RowHeadersVisible = false;
            this._gridArchive.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(70)), ((int)(130)), ((int)(180)));
            this._gridArchive.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(76)), ((int)(134)), ((int)(183)));
            this._gridArchive.RowTemplate.Height = 17;
            this._gridArchive.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(0)), ((int)(0)), ((int)(255)));
            this._gridArchive.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(176)), ((int)(196)), ((int)(222)));
            this._gridArchive.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(235)), ((int)(240)), ((int)(247)));
            this._gridArchive.Size = new System.Drawing.Size(899, 364);
            this._gridArchive.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(245)), ((int)(245)), ((int)(245)));
            this._gridArchive.TabIndex = 25;
            this._gridArchive.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._gridArchive_CellDoubleClick);
            this._gridArchive.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridArchive_DataError);
            // 
            // ActiveCol
            // 
            this.ActiveCol.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.ActiveCol.HeaderText = "Active";
            this.ActiveCol.Image = null;
            this.ActiveCol.Name = "ActiveCol";
            this.ActiveCol.ReadOnly = true;
            this.ActiveCol.Sortable = false;
            this.ActiveCol.Width = 40;
            // 
            // _colName
            // 
            this._colName.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colName.HeaderText = "Name";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            this._colName.Width = 150;
            // 
            // DateCol
            // 
            this.DateCol.HeaderText = "Date";
            this.DateCol.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.DateCol.Name = "DateCol";
            this.DateCol.ReadOnly = true;
            this.DateCol.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.DateCol.Width = 150;
            // 
            // SizeCol
            // 
            this.SizeCol.HeaderText = "Size";
            this.SizeCol.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.SizeCol.Name = "SizeCol";
            this.SizeCol.ReadOnly = true;
            this.SizeCol.Sortable = false;
            this.SizeCol.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.SizeCol.Width = 60;
            // 
            // _colAgent
            // 
            this._colAgent.HeaderText = "Agent";
            this._colAgent.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colAgent.Name = "_colAgent";
            this._colAgent.ReadOnly = true;
            this._colAgent.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colManual
            // 
            this._colManual.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colManual.HeaderText = "Manual";
            this._colManual.Image = null;
            this._colManual.Name = "_colManual";
            this._colManual.ReadOnly = true;
            this._colManual.Width = 44;
            // 
            // _colBuild
            // 
            this._colBuild.HeaderText = "ESXi Build";
            this._colBuild.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colBuild.Name = "_colBuild";
            this._colBuild.ReadOnly = true;
            this._colBuild.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colBuild.Width = 130;
            // 
            // _ColGuid
            // 
            this._ColGuid.HeaderText = "GUID";
            this._ColGuid.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColGuid.Name = "_ColGuid";
            this._ColGuid.ReadOnly = true;
            this._ColGuid.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColGuid.Visible = false;
            // 
            // NoteCol
            // 
            this.NoteCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NoteCol.HeaderText = "Note";
            this.NoteCol.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.NoteCol.Name = "NoteCol";
            this.NoteCol.ReadOnly = true;
            this.NoteCol.Sortable = false;
            this.NoteCol.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._lbltitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(908, 13);
            this.panel2.TabIndex = 27;
            // 
            // _lbltitle
            // 
            this._lbltitle.AutoSize = true;
            this._lbltitle.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbltitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this._lbltitle.ForeColor = System.Drawing.Color.Navy;
            this._lbltitle.Location = new System.Drawing.Point(0, 0);
            this._lbltitle.Name = "_lbltitle";
            this._lbltitle.Size = new System.Drawing.Size(50, 13);
            this._lbltitle.TabIndex = 22;
            this._lbltitle.Text = "Archive";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._imageLinkAdminView);
            this.splitContainer1.Panel1.Controls.Add(this._lblHostType);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this._btnlog);
            this.splitContainer1.Panel1.Controls.Add(this._btnUpdateForm);
            this.splitContainer1.Panel1.Controls.Add(this._btnInfo);
            this.splitContainer1.Panel1.Controls.Add(this._btnArchive);
            this.splitContainer1.Panel1MinSize = 20;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._panelConvert);
            this.splitContainer1.Panel2.Controls.Add(this._tlHostInfo);
            this.splitContainer1.Panel2.Controls.Add(this._tableLog);
            this.splitContainer1.Panel2.Controls.Add(this._panelUpdates);
            this.splitContainer1.Panel2.Controls.Add(this._tlHostState);
            this.splitContainer1.Size = new System.Drawing.Size(1775, 1496);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 38;
            // 
            // _imageLinkAdminView
            // 
            this._imageLinkAdminView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._imageLinkAdminView.AutoSize = true;
            this._imageLinkAdminView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imageLinkAdminView.Image = global::vpxeclient.Properties.Resources.MainIconx16;
            this._imageLinkAdminView.Location = new System.Drawing.Point(1692, 8);
            this._imageLinkAdminView.Name = "_imageLinkAdminView";
            this._imageLinkAdminView.Size = new System.Drawing.Size(81, 19);
            this._imageLinkAdminView.TabIndex = 26;
            this._imageLinkAdminView.Text = "Admin View";
            this._imageLinkAdminView.Visible = false;
            this._imageLinkAdminView.LinkClicked += new System.EventHandler(this._imageLinkAdminView_LinkClicked);
            // 
            // _lblHostType
            // 
            this._lblHostType.AutoSize = true;
            this._lblHostType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblHostType.ForeColor = System.Drawing.Color.DarkBlue;
            this._lblHostType.Location = new System.Drawing.Point(437, 8);
            this._lblHostType.Name = "_lblHostType";
            this._lblHostType.Size = new System.Drawing.Size(59, 13);
            this._lblHostType.TabIndex = 25;
            this._lblHostType.Text = ".............";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.DarkBlue;
            this.label10.Location = new System.Drawing.Point(3, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 13);
            this.label10.TabIndex = 24;
            this.label10.Text = "View Host  :";
            // 
            // _btnlog
            // 
            this._btnlog.AcceptButton = true;
            this._btnlog.AntiAliasedText = false;
            this._btnlog.AutoArrange = true;
            this._btnlog.BackgroundImageEx = null;
            this._btnlog.BorderColor = System.Drawing.SystemColors.ControlDark;
            this._btnlog.ButtonTextOptions = VMware.CustomControls.ButtonTextOptions.Text;
            this._btnlog.DownArrowImage = null;
            this._btnlog.DownStateColor = System.Drawing.Color.DimGray;
            this._btnlog.DropDownHitTestAll = false;
            this._btnlog.DXRgn = 0;
            this._btnlog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btnlog.GapBorder = 4;
            this._btnlog.GapEx = 0;
            this._btnlog.GapParent = 0;
            this._btnlog.GroupID = 0;
            this._btnlog.HasBorder = true;
            this._btnlog.HasRaisedBorder = true;
            this._btnlog.HasSeparator = true;
            this._btnlog.HasText = true;
            this._btnlog.ID = "";
            this._btnlog.ImageCount = 0;
            this._btnlog.ImageResid = null;
            this._btnlog.Location = new System.Drawing.Point(339, 5);
            this._btnlog.Name = "_btnlog";
            this._btnlog.NormalStateColor = System.Drawing.SystemColors.ControlDark;
            this._btnlog.RgnStyle = VMware.CustomControls.ButtonRgnStyle.Rectangle;
            this._btnlog.Size = new System.Drawing.Size(58, 16);
            this._btnlog.State = VMware.CustomControls.ButtonState.Normal;
            this._btnlog.Style = VMware.CustomControls.ButtonStyle.Standard;
            this._btnlog.StyleEx = 0;
            this._btnlog.TabIndex = 20;
            this._btnlog.TabStyleButton = false;
            this._btnlog.Text = "Messages";
            this._btnlog.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
            this._btnlog.TextDownStateColor = System.Drawing.SystemColors.ControlText;
            this._btnlog.TextOnRight = false;
            this._btnlog.TextOverStateColor = System.Drawing.SystemColors.ControlText;
            this._btnlog.Tooltip = "";
            this._btnlog.TransparentColor = System.Drawing.Color.Empty;
            this._btnlog.UseAlphaOnMouseOver = false;
            this._btnlog.UseVisualStyleBackColor = true;
            this._btnlog.Click += new System.EventHandler(this._btnlog_Click);
            // 
            // _btnUpdateForm
            // 
            this._btnUpdateForm.AcceptButton = true;
            this._btnUpdateForm.AntiAliasedText = false;
            this._btnUpdateForm.AutoArrange = true;
            this._btnUpdateForm.BackgroundImageEx = null;
            this._btnUpdateForm.BorderColor = System.Drawing.SystemColors.ControlDark;
            this._btnUpdateForm.ButtonTextOptions = VMware.CustomControls.ButtonTextOptions.Text;
            this._btnUpdateForm.DownArrowImage = null;
            this._btnUpdateForm.DownStateColor = System.Drawing.Color.DimGray;
            this._btnUpdateForm.DropDownHitTestAll = false;
            this._btnUpdateForm.DXRgn = 0;
            this._btnUpdateForm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btnUpdateForm.GapBorder = 4;
            this._btnUpdateForm.GapEx = 0;
            this._btnUpdateForm.GapParent = 0;
            this._btnUpdateForm.GroupID = 0;
            this._btnUpdateForm.HasBorder = true;
            this._btnUpdateForm.HasRaisedBorder = true;
            this._btnUpdateForm.HasSeparator = true;
            this._btnUpdateForm.HasText = true;
            this._btnUpdateForm.ID = "";
            this._btnUpdateForm.ImageCount = 0;
            this._btnUpdateForm.ImageResid = null;
            this._btnUpdateForm.Location = new System.Drawing.Point(254, 5);
            this._btnUpdateForm.Name = "_btnUpdateForm";
            this._btnUpdateForm.NormalStateColor = System.Drawing.SystemColors.ControlDark;
            this._btnUpdateForm.RgnStyle = VMware.CustomControls.ButtonRgnStyle.Rectangle;
            this._btnUpdateForm.Size = new System.Drawing.Size(73, 16);
            this._btnUpdateForm.State = VMware.CustomControls.ButtonState.Normal;
            this._btnUpdateForm.Style = VMware.CustomControls.ButtonStyle.Standard;
            this._btnUpdateForm.StyleEx = 0;
            this._btnUpdateForm.TabIndex = 20;
            this._btnUpdateForm.TabStyleButton = false;
            this._btnUpdateForm.Text = "Host Patches";
            this._btnUpdateForm.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
            this._btnUpdateForm.TextDownStateColor = System.Drawing.SystemColors.ControlText;
            this._btnUpdateForm.TextOnRight = false;
            this._btnUpdateForm.TextOverStateColor = System.Drawing.SystemColors.ControlText;
            this._btnUpdateForm.Tooltip = "";
            this._btnUpdateForm.TransparentColor = System.Drawing.Color.Empty;
            this._btnUpdateForm.UseAlphaOnMouseOver = false;
            this._btnUpdateForm.UseVisualStyleBackColor = true;
            this._btnUpdateForm.Click += new System.EventHandler(this._btnUpdateForm_Click);
            // 
            // _btnInfo
            // 
            this._btnInfo.AcceptButton = true;
            this._btnInfo.AntiAliasedText = false;
            this._btnInfo.AutoArrange = true;
            this._btnInfo.BackgroundImageEx = null;
            this._btnInfo.BorderColor = System.Drawing.SystemColors.ControlDark;
            this._btnInfo.ButtonTextOptions = VMware.CustomControls.ButtonTextOptions.Text;
            this._btnInfo.DownArrowImage = null;
            this._btnInfo.DownStateColor = System.Drawing.Color.DimGray;
            this._btnInfo.DropDownHitTestAll = false;
            this._btnInfo.DXRgn = 0;
            this._btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btnInfo.GapBorder = 4;
            this._btnInfo.GapEx = 0;
            this._btnInfo.GapParent = 0;
            this._btnInfo.GroupID = 0;
            this._btnInfo.HasBorder = true;
            this._btnInfo.HasRaisedBorder = true;
            this._btnInfo.HasSeparator = true;
            this._btnInfo.HasText = true;
            this._btnInfo.ID = "";
            this._btnInfo.ImageCount = 0;
            this._btnInfo.ImageResid = null;
            this._btnInfo.Location = new System.Drawing.Point(174, 5);
            this._btnInfo.Name = "_btnInfo";
            this._btnInfo.NormalStateColor = System.Drawing.SystemColors.ControlDark;
            this._btnInfo.RgnStyle = VMware.CustomControls.ButtonRgnStyle.Rectangle;
            this._btnInfo.Size = new System.Drawing.Size(70, 16);
            this._btnInfo.State = VMware.CustomControls.ButtonState.Normal;
            this._btnInfo.Style = VMware.CustomControls.ButtonStyle.Standard;
            this._btnInfo.StyleEx = 0;
            this._btnInfo.TabIndex = 20;
            this._btnInfo.TabStyleButton = false;
            this._btnInfo.Text = "Detailed Info";
            this._btnInfo.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
            this._btnInfo.TextDownStateColor = System.Drawing.SystemColors.ControlText;
            this._btnInfo.TextOnRight = false;
            this._btnInfo.TextOverStateColor = System.Drawing.SystemColors.ControlText;
            this._btnInfo.Tooltip = "";
            this._btnInfo.TransparentColor = System.Drawing.Color.Empty;
            this._btnInfo.UseAlphaOnMouseOver = false;
            this._btnInfo.UseVisualStyleBackColor = true;
            this._btnInfo.Click += new System.EventHandler(this._btnInfo_Click);
            // 
            // _btnArchive
            // 
            this._btnArchive.AcceptButton = true;
            this._btnArchive.AntiAliasedText = false;
            this._btnArchive.AutoArrange = true;
            this._btnArchive.BackgroundImageEx = null;
            this._btnArchive.BorderColor = System.Drawing.SystemColors.ControlDark;
            this._btnArchive.ButtonTextOptions = VMware.CustomControls.ButtonTextOptions.Text;
            this._btnArchive.DownArrowImage = null;
            this._btnArchive.DownStateColor = System.Drawing.Color.DimGray;
            this._btnArchive.DropDownHitTestAll = false;
            this._btnArchive.DXRgn = 0;
            this._btnArchive.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btnArchive.GapBorder = 4;
            this._btnArchive.GapEx = 0;
            this._btnArchive.GapParent = 0;
            this._btnArchive.GroupID = 0;
            this._btnArchive.HasBorder = true;
            this._btnArchive.HasRaisedBorder = true;
            this._btnArchive.HasSeparator = true;
            this._btnArchive.HasText = true;
            this._btnArchive.ID = "";
            this._btnArchive.ImageCount = 0;
            this._btnArchive.ImageResid = null;
            this._btnArchive.Location = new System.Drawing.Point(86, 5);
            this._btnArchive.Name = "_btnArchive";
            this._btnArchive.NormalStateColor = System.Drawing.SystemColors.ControlDark;
            this._btnArchive.RgnStyle = VMware.CustomControls.ButtonRgnStyle.Rectangle;
            this._btnArchive.Size = new System.Drawing.Size(78, 16);
            this._btnArchive.State = VMware.CustomControls.ButtonState.Normal;
            this._btnArchive.Style = VMware.CustomControls.ButtonStyle.Standard;
            this._btnArchive.StyleEx = 0;
            this._btnArchive.TabIndex = 19;
            this._btnArchive.TabStyleButton = false;
            this._btnArchive.Text = "States archive";
            this._btnArchive.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
            this._btnArchive.TextDownStateColor = System.Drawing.SystemColors.ControlText;
            this._btnArchive.TextOnRight = false;
            this._btnArchive.TextOverStateColor = System.Drawing.SystemColors.ControlText;
            this._btnArchive.Tooltip = "";
            this._btnArchive.TransparentColor = System.Drawing.Color.Empty;
            this._btnArchive.UseAlphaOnMouseOver = false;
            this._btnArchive.UseVisualStyleBackColor = true;
            this._btnArchive.Click += new System.EventHandler(this._btnArchive_Click);
            // 
            // _panelConvert
            // 
            this._panelConvert.Controls.Add(this._lnkConvertTOESXi);
            this._panelConvert.Location = new System.Drawing.Point(329, 58);
            this._panelConvert.Name = "_panelConvert";
            this._panelConvert.Size = new System.Drawing.Size(349, 155);
            this._panelConvert.TabIndex = 41;
            this._panelConvert.Visible = false;
            // 
            // _lnkConvertTOESXi
            // 
            this._lnkConvertTOESXi.AutoSize = true;
            this._lnkConvertTOESXi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lnkConvertTOESXi.LinkArea = new System.Windows.Forms.LinkArea(0, 3000);
            this._lnkConvertTOESXi.Location = new System.Drawing.Point(78, 55);
            this._lnkConvertTOESXi.Name = "_lnkConvertTOESXi";
            this._lnkConvertTOESXi.Size = new System.Drawing.Size(413, 25);
            this._lnkConvertTOESXi.TabIndex = 0;
            this._lnkConvertTOESXi.TabStop = true;
            this._lnkConvertTOESXi.Text = "Convert this VMware ESX Server to VMware ESXi Server";
            this._lnkConvertTOESXi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._lnkConvertTOESXi.UseCompatibleTextRendering = true;
            this._lnkConvertTOESXi.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkConvertTOESXi_LinkClicked);
            // 
            // _tlHostInfo
            // 
            this._tlHostInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tlHostInfo.Location = new System.Drawing.Point(6, 1204);
            this._tlHostInfo.Name = "_tlHostInfo";
            this._tlHostInfo.Size = new System.Drawing.Size(1100, 349);
            this._tlHostInfo.TabIndex = 40;
            // 
            // _tableLog
            // 
            this._tableLog.AutoSize = true;
            this._tableLog.ColumnCount = 2;
            this._tableLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this._tableLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLog.Controls.Add(this.slidePanel1, 0, 0);
            this._tableLog.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this._tableLog.Location = new System.Drawing.Point(615, 780);
            this._tableLog.Name = "_tableLog";
            this._tableLog.RowCount = 1;
            this._tableLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLog.Size = new System.Drawing.Size(1110, 400);
            this._tableLog.TabIndex = 39;
            // 
            // slidePanel1
            // 
            this.slidePanel1.BackColor = System.Drawing.Color.White;
            this.slidePanel1.CollapsBox = true;
            this.slidePanel1.Collapsed = false;
            this.slidePanel1.Controls.Add(this._imgExportLog);
            this.slidePanel1.Controls.Add(this._imgLinkCleanLog);
            this.slidePanel1.HeaderLink = null;
            this.slidePanel1.HeaderText = "Commands";
            this.slidePanel1.Location = new System.Drawing.Point(3, 3);
            this.slidePanel1.Name = "slidePanel1";
            this.slidePanel1.Size = new System.Drawing.Size(184, 106);
            this.slidePanel1.SlideDownOnCollapse = false;
            this.slidePanel1.TabIndex = 31;
            // 
            // _imgExportLog
            // 
            this._imgExportLog.AutoSize = true;
            this._imgExportLog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imgExportLog.Image = global::vpxeclient.Properties.Resources.exportLog;
            this._imgExportLog.Location = new System.Drawing.Point(9, 28);
            this._imgExportLog.Name = "_imgExportLog";
            this._imgExportLog.Size = new System.Drawing.Size(174, 19);
            this._imgExportLog.TabIndex = 0;
            this._imgExportLog.Text = "Export Log";
            this._imgExportLog.LinkClicked += new System.EventHandler(this._imgExportLog_LinkClicked);
            // 
            // _imgLinkCleanLog
            // 
            this._imgLinkCleanLog.AutoSize = true;
            this._imgLinkCleanLog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imgLinkCleanLog.Image = global::vpxeclient.Properties.Resources.logDel;
            this._imgLinkCleanLog.Location = new System.Drawing.Point(9, 55);
            this._imgLinkCleanLog.Name = "_imgLinkCleanLog";
            this._imgLinkCleanLog.Size = new System.Drawing.Size(174, 19);
            this._imgLinkCleanLog.TabIndex = 1;
            this._imgLinkCleanLog.Text = "Clean log";
            this._imgLinkCleanLog.LinkClicked += new System.EventHandler(this._imgLinkCleanLog_LinkClicked);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this._extRichTextLog, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(193, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(914, 394);
            this.tableLayoutPanel4.TabIndex = 32;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.AutoSize = true;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(3, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(908, 2);
            this.label16.TabIndex = 21;
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label17);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(908, 13);
            this.panel4.TabIndex = 27;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(28, 13);
            this.label17.TabIndex = 22;
            this.label17.Text = "Log";
            // 
            // _extRichTextLog
            // 
            this._extRichTextLog.BackColor = System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(192)));
            this._extRichTextLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this._extRichTextLog.Location = new System.Drawing.Point(3, 24);
            this._extRichTextLog.Name = "_extRichTextLog";
            this._extRichTextLog.ReadOnly = true;
            charStyle1.Bold = false;
            charStyle1.Italic = false;
            charStyle1.Link = false;
            charStyle1.Strikeout = false;
            charStyle1.Underline = false;
            this._extRichTextLog.SelectionCharStyle = charStyle1;
            this._extRichTextLog.SelectionFont2 = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Inch);
            paraLineSpacing1.ExactSpacing = 0;
            paraLineSpacing1.SpacingStyle = ExtendedRichTextBox.ParaLineSpacing.LineSpacingStyle.Unknown;
            this._extRichTextLog.SelectionLineSpacing = paraLineSpacing1;
            paraListStyle1.BulletCharCode = 0;
            paraListStyle1.NumberingStart = 0;
            paraListStyle1.Style = ExtendedRichTextBox.ParaListStyle.ListStyle.NumberAndParenthesis;
            paraListStyle1.Type = ExtendedRichTextBox.ParaListStyle.ListType.None;
            this._extRichTextLog.SelectionListType = paraListStyle1;
            this._extRichTextLog.SelectionOffsetType = ExtendedRichTextBox.OffsetType.None;
            this._extRichTextLog.SelectionSpaceAfter = 0;
            this._extRichTextLog.SelectionSpaceBefore = 0;
            this._extRichTextLog.Size = new System.Drawing.Size(908, 367);
            this._extRichTextLog.TabIndex = 28;
            this._extRichTextLog.Text = "";
            // 
            // _panelUpdates
            // 
            this._panelUpdates.AutoSize = true;
            this._panelUpdates.ColumnCount = 2;
            this._panelUpdates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this._panelUpdates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._panelUpdates.Controls.Add(this._slidePatch, 0, 0);
            this._panelUpdates.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this._panelUpdates.Location = new System.Drawing.Point(32, 355);
            this._panelUpdates.Name = "_panelUpdates";
            this._panelUpdates.RowCount = 1;
            this._panelUpdates.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._panelUpdates.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._panelUpdates.Size = new System.Drawing.Size(1110, 400);
            this._panelUpdates.TabIndex = 38;
            // 
            // _slidePatch
            // 
            this._slidePatch.BackColor = System.Drawing.Color.White;
            this._slidePatch.CollapsBox = true;
            this._slidePatch.Collapsed = false;
            this._slidePatch.Controls.Add(this._imgLinkUpgradeHost);
            this._slidePatch.Controls.Add(this._imgLinkExitMaintenance);
            this._slidePatch.Controls.Add(this._imgLinkEnterMaintenance);
            this._slidePatch.Controls.Add(this._imgLinkScanHost);
            this._slidePatch.Controls.Add(this._imgLinkUpdateHost);
            this._slidePatch.Controls.Add(this._imgLinkReboot);
            this._slidePatch.HeaderLink = null;
            this._slidePatch.HeaderText = "Commands";
            this._slidePatch.Location = new System.Drawing.Point(3, 3);
            this._slidePatch.Name = "_slidePatch";
            this._slidePatch.Size = new System.Drawing.Size(184, 180);
            this._slidePatch.SlideDownOnCollapse = false;
            this._slidePatch.TabIndex = 31;
            // 
            // _imgLinkUpgradeHost
            // 
            this._imgLinkUpgradeHost.AutoSize = true;
            this._imgLinkUpgradeHost.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imgLinkUpgradeHost.Image = global::vpxeclient.Properties.Resources.upgrade;
            this._imgLinkUpgradeHost.Location = new System.Drawing.Point(5, 72);
            this._imgLinkUpgradeHost.Name = "_imgLinkUpgradeHost";
            this._imgLinkUpgradeHost.Size = new System.Drawing.Size(174, 19);
            this._imgLinkUpgradeHost.TabIndex = 11;
            this._imgLinkUpgradeHost.Text = "Upgrade Host";
            this._imgLinkUpgradeHost.LinkClicked += new System.EventHandler(this._imgLinkUpgradeHost_LinkClicked);
            // 
            // _imgLinkExitMaintenance
            // 
            this._imgLinkExitMaintenance.AutoSize = true;
            this._imgLinkExitMaintenance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imgLinkExitMaintenance.Image = global::vpxeclient.Properties.Resources.Host;
            this._imgLinkExitMaintenance.Location = new System.Drawing.Point(4, 118);
            this._imgLinkExitMaintenance.Name = "_imgLinkExitMaintenance";
            this._imgLinkExitMaintenance.Size = new System.Drawing.Size(174, 19);
            this._imgLinkExitMaintenance.TabIndex = 10;
            this._imgLinkExitMaintenance.Text = "Exit Maintenance Mode";
            this._imgLinkExitMaintenance.LinkClicked += new System.EventHandler(this._imgLinkExitMaintenance_LinkClicked);
            // 
            // _imgLinkEnterMaintenance
            // 
            this._imgLinkEnterMaintenance.AutoSize = true;
            this._imgLinkEnterMaintenance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imgLinkEnterMaintenance.Image = global::vpxeclient.Properties.Resources.HostMaintenanceMode;
            this._imgLinkEnterMaintenance.Location = new System.Drawing.Point(4, 95);
            this._imgLinkEnterMaintenance.Name = "_imgLinkEnterMaintenance";
            this._imgLinkEnterMaintenance.Size = new System.Drawing.Size(174, 19);
            this._imgLinkEnterMaintenance.TabIndex = 9;
            this._imgLinkEnterMaintenance.Text = "Enter Maintenance Mode";
            this._imgLinkEnterMaintenance.LinkClicked += new System.EventHandler(this._imgLinkEnterMaintenance_LinkClicked);
            // 
            // _imgLinkScanHost
            // 
            this._imgLinkScanHost.AutoSize = true;
            this._imgLinkScanHost.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imgLinkScanHost.Image = global::vpxeclient.Properties.Resources.scan;
            this._imgLinkScanHost.Location = new System.Drawing.Point(4, 26);
            this._imgLinkScanHost.Name = "_imgLinkScanHost";
            this._imgLinkScanHost.Size = new System.Drawing.Size(174, 19);
            this._imgLinkScanHost.TabIndex = 8;
            this._imgLinkScanHost.Text = "Scan Host";
            this._imgLinkScanHost.LinkClicked += new System.EventHandler(this._imgLinkScanHost_LinkClicked);
            // 
            // _imgLinkUpdateHost
            // 
            this._imgLinkUpdateHost.AutoSize = true;
            this._imgLinkUpdateHost.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imgLinkUpdateHost.Image = global::vpxeclient.Properties.Resources.do_update;
            this._imgLinkUpdateHost.Location = new System.Drawing.Point(4, 49);
            this._imgLinkUpdateHost.Name = "_imgLinkUpdateHost";
            this._imgLinkUpdateHost.Size = new System.Drawing.Size(174, 19);
            this._imgLinkUpdateHost.TabIndex = 7;
            this._imgLinkUpdateHost.Text = "Remediate Host";
            this._imgLinkUpdateHost.LinkClicked += new System.EventHandler(this._linklabelUpdateHost_LinkClicked);
            // 
            // _imgLinkReboot
            // 
            this._imgLinkReboot.AutoSize = true;
            this._imgLinkReboot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._imgLinkReboot.Image = global::vpxeclient.Properties.Resources.HostRestart;
            this._imgLinkReboot.Location = new System.Drawing.Point(4, 141);
            this._imgLinkReboot.Name = "_imgLinkReboot";
            this._imgLinkReboot.Size = new System.Drawing.Size(174, 19);
            this._imgLinkReboot.TabIndex = 6;
            this._imgLinkReboot.Text = "Reboot";
            this._imgLinkReboot.LinkClicked += new System.EventHandler(this._linklabelPowerReboot_LinkClicked);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this._gridPatches, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.splitContainer2, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(193, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(914, 394);
            this.tableLayoutPanel3.TabIndex = 32;
            // 
            // _gridPatches
            // 
            this._gridPatches.AllowUserToAddRows = false;
            this._gridPatches.AllowUserToDeleteRows = false;
            this._gridPatches.AllowUserToResizeRows = false;
            this._gridPatches.BackgroundColor = System.Drawing.Color.White;
            this._gridPatches.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridPatches.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridPatches.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._gridPatches.ColumnHeadersHeight = 17;
            this._gridPatches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colID,
            this._colSummary,
            this._colDescription,
            this._colReleaseDate,
            this._colinstallDate,
            this._colkbUrl});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridPatches.DefaultCellStyle = dataGridViewCellStyle4;
            this._gridPatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridPatches.GridColor = System.Drawing.SystemColors.Window;
            this._gridPatches.Location = new System.Drawing.Point(3, 24);
            this._gridPatches.Name = "_gridPatches";
            this._gridPatches.ReadOnly = true;
            this._gridPatches.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridPatches.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridPatches.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridPatches.RowHeadersVisible = false;
            this._gridPatches.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(70)), ((int)(130)), ((int)(180)));
            this._gridPatches.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(76)), ((int)(134)), ((int)(183)));
            this._gridPatches.RowTemplate.Height = 17;
            this._gridPatches.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(0)), ((int)(0)), ((int)(255)));
            this._gridPatches.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(176)), ((int)(196)), ((int)(222)));
            this._gridPatches.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(235)), ((int)(240)), ((int)(247)));
            this._gridPatches.Size = new System.Drawing.Size(908, 367);
            this._gridPatches.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(245)), ((int)(245)), ((int)(245)));
            this._gridPatches.TabIndex = 28;
            this._gridPatches.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridPatches_DataError);
            // 
            // _colID
            // 
            this._colID.HeaderText = "ID";
            this._colID.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colID.Name = "_colID";
            this._colID.ReadOnly = true;
            this._colID.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colID.Width = 130;
            // 
            // _colSummary
            // 
            this._colSummary.HeaderText = "Summary";
            this._colSummary.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colSummary.Name = "_colSummary";
            this._colSummary.ReadOnly = true;
            this._colSummary.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colSummary.Width = 200;
            // 
            // _colDescription
            // 
            this._colDescription.HeaderText = "Description";
            this._colDescription.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colDescription.Name = "_colDescription";
            this._colDescription.ReadOnly = true;
            this._colDescription.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colDescription.Width = 250;
            // 
            // _colReleaseDate
            // 
            this._colReleaseDate.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colReleaseDate.HeaderText = "Release Date";
            this._colReleaseDate.Image = null;
            this._colReleaseDate.Name = "_colReleaseDate";
            this._colReleaseDate.ReadOnly = true;
            this._colReleaseDate.Width = 130;
            // 
            // _colinstallDate
            // 
            this._colinstallDate.HeaderText = "Install Date";
            this._colinstallDate.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colinstallDate.Name = "_colinstallDate";
            this._colinstallDate.ReadOnly = true;
            this._colinstallDate.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colinstallDate.Width = 130;
            // 
            // _colkbUrl
            // 
            this._colkbUrl.HeaderText = "URL";
            this._colkbUrl.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colkbUrl.LinkColor = System.Drawing.Color.Blue;
            this._colkbUrl.LinksPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colkbUrl.Name = "_colkbUrl";
            this._colkbUrl.ReadOnly = true;
            this._colkbUrl.Width = 150;
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.AutoSize = true;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(3, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(908, 2);
            this.label13.TabIndex = 21;
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this._lblPatchesDate);
            this.splitContainer2.Size = new System.Drawing.Size(908, 13);
            this.splitContainer2.SplitterDistance = 63;
            this.splitContainer2.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Patches";
            // 
            // _lblPatchesDate
            // 
            this._lblPatchesDate.AutoSize = true;
            this._lblPatchesDate.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblPatchesDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblPatchesDate.ForeColor = System.Drawing.Color.Navy;
            this._lblPatchesDate.Location = new System.Drawing.Point(0, 0);
            this._lblPatchesDate.Name = "_lblPatchesDate";
            this._lblPatchesDate.Size = new System.Drawing.Size(0, 13);
            this._lblPatchesDate.TabIndex = 24;
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "Active";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Sortable = false;
            this.gridViewExImageColumn1.Width = 40;
            // 
            // gridViewExImageColumn2
            // 
            this.gridViewExImageColumn2.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn2.HeaderText = "Name";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            this.gridViewExImageColumn2.Width = 120;
            // 
            // _tmrRefresh
            // 
            this._tmrRefresh.Interval = 1000;
            this._tmrRefresh.Tick += new System.EventHandler(this._tmrRefresh_Tick);
            // 
            // saveFileDialogLog
            // 
            this.saveFileDialogLog.Filter = "Log Files|*.log";
            // 
            // panelDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(15, 0);
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "panelDetails";
            this.Size = new System.Drawing.Size(1775, 1496);
            this.Load += new System.EventHandler(this.panelDetails_Load);
            this.VisibleChanged += new System.EventHandler(this.panelDetails_VisibleChanged);
            this.Resize += new System.EventHandler(this.panelDetails_Resize);
            this._tlHostState.ResumeLayout(false);
            this._slpnlCommands.ResumeLayout(false);
            this._slpnlCommands.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridArchive)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this._panelConvert.ResumeLayout(false);
            this._panelConvert.PerformLayout();
            this._tableLog.ResumeLayout(false);
            this.slidePanel1.ResumeLayout(false);
            this.slidePanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this._panelUpdates.ResumeLayout(false);
            this._slidePatch.ResumeLayout(false);
            this._slidePatch.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridPatches)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ImageLinkLabelEx _linklabelEdit;
        private ImageLinkLabelEx _linklabelSaveHostState;
        private ImageLinkLabelEx _linklabelPowerON;
        private SlidePanel _slpnlCommands;
        private ImageLinkLabelEx _linklabelPowerOFF;
        private ImageLinkLabelEx _linklabelPowerReboot;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuHostStateArchiveSelect;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuHostStateArchiveEdit;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuHostStateArchiveDelete;
        private TableLayoutPanel _tlHostState;
        private GridViewEx _gridArchive;
        private SplitContainer splitContainer1;
        private ButtonEx _btnInfo;
        private ButtonEx _btnArchive;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Label _lbltitle;
        private Label _separator;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
        private Label label10;
        private System.Windows.Forms.Timer _tmrRefresh;
        private ImageLinkLabelEx _linklabelRestoreHostState;
        private ImageLinkLabelEx _linklabelResetHostState;
        private Label _lblHostType;
        private ButtonEx _btnUpdateForm;
        private TableLayoutPanel _panelUpdates;
        private SlidePanel _slidePatch;
        private ImageLinkLabelEx _imgLinkUpdateHost;
        private ImageLinkLabelEx _imgLinkReboot;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label13;
        private ImageLinkLabelEx _imgLinkScanHost;
        private ImageLinkLabelEx _imgLinkExitMaintenance;
        private ImageLinkLabelEx _imgLinkEnterMaintenance;
        private GridViewEx _gridPatches;
        private ImageLinkLabelEx _imageLinkAdminView;
        private ButtonEx _btnlog;
        private TableLayoutPanel _tableLog;
        private SlidePanel slidePanel1;
        private ImageLinkLabelEx _imgExportLog;
        private ImageLinkLabelEx _imgLinkCleanLog;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label16;
        private Panel panel4;
        private Label label17;
        private ExtendedRichTextBox _extRichTextLog;
        private SaveFileDialog saveFileDialogLog;
        private vpxeclient.Controls.ucDetails _tlHostInfo;
        private vpxeclient.Controls.GridView.GridViewExImageColumn ActiveCol;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn DateCol;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn SizeCol;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colAgent;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colManual;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colBuild;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColGuid;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn NoteCol;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colSummary;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colDescription;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colReleaseDate;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colinstallDate;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExLinkColumn _colkbUrl;
        private SplitContainer splitContainer2;
        private Label label1;
        private Label _lblPatchesDate;
        private ImageLinkLabelEx _imgLinkUpgradeHost;
        private Panel _panelConvert;
        private LinkLabel _lnkConvertTOESXi;
        
    }
}
