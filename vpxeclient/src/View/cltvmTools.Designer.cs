namespace vpxeclient.View {
    partial class cltvmTools {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private VMware.CustomControls.GridViewEx.GridViewEx _gridRepository;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuAdd;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuDelete;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuModify;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _ColBuild;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColSize;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColMD5;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColGUID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColNote;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuSep;
        private System.Windows.Forms.GroupBox _groupProgressBar;
        private System.Windows.Forms.PictureBox _picAbortupload;
        private System.Windows.Forms.ProgressBar _lblProgressUploadVMTools;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto di questo metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridRepository = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._ColBuild = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._ColSize = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColMD5 = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColGUID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColNote = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._mnuAdd = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuModify = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuDelete = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuSep = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._groupProgressBar = new System.Windows.Forms.GroupBox();
            this._picAbortupload = new System.Windows.Forms.PictureBox();
            this._lblProgressUploadVMTools = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this._gridRepository)).BeginInit();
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridRepository.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._gridRepository.ColumnHeadersHeight = 17;
            this._gridRepository.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColBuild,
            this._ColSize,
            this._ColMD5,
            this._ColGUID,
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
            this._gridRepository.Size = new System.Drawing.Size(882, 662);
            this._gridRepository.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridRepository.TabIndex = 25;
            this._gridRepository.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridRepository_DataError);
            this._gridRepository.SelectionChanged += new System.EventHandler(this._gridRepository_SelectionChanged);
            // 
            // _ColBuild
            // 
            this._ColBuild.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColBuild.HeaderText = "Build";
            this._ColBuild.Image = null;
            this._ColBuild.Name = "_ColBuild";
            this._ColBuild.ReadOnly = true;
            // 
            // _ColSize
            // 
            this._ColSize.HeaderText = "Size";
            this._ColSize.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColSize.Name = "_ColSize";
            this._ColSize.ReadOnly = true;
            this._ColSize.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _ColMD5
            // 
            this._ColMD5.HeaderText = "MD5";
            this._ColMD5.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColMD5.Name = "_ColMD5";
            this._ColMD5.ReadOnly = true;
            this._ColMD5.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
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
            this._mnuAdd.Text = "Add vmTools";
            this._mnuAdd.Executed += new System.EventHandler(this._mnuAdd_Executed);
            // 
            // _mnuModify
            // 
            this._mnuModify.Text = "Modify note";
            this._mnuModify.Executed += new System.EventHandler(this._mnuModify_Executed);
            // 
            // _mnuDelete
            // 
            this._mnuDelete.Text = "Delete vmTools";
            this._mnuDelete.Executed += new System.EventHandler(this._mnuDelete_Executed);
            // 
            // _mnuSep
            // 
            this._mnuSep.Text = "-";
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Width = 30;
            // 
            // _groupProgressBar
            // 
            this._groupProgressBar.Controls.Add(this._picAbortupload);
            this._groupProgressBar.Controls.Add(this._lblProgressUploadVMTools);
            this._groupProgressBar.Location = new System.Drawing.Point(225, 191);
            this._groupProgressBar.Name = "_groupProgressBar";
            this._groupProgressBar.Size = new System.Drawing.Size(466, 63);
            this._groupProgressBar.TabIndex = 46;
            this._groupProgressBar.TabStop = false;
            this._groupProgressBar.Text = "Uploading";
            this._groupProgressBar.Visible = false;
            // 
            // _picAbortupload
            // 
            this._picAbortupload.Image = global::vpxeclient.Properties.Resources.stopUpload;
            this._picAbortupload.Location = new System.Drawing.Point(431, 25);
            this._picAbortupload.Name = "_picAbortupload";
            this._picAbortupload.Size = new System.Drawing.Size(24, 27);
            this._picAbortupload.TabIndex = 38;
            this._picAbortupload.TabStop = false;
            this._picAbortupload.Click += new System.EventHandler(this._picAbortupload_Click);
            // 
            // _lblProgressUploadVMTools
            // 
            this._lblProgressUploadVMTools.Location = new System.Drawing.Point(6, 33);
            this._lblProgressUploadVMTools.Name = "_lblProgressUploadVMTools";
            this._lblProgressUploadVMTools.Size = new System.Drawing.Size(417, 10);
            this._lblProgressUploadVMTools.TabIndex = 37;
            // 
            // cltvmTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._groupProgressBar);
            this.Controls.Add(this._gridRepository);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "cltvmTools";
            this.Size = new System.Drawing.Size(882, 662);
            this.Load += new System.EventHandler(this.cltRepository_Load);
            ((System.ComponentModel.ISupportInitialize)(this._gridRepository)).EndInit();
            this._groupProgressBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._picAbortupload)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
