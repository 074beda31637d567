namespace vpxeclient.Wizard.HostWizard
{
    partial class TocChoosevCenter
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridVCenter = new VMware.CustomControls.GridViewEx.GridViewEx();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn3 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colIP = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colEnable = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colState = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colStateServer = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colGuid = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridVCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridVCenter
            // 
            this._gridVCenter.AllowColumnReorder = false;
            this._gridVCenter.AllowUserToAddRows = false;
            this._gridVCenter.AllowUserToDeleteRows = false;
            this._gridVCenter.AllowUserToResizeRows = false;
            this._gridVCenter.BackgroundColor = System.Drawing.Color.White;
            this._gridVCenter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridVCenter.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridVCenter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._gridVCenter.ColumnHeadersHeight = 17;
            this._gridVCenter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colName,
            this._colIP,
            this._colEnable,
            this._colState,
            this._colStateServer,
            this._colGuid});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridVCenter.DefaultCellStyle = dataGridViewCellStyle2;
            this._gridVCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridVCenter.GridColor = System.Drawing.SystemColors.Window;
            this._gridVCenter.Location = new System.Drawing.Point(0, 0);
            this._gridVCenter.MultiSelect = false;
            this._gridVCenter.Name = "_gridVCenter";
            this._gridVCenter.ReadOnly = true;
            this._gridVCenter.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridVCenter.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridVCenter.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridVCenter.RowHeadersVisible = false;
            this._gridVCenter.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(70, 130, 180);
            this._gridVCenter.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(76, 134, 183);
            this._gridVCenter.RowTemplate.Height = 17;
            this._gridVCenter.SelectedCellBorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this._gridVCenter.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(176, 196, 222);
            this._gridVCenter.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(235, 240, 247);
            this._gridVCenter.Size = new System.Drawing.Size(553, 432);
            this._gridVCenter.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this._gridVCenter.TabIndex = 29;
            this._gridVCenter.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridVCenter_DataError);
            this._gridVCenter.SelectionChanged += new System.EventHandler(this._gridVCenter_SelectionChanged);
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this.gridViewExImageColumn1.HeaderText = "Name";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Width = 110;
            // 
            // gridViewExImageColumn2
            // 
            this.gridViewExImageColumn2.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this.gridViewExImageColumn2.HeaderText = "Enabled";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            this.gridViewExImageColumn2.Width = 70;
            // 
            // gridViewExImageColumn3
            // 
            this.gridViewExImageColumn3.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this.gridViewExImageColumn3.HeaderText = "State (Local)";
            this.gridViewExImageColumn3.Image = null;
            this.gridViewExImageColumn3.Name = "gridViewExImageColumn3";
            this.gridViewExImageColumn3.ReadOnly = true;
            // 
            // _colName
            // 
            this._colName.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colName.HeaderText = "Name";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            this._colName.Width = 110;
            // 
            // _colIP
            // 
            this._colIP.HeaderText = "URL";
            this._colIP.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colIP.Name = "_colIP";
            this._colIP.ReadOnly = true;
            this._colIP.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colIP.Width = 130;
            // 
            // _colEnable
            // 
            this._colEnable.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colEnable.HeaderText = "Enabled";
            this._colEnable.Image = null;
            this._colEnable.Name = "_colEnable";
            this._colEnable.ReadOnly = true;
            this._colEnable.Width = 70;
            // 
            // _colState
            // 
            this._colState.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colState.HeaderText = "State (Local)";
            this._colState.Image = null;
            this._colState.Name = "_colState";
            this._colState.ReadOnly = true;
            // 
            // _colStateServer
            // 
            this._colStateServer.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colStateServer.HeaderText = "State (Server side)";
            this._colStateServer.Image = null;
            this._colStateServer.Name = "_colStateServer";
            this._colStateServer.ReadOnly = true;
            // 
            // _colGuid
            // 
            this._colGuid.HeaderText = "GUID";
            this._colGuid.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colGuid.Name = "_colGuid";
            this._colGuid.ReadOnly = true;
            this._colGuid.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colGuid.Visible = false;
            // 
            // TocChoosevCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gridVCenter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TocChoosevCenter";
            this.Size = new System.Drawing.Size(553, 432);
            ((System.ComponentModel.ISupportInitialize)(this._gridVCenter)).EndInit();
            this.ResumeLayout(false);
        }

        private VMware.CustomControls.GridViewEx.GridViewEx _gridVCenter;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn3;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colIP;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colEnable;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colState;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colStateServer;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colGuid;
    }
}
