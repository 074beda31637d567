using VMware.CustomControls.GridViewEx.Painters;
using VMware.CustomControls.GridViewEx.Columns;
using vpxeclient.Controls.GridView;
namespace vpxeclient.clSettings
{
    partial class ucSetVCD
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSetVCD));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridVCD = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colUser = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colEnable = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colState = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colGuid = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._menuAddVCD = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuEdit = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._menuEnable = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._menuDisable = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuSepManagement = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuManagement = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuSepRemove = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._menuRemove = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn3 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._splitVCD = new System.Windows.Forms.SplitContainer();
            this._gridVDCDetails = new VMware.CustomControls.GridViewEx.GridViewEx();
            this.imageListvCenter = new System.Windows.Forms.ImageList(this.components);
            this._colPVDCName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colEnabled = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colDatastores = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colVcenter = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridVCD)).BeginInit();
            this._splitVCD.Panel1.SuspendLayout();
            this._splitVCD.Panel2.SuspendLayout();
            this._splitVCD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridVDCDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridVCD
            // 
            this._gridVCD.AllowColumnReorder = false;
            this._gridVCD.AllowUserToAddRows = false;
            this._gridVCD.AllowUserToDeleteRows = false;
            this._gridVCD.AllowUserToResizeRows = false;
            this._gridVCD.BackgroundColor = System.Drawing.Color.White;
            this._gridVCD.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._gridVCD.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridVCD.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._gridVCD.ColumnHeadersHeight = 17;
            this._gridVCD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colName,
            this._colUser,
            this._colEnable,
            this._colState,
            this._colGuid});
            this._gridVCD.ContextMenuManager.DefaultCommands.Add(this._menuAddVCD);
            this._gridVCD.ContextMenuManager.SelectionCommands.Add(this._mnuEdit);
            this._gridVCD.ContextMenuManager.SelectionCommands.Add(this._menuEnable);
            this._gridVCD.ContextMenuManager.SelectionCommands.Add(this._menuDisable);
            this._gridVCD.ContextMenuManager.SelectionCommands.Add(this._mnuSepManagement);
            this._gridVCD.ContextMenuManager.SelectionCommands.Add(this._mnuManagement);
            this._gridVCD.ContextMenuManager.SelectionCommands.Add(this._mnuSepRemove);
            this._gridVCD.ContextMenuManager.SelectionCommands.Add(this._menuRemove);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridVCD.DefaultCellStyle = dataGridViewCellStyle2;
            this._gridVCD.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridVCD.GridColor = System.Drawing.SystemColors.Window;
            this._gridVCD.Location = new System.Drawing.Point(0, 0);
            this._gridVCD.MultiSelect = false;
            this._gridVCD.Name = "_gridVCD";
            this._gridVCD.ReadOnly = true;
            this._gridVCD.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridVCD.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridVCD.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridVCD.RowHeadersVisible = false;
            this._gridVCD.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this._gridVCD.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridVCD.RowTemplate.Height = 17;
            this._gridVCD.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this._gridVCD.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this._gridVCD.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridVCD.Size = new System.Drawing.Size(547, 112);
            this._gridVCD.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridVCD.TabIndex = 28;
            this._gridVCD.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridVCD_DataError);
            this._gridVCD.SelectionChanged += new System.EventHandler(this._gridVCD_SelectionChanged);
            // 
            // _colName
            // 
			this._colName.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
			this._colName.HeaderText = "Hostname";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            this._colName.Width = 140;
            // 
            // _colUser
            // 
            this._colUser.HeaderText = "User";
			this._colUser.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
			this._colUser.Name = "_colUser";
            this._colUser.ReadOnly = true;
			this._colUser.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
			this._colUser.Width = 130;
            // 
            // _colEnable
            // 
			this._colEnable.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
			this._colEnable.HeaderText = "Enabled";
            this._colEnable.Image = null;
            this._colEnable.Name = "_colEnable";
            this._colEnable.ReadOnly = true;
            this._colEnable.Width = 70;
            // 
            // _colState
            // 
			this._colState.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
			this._colState.HeaderText = "State";
            this._colState.Image = null;
            this._colState.Name = "_colState";
            this._colState.ReadOnly = true;
            // 
            // _colGuid
            // 
			this._colGuid.HeaderText = "GUID";
            this._colGuid.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
			this._colGuid.Name = "_colGuid";
			this._colGuid.ReadOnly = true;
			this._colGuid.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colGuid.Visible = false;
            // 
            // _menuAddVCD
            // 
            this._menuAddVCD.Text = "Add";
            this._menuAddVCD.Executed += new System.EventHandler(this._menuAddVCD_Executed);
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
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "State";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Width = 70;
            // 
            // gridViewExImageColumn2
            // 
            this.gridViewExImageColumn2.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn2.HeaderText = "Enabled";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            this.gridViewExImageColumn2.Width = 70;
            // 
            // gridViewExImageColumn3
            // 
            this.gridViewExImageColumn3.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn3.HeaderText = "Name";
            this.gridViewExImageColumn3.Image = null;
            this.gridViewExImageColumn3.Name = "gridViewExImageColumn3";
            this.gridViewExImageColumn3.ReadOnly = true;
            this.gridViewExImageColumn3.Width = 150;
            // 
            // _splitVCD
            // 
            this._splitVCD.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitVCD.Location = new System.Drawing.Point(0, 0);
            this._splitVCD.Name = "_splitVCD";
            this._splitVCD.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitVCD.Panel1
            // 
            this._splitVCD.Panel1.Controls.Add(this._gridVCD);
            // 
            // _splitVCD.Panel2
            // 
            this._splitVCD.Panel2.Controls.Add(this._gridVDCDetails);
            this._splitVCD.Size = new System.Drawing.Size(547, 467);
            this._splitVCD.SplitterDistance = 112;
            this._splitVCD.TabIndex = 29;
            // 
            // _gridVDCDetails
            // 
            this._gridVDCDetails.AllowColumnReorder = false;
            this._gridVDCDetails.AllowUserToAddRows = false;
            this._gridVDCDetails.AllowUserToDeleteRows = false;
            this._gridVDCDetails.AllowUserToResizeRows = false;
            this._gridVDCDetails.BackgroundColor = System.Drawing.Color.White;
            this._gridVDCDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridVDCDetails.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridVDCDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._gridVDCDetails.ColumnHeadersHeight = 17;
            this._gridVDCDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colPVDCName,
            this._colEnabled,
            this._colDatastores,
            this._colVcenter});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridVDCDetails.DefaultCellStyle = dataGridViewCellStyle5;
            this._gridVDCDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridVDCDetails.GridColor = System.Drawing.SystemColors.Window;
            this._gridVDCDetails.Location = new System.Drawing.Point(0, 0);
            this._gridVDCDetails.MultiSelect = false;
            this._gridVDCDetails.Name = "_gridVDCDetails";
            this._gridVDCDetails.ReadOnly = true;
            this._gridVDCDetails.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridVDCDetails.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridVDCDetails.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridVDCDetails.RowHeadersVisible = false;
            this._gridVDCDetails.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this._gridVDCDetails.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridVDCDetails.RowTemplate.Height = 17;
            this._gridVDCDetails.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this._gridVDCDetails.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this._gridVDCDetails.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridVDCDetails.Size = new System.Drawing.Size(547, 351);
            this._gridVDCDetails.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridVDCDetails.TabIndex = 30;
            this._gridVDCDetails.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridVDCDetails_DataError);
            // 
            // imageListvCenter
            // 
            this.imageListvCenter.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListvCenter.ImageStream")));
            this.imageListvCenter.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListvCenter.Images.SetKeyName(0, "inventory_VirtualCenter.png");
            this.imageListvCenter.Images.SetKeyName(1, "Datacenter.png");
            this.imageListvCenter.Images.SetKeyName(2, "HomeView_hosts_clusters_16x.png");
            this.imageListvCenter.Images.SetKeyName(3, "Folder.png");
            this.imageListvCenter.Images.SetKeyName(4, "FolderOpen.png");
            this.imageListvCenter.Images.SetKeyName(5, "vcd.png");
            this.imageListvCenter.Images.SetKeyName(6, "pvcd.png");
            // 
            // _colPVDCName
            // 
            this._colPVDCName.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colPVDCName.HeaderText = "Name";
            this._colPVDCName.Image = null;
            this._colPVDCName.Name = "_colPVDCName";
            this._colPVDCName.ReadOnly = true;
            this._colPVDCName.Sortable = false;
            this._colPVDCName.Width = 150;
            // 
            // _colEnabled
            // 
            this._colEnabled.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this._colEnabled.DefaultCellStyle = dataGridViewCellStyle6;
            this._colEnabled.HeaderText = "Enabled";
            this._colEnabled.Image = null;
            this._colEnabled.Name = "_colEnabled";
            this._colEnabled.ReadOnly = true;
            this._colEnabled.Width = 70;
            // 
            // _colDatastores
            // 
            this._colDatastores.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colDatastores.HeaderText = "Datastores";
            this._colDatastores.Image = null;
            this._colDatastores.Name = "_colDatastores";
            this._colDatastores.ReadOnly = true;
            this._colDatastores.Width = 70;
            // 
            // _colVcenter
            // 
            this._colVcenter.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colVcenter.HeaderText = "vCenter";
            this._colVcenter.Image = null;
            this._colVcenter.Name = "_colVcenter";
            this._colVcenter.ReadOnly = true;
            this._colVcenter.Width = 120;
            // 
            // ucSetVCD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._splitVCD);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ucSetVCD";
            this.Size = new System.Drawing.Size(547, 467);
            this.VisibleChanged += new System.EventHandler(this.ucSetVCD_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this._gridVCD)).EndInit();
            this._splitVCD.Panel1.ResumeLayout(false);
            this._splitVCD.Panel2.ResumeLayout(false);
            this._splitVCD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridVDCDetails)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private VMware.CustomControls.GridViewEx.GridViewEx _gridVCD;
        private GridViewExImageColumn gridViewExImageColumn1;
        private GridViewExImageColumn gridViewExImageColumn2;
        private GridViewExImageColumn gridViewExImageColumn3;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _menuAddVCD;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuSepRemove;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _menuRemove;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuEdit;
        private GridViewExImageColumn _colName;
        private GridViewExTextImageColumn _colUser;
        private GridViewExImageColumn _colEnable;
        private GridViewExImageColumn _colState;
        private GridViewExTextImageColumn _colGuid;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _menuEnable;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _menuDisable;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuSepManagement;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuManagement;
        private System.Windows.Forms.SplitContainer _splitVCD;
        private System.Windows.Forms.ImageList imageListvCenter;
        private VMware.CustomControls.GridViewEx.GridViewEx _gridVDCDetails;
        private GridViewExImageColumn _colPVDCName;
        private GridViewExImageColumn _colEnabled;
        private GridViewExImageColumn _colDatastores;
        private GridViewExImageColumn _colVcenter;
    }
}
