namespace vpxeclient.View
{
    partial class cltUpdatesESXi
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridRepository = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colVendorID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colReleaseData = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColBuild = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._ColFileName = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColSize = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colType = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colSeverity = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colImpact = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColMD5 = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColGUID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colPoolGUID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColNote = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._mnuAdd = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuModify = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuDelete = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuSep = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._splBuild = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.slpBulletin = new SlidePanel();
            this._groupProgressBar = new System.Windows.Forms.GroupBox();
            this._picAbortupload = new System.Windows.Forms.PictureBox();
            this._pbUploadUpdateESXi = new System.Windows.Forms.ProgressBar();
            this._rtbDesc = new System.Windows.Forms.RichTextBox();
            this._separator = new System.Windows.Forms.Label();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridRepository)).BeginInit();
            this._splBuild.Panel1.SuspendLayout();
            this._splBuild.Panel2.SuspendLayout();
            this._splBuild.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.slpBulletin.SuspendLayout();
            this._groupProgressBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picAbortupload)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridRepository
            // 
            this._gridRepository.AllowUserToAddRows = false;
            this._gridRepository.AllowUserToDeleteRows = false;
            this._gridRepository.AllowUserToResizeRows = false;
            this._gridRepository.BackgroundColor = System.Drawing.Color.White;
            this._gridRepository.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridRepository.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridRepository.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._gridRepository.ColumnHeadersHeight = 17;
            this._gridRepository.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colVendorID,
            this._colReleaseData,
            this._ColBuild,
            this._ColFileName,
            this._ColSize,
            this._colType,
            this._colSeverity,
            this._colImpact,
            this._ColMD5,
            this._ColGUID,
            this._colPoolGUID,
            this._ColNote});
            this._gridRepository.ContextMenuManager.DefaultCommands.Add(this._mnuAdd);
            this._gridRepository.ContextMenuManager.SelectionCommands.Add(this._mnuModify);
            this._gridRepository.ContextMenuManager.SelectionCommands.Add(this._mnuDelete);
            this._gridRepository.ContextMenuManager.SelectionCommands.Add(this._mnuSep);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridRepository.DefaultCellStyle = dataGridViewCellStyle2;
            this._gridRepository.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridRepository.Location = new System.Drawing.Point(0, 0);
            this._gridRepository.MultiSelect = false;
            this._gridRepository.Name = "_gridRepository";
            this._gridRepository.ReadOnly = true;
            this._gridRepository.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridRepository.RowBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this._gridRepository.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridRepository.RowHeadersVisible = false;
            this._gridRepository.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this._gridRepository.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridRepository.RowTemplate.Height = 17;
            this._gridRepository.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this._gridRepository.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this._gridRepository.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridRepository.Size = new System.Drawing.Size(882, 245);
            this._gridRepository.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridRepository.TabIndex = 25;
            this._gridRepository.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridRepository_DataError);
            this._gridRepository.SelectionChanged += new System.EventHandler(this._gridRepository_SelectionChanged);
            // 
            // _colVendorID
            // 
            this._colVendorID.HeaderText = "Vendor ID";
            this._colVendorID.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colVendorID.Name = "_colVendorID";
            this._colVendorID.ReadOnly = true;
            this._colVendorID.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colVendorID.Width = 150;
            // 
            // _colReleaseData
            // 
            this._colReleaseData.HeaderText = "Release Data";
            this._colReleaseData.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colReleaseData.Name = "_colReleaseData";
            this._colReleaseData.ReadOnly = true;
            this._colReleaseData.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _ColBuild
            // 
            this._ColBuild.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColBuild.HeaderText = "Build";
            this._ColBuild.Image = null;
            this._ColBuild.Name = "_ColBuild";
            this._ColBuild.ReadOnly = true;
            this._ColBuild.Width = 120;
            // 
            // _ColFileName
            // 
            this._ColFileName.HeaderText = "Filename";
            this._ColFileName.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColFileName.Name = "_ColFileName";
            this._ColFileName.ReadOnly = true;
            this._ColFileName.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColFileName.Width = 140;
            // 
            // _ColSize
            // 
            this._ColSize.HeaderText = "Size";
            this._ColSize.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColSize.Name = "_ColSize";
            this._ColSize.ReadOnly = true;
            this._ColSize.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColSize.Width = 80;
            // 
            // _colType
            // 
            this._colType.HeaderText = "Type";
            this._colType.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colType.Name = "_colType";
            this._colType.ReadOnly = true;
            this._colType.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colType.Width = 60;
            // 
            // _colSeverity
            // 
            this._colSeverity.HeaderText = "Severity";
            this._colSeverity.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colSeverity.Name = "_colSeverity";
            this._colSeverity.ReadOnly = true;
            this._colSeverity.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colSeverity.Width = 60;
            // 
            // _colImpact
            // 
            this._colImpact.HeaderText = "Impact";
            this._colImpact.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colImpact.Name = "_colImpact";
            this._colImpact.ReadOnly = true;
            this._colImpact.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colImpact.Width = 200;
            // 
            // _ColMD5
            // 
            this._ColMD5.HeaderText = "MD5";
            this._ColMD5.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColMD5.Name = "_ColMD5";
            this._ColMD5.ReadOnly = true;
            this._ColMD5.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColMD5.Width = 150;
            // 
            // _ColGUID
            // 
            this._ColGUID.HeaderText = "GUID";
            this._ColGUID.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColGUID.Name = "_ColGUID";
            this._ColGUID.ReadOnly = true;
            this._ColGUID.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColGUID.Visible = false;
            this._ColGUID.Width = 140;
            // 
            // _colPoolGUID
            // 
            this._colPoolGUID.HeaderText = "Pool GUID";
            this._colPoolGUID.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colPoolGUID.Name = "_colPoolGUID";
            this._colPoolGUID.ReadOnly = true;
            this._colPoolGUID.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colPoolGUID.Visible = false;
            // 
            // _ColNote
            // 
            this._ColNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._ColNote.FillWeight = 10000F;
            this._ColNote.HeaderText = "Note";
            this._ColNote.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColNote.Name = "_ColNote";
            this._ColNote.ReadOnly = true;
            this._ColNote.Sortable = false;
            this._ColNote.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _mnuAdd
            // 
            this._mnuAdd.Text = "Add update ESXi";
            this._mnuAdd.Executed += new System.EventHandler(this._mnuAdd_Executed);
            // 
            // _mnuModify
            // 
            this._mnuModify.Text = "Modify note";
            this._mnuModify.Executed += new System.EventHandler(this._mnuModify_Executed);
            // 
            // _mnuDelete
            // 
            this._mnuDelete.Text = "Delete update ESXi";
            this._mnuDelete.Executed += new System.EventHandler(this._mnuDelete_Executed);
            // 
            // _mnuSep
            // 
            this._mnuSep.Text = "-";
            // 
            // _splBuild
            // 
            this._splBuild.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splBuild.Location = new System.Drawing.Point(0, 0);
            this._splBuild.Name = "_splBuild";
            this._splBuild.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splBuild.Panel1
            // 
            this._splBuild.Panel1.Controls.Add(this._gridRepository);
            this._splBuild.Panel1MinSize = 80;
            // 
            // _splBuild.Panel2
            // 
            this._splBuild.Panel2.Controls.Add(this.splitContainer2);
            this._splBuild.Panel2.Controls.Add(this._separator);
            this._splBuild.Panel2MinSize = 80;
            this._splBuild.Size = new System.Drawing.Size(882, 662);
            this._splBuild.SplitterDistance = 245;
            this._splBuild.SplitterWidth = 3;
            this._splBuild.TabIndex = 38;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1Collapsed = true;
            this.splitContainer2.Panel1MinSize = 12;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.slpBulletin);
            this.splitContainer2.Size = new System.Drawing.Size(882, 412);
            this.splitContainer2.SplitterDistance = 12;
            this.splitContainer2.TabIndex = 39;
            // 
            // slpBulletin
            // 
            this.slpBulletin.AutoSize = true;
            this.slpBulletin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.slpBulletin.BackColor = System.Drawing.Color.White;
            this.slpBulletin.CollapsBox = false;
            this.slpBulletin.Collapsed = false;
            this.slpBulletin.Controls.Add(this._groupProgressBar);
            this.slpBulletin.Controls.Add(this._rtbDesc);
            this.slpBulletin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slpBulletin.HeaderLink = null;
            this.slpBulletin.HeaderText = "Bulletin";
            this.slpBulletin.Location = new System.Drawing.Point(0, 0);
            this.slpBulletin.Name = "slpBulletin";
            this.slpBulletin.Size = new System.Drawing.Size(882, 412);
            this.slpBulletin.SlideDownOnCollapse = false;
            this.slpBulletin.TabIndex = 26;
            this.slpBulletin.Text = "Description";
            // 
            // _groupProgressBar
            // 
            this._groupProgressBar.Controls.Add(this._picAbortupload);
            this._groupProgressBar.Controls.Add(this._pbUploadUpdateESXi);
            this._groupProgressBar.Location = new System.Drawing.Point(96, 52);
            this._groupProgressBar.Name = "_groupProgressBar";
            this._groupProgressBar.Size = new System.Drawing.Size(466, 100);
            this._groupProgressBar.TabIndex = 44;
            this._groupProgressBar.TabStop = false;
            this._groupProgressBar.Text = "Uploading";
            this._groupProgressBar.Visible = false;
            // 
            // _picAbortupload
            // 
            this._picAbortupload.Image = global::vpxeclient.Properties.Resources.stopUpload;
            this._picAbortupload.Location = new System.Drawing.Point(431, 35);
            this._picAbortupload.Name = "_picAbortupload";
            this._picAbortupload.Size = new System.Drawing.Size(24, 27);
            this._picAbortupload.TabIndex = 38;
            this._picAbortupload.TabStop = false;
            this._picAbortupload.Click += new System.EventHandler(this._picAbortupload_Click);
            // 
            // _pbUploadUpdateESXi
            // 
            this._pbUploadUpdateESXi.Location = new System.Drawing.Point(6, 43);
            this._pbUploadUpdateESXi.Name = "_pbUploadUpdateESXi";
            this._pbUploadUpdateESXi.Size = new System.Drawing.Size(417, 10);
            this._pbUploadUpdateESXi.TabIndex = 37;
            // 
            // _rtbDesc
            // 
            this._rtbDesc.BackColor = System.Drawing.Color.White;
            this._rtbDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._rtbDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._rtbDesc.Location = new System.Drawing.Point(3, 22);
            this._rtbDesc.Name = "_rtbDesc";
            this._rtbDesc.ReadOnly = true;
            this._rtbDesc.Size = new System.Drawing.Size(879, 260);
            this._rtbDesc.TabIndex = 45;
            this._rtbDesc.Text = "";
            this._rtbDesc.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this._rtbDesc_LinkClicked);
            // 
            // _separator
            // 
            this._separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._separator.Dock = System.Windows.Forms.DockStyle.Top;
            this._separator.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._separator.Location = new System.Drawing.Point(0, 0);
            this._separator.Name = "_separator";
            this._separator.Size = new System.Drawing.Size(882, 2);
            this._separator.TabIndex = 38;
            this._separator.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "Build";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Width = 120;
            // 
            // cltUpdatesESXi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._splBuild);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "cltUpdatesESXi";
            this.Size = new System.Drawing.Size(882, 662);
            this.Load += new System.EventHandler(this.cltRepository_Load);
            ((System.ComponentModel.ISupportInitialize)(this._gridRepository)).EndInit();
            this._splBuild.Panel1.ResumeLayout(false);
            this._splBuild.Panel2.ResumeLayout(false);
            this._splBuild.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.slpBulletin.ResumeLayout(false);
            this._groupProgressBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._picAbortupload)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private VMware.CustomControls.GridViewEx.GridViewEx _gridRepository;
        private System.Windows.Forms.SplitContainer _splBuild;
        private System.Windows.Forms.Label _separator;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuAdd;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuDelete;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuModify;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuSep;
        private SlidePanel slpBulletin;
        private System.Windows.Forms.RichTextBox _rtbDesc;
        private System.Windows.Forms.GroupBox _groupProgressBar;
        private System.Windows.Forms.PictureBox _picAbortupload;
        private System.Windows.Forms.ProgressBar _pbUploadUpdateESXi;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colVendorID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colReleaseData;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _ColBuild;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColFileName;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColSize;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colType;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colSeverity;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colImpact;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColMD5;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColGUID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colPoolGUID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColNote;
    }
}
