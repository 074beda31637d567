/*
 * Wizard page that lists VMware Tools entries from Globals.vmTools in a grid and lets the user
 * pick one. Each entry's version must begin with the host build's "major.minor". A fixed "None"
 * row carrying Guid.Empty always comes first. hostBuild is a public field read on every
 * activation, so it must be assigned before the page is shown. The vmwareTool getter returns the
 * chosen GUID read back from a hidden column. As a side effect, that getter shows or hides the red
 * missing-tools label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using vpxeclient.Wizard;
using vimPXE;
using VpxClientCommon.Util;

namespace vpxeclient.Wizard.HostWizard
{
    public class TocVMToolsVersionPage : VpxClientCommon.WizardFramework.TocWzPage
    {
        // data
        public pxeHostBuild hostBuild;
        // private variables
        private ESXHost Host;
        private vpxeclient.View.pvMainPXE mainParent;

        #region Disposal

        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose skips it and only the base disposal
        /// runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        private System.Windows.Forms.Label _lblMissingBuild;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private VMware.CustomControls.GridViewEx.GridViewEx _gridRepository;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _ColBuild;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColSize;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColMD5;
        /// <summary>
        /// Hidden column; it holds the tool GUID that vmwareTool parses back from the selected row.
        /// </summary>
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColGUID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColNote;

        #region ctor and dispose and initializeComponent

        public TocVMToolsVersionPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// hostBuild is not set here; callers must assign it separately or the grid stays empty.
        /// </summary>
        public TocVMToolsVersionPage(VpxClientCommon.WizardFramework.TocWizard myBoss, ESXHost lHost, vpxeclient.View.pvMainPXE myParent)
        {
            InitializeComponent();
            mTitle = "VMWare Tools Version";
            mSubtitle = "Choose the appropriate VMWare Tools version";

            mTocEntry = "VMTools Version";
            Host = lHost;
            mWizard = myBoss;
            mainParent = myParent;
        }
        /// <summary>
        /// Parses the GUID cell of the first selected row. When there is no selected row or the
        /// value cannot be parsed, the catch returns Guid.Empty and makes the warning label
        /// visible. A successful read hides the label again.
        /// </summary>
        public Guid vmwareTool
        {
            get
            {
                try
                {
                    chooseOther = false;
                    return new Guid(_gridRepository.SelectedRows[0].Cells["_ColGUID"].Value.ToString());
                }
                catch (Exception)
                {
                    chooseOther = true;
                    return Guid.Empty;
                }
            }
        }
        /// <summary>
        /// Has no backing field; the label's Visible flag is the state.
        /// </summary>
        private bool chooseOther
        {
            set
            {
                _lblMissingBuild.Visible = value;
            }
            get
            {
                return _lblMissingBuild.Visible;
            }
        }

        public override void OnActivate()
        {
            // The grid is rebuilt from scratch on every activation, so choices made elsewhere show
            // up each time the page is entered.
            int lSelectedRow = 0;
            RefreshRepositoryGrid(lSelectedRow);
        }
        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
        {
            if (_gridRepository.SelectedRows.Count < 0)
            {
                Dialogs.ShowWarning("Choose an VMTools Version",
                   "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                Globals.log.Warn("Choose an VMTools Version - Invalid Input");
                return VpxClientCommon.WizardFramework.PageValidationResult.Invalid;
            }
            return VpxClientCommon.WizardFramework.PageValidationResult.Valid;
        }
        #endregion

        #region Internal methods

        private void RefreshRepositoryGrid(int _selectedRow)
        {
            // Returns before clearing, so rows from an earlier activation stay visible when
            // hostBuild is null.
            if (hostBuild == null)
            {
                return;
            }

            _gridRepository.Rows.Clear();

            // Row 0 is the "None" row. rowInd is bumped only for tools that pass the version
            // filter, so it always indexes the row just added. Example: host 5.1 with tools
            // "5.1.0" and "6.0.0" gives rows None and 5.1.0.
            int rowInd = 0;
            _gridRepository.Rows.Add();

            _gridRepository.Rows[rowInd].Cells["_ColGUID"].Value = Guid.Empty;
            _gridRepository.Rows[rowInd].Cells["_ColBuild"].Value = "None";

            foreach (pxeVMwareTool vmTool in Globals.vmTools)
            {
                //exclude version not match host version
                if (!vmTool.version.StartsWith(string.Format("{0}.{1}", hostBuild.MajorVersion, hostBuild.MinorVersion)))
                    continue;

                _gridRepository.Rows.Add();
                rowInd++;

                _gridRepository.Rows[rowInd].Cells["_ColGUID"].Value = vmTool.GUID;

                //preselect the saved vmware tools
                if (vmTool.GUID == Host.vmToolGuid)
                {
                    // MultiSelect is off, so if several rows match the saved GUID, the last one
                    // ends up selected.
                    _gridRepository.Rows[rowInd].Selected = true;
                }

                _gridRepository.Rows[rowInd].Cells["_ColBuild"].Value = vmTool.version;
                //for displaying notes
                _gridRepository.Rows[rowInd].Cells["_ColNote"].Value = vmTool.Note;
                _gridRepository.Rows[rowInd].Cells["_ColMD5"].Value = vmTool.MD5;
                ((vpxeclient.Controls.GridView.GridViewExImageCell)_gridRepository.Rows[rowInd].Cells["_ColBuild"]).Image = Properties.Resources.vmtools;

                string lSize = string.Empty;
                // Sizes below 1024 are shown in bytes, larger ones in KBytes. Example: 2,097,152
                // shows as "2,048 KBytes". The "#,#" format prints nothing for zero, so a zero
                // size shows only the unit. Width 10 pads the number on the left.
                if (vmTool.Size < 1024)
                {
                    lSize = string.Format("{0,10} Bytes", vmTool.Size.ToString("#,#"));
                }
                else
                {
                    lSize = string.Format("{0,10} KBytes", (vmTool.Size / 1024).ToString("#,#"));
                }
                // Right alignment lines up the left-padded figures across rows.
                _gridRepository.Rows[rowInd].Cells["_ColSize"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                _gridRepository.Rows[rowInd].Cells["_ColSize"].Value = lSize;

            }
        }

        /// <summary>
        /// Handling DataError with an empty body stops DataGridView from raising its default error
        /// dialog, so bad cell values are ignored silently.
        /// </summary>
        private void _gridRepository_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._lblMissingBuild = new System.Windows.Forms.Label();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._gridRepository = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._ColBuild = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._ColSize = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColMD5 = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColGUID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColNote = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridRepository)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblMissingBuild
            // 
            this._lblMissingBuild.AutoSize = true;
            this._lblMissingBuild.BackColor = System.Drawing.Color.White;
            this._lblMissingBuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblMissingBuild.ForeColor = System.Drawing.Color.Red;
            this._lblMissingBuild.Location = new System.Drawing.Point(175, 199);
            this._lblMissingBuild.Name = "_lblMissingBuild";
            this._lblMissingBuild.Size = new System.Drawing.Size(313, 20);
            this._lblMissingBuild.TabIndex = 21;
            this._lblMissingBuild.Text = "!!!VMTools is missing choose another one!!!";
            this._lblMissingBuild.Visible = false;
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "Name";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8F);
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
            this._gridRepository.Size = new System.Drawing.Size(701, 399);
            this._gridRepository.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridRepository.TabIndex = 26;
            this._gridRepository.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridRepository_DataError);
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
            // TocVMToolsVersionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lblMissingBuild);
            this.Controls.Add(this._gridRepository);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocVMToolsVersionPage";
            this.Size = new System.Drawing.Size(701, 399);
            ((System.ComponentModel.ISupportInitialize)(this._gridRepository)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
