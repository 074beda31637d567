/*
 * Shows a host's saved backup states in a read-only grid and hands back the GUID of the one the
 * operator picks. The wizard activates the page, OnActivate fills the grid once through
 * DesigneArchive, and the row matching the host's current config bundle is preselected. When the
 * page is accepted, ValidateData copies the selected row's GUID from the hidden GUID column into
 * hostStateGuid for the caller to read. The state shared across these steps is the host passed in,
 * the initDone flag and the captured GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.RestoreHostWizard
{
	/// <summary>
	/// Wizard page that lets the user choose a saved host state to restore.
	/// </summary>
	public class TocRestoreHostPage : TocWzPage
    {
        #region Private Members

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private VMware.CustomControls.GridViewEx.GridViewEx _gridArchive;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn3;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn DateCol;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn SizeCol;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colManual;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colBuild;
        /// <summary>
        /// Hidden column, since Visible is false, that holds each row's backup GUID so the
        /// selection can be mapped back to a saved state without showing it.
        /// </summary>
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColGuid;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn NoteCol;
        /// <summary>
        /// Set only by the two-argument constructor; DesigneArchive reads it before its try block,
        /// so it must be non-null by the first activation.
        /// </summary>
        private ESXHost host;
        /// <summary>
        /// Stays false until the first OnActivate has filled the grid.
        /// </summary>
        private bool initDone;

		#endregion
        private System.Guid _hostStateGuid;

		#region Construction & Destruction

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridArchive = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.DateCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this.SizeCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colManual = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colBuild = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColGuid = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this.NoteCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn3 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridArchive)).BeginInit();
            this.SuspendLayout();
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
            this._colName,
            this.DateCol,
            this.SizeCol,
            this._colManual,
            this._colBuild,
            this._ColGuid,
            this.NoteCol});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridArchive.DefaultCellStyle = dataGridViewCellStyle2;
            this._gridArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridArchive.GridColor = System.Drawing.SystemColors.Window;
            this._gridArchive.Location = new System.Drawing.Point(0, 0);
            this._gridArchive.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this._gridArchive.MultiSelect = false;
            this._gridArchive.Name = "_gridArchive";
            this._gridArchive.ReadOnly = true;
            this._gridArchive.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridArchive.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridArchive.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridArchive.RowHeadersVisible = false;
            this._gridArchive.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this._gridArchive.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridArchive.RowTemplate.Height = 17;
            this._gridArchive.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this._gridArchive.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this._gridArchive.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridArchive.Size = new System.Drawing.Size(537, 407);
            this._gridArchive.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridArchive.TabIndex = 26;
            this._gridArchive.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridArchive_DataError);
            // 
            // _colName
            // 
            this._colName.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colName.HeaderText = "Name";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            // 
            // DateCol
            // 
            this.DateCol.HeaderText = "Date";
            this.DateCol.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.DateCol.Name = "DateCol";
            this.DateCol.ReadOnly = true;
            this.DateCol.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.DateCol.Width = 140;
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
            // _colManual
            // 
            this._colManual.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colManual.HeaderText = "Manual";
            this._colManual.Image = null;
            this._colManual.Name = "_colManual";
            this._colManual.ReadOnly = true;
            this._colManual.Width = 40;
            // 
            // _colBuild
            // 
            this._colBuild.HeaderText = "ESXi Build";
            this._colBuild.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colBuild.Name = "_colBuild";
            this._colBuild.ReadOnly = true;
            this._colBuild.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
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
            // gridViewExImageColumn3
            // 
            this.gridViewExImageColumn3.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn3.HeaderText = "Manual";
            this.gridViewExImageColumn3.Image = null;
            this.gridViewExImageColumn3.Name = "gridViewExImageColumn3";
            this.gridViewExImageColumn3.ReadOnly = true;
            this.gridViewExImageColumn3.Width = 40;
            // 
            // TocRestoreHostPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gridArchive);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocRestoreHostPage";
            this.Size = new System.Drawing.Size(537, 407);
            ((System.ComponentModel.ISupportInitialize)(this._gridArchive)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Leaves host, mWizard and the header texts unset, so only the two-argument constructor
		/// yields a page that can be filled.
		/// </summary>
		public TocRestoreHostPage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


		}
		/// <summary>
		/// myBoss becomes mWizard and lHost becomes the host whose saved states are listed.
		/// </summary>
		public TocRestoreHostPage(TocWizard myBoss, ESXHost lHost)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mTitle      = "Host State Restore";
			mSubtitle   = "Choose the appropriate saved state to restore your ESXi";
			mTocEntry   = "Saved State";
            host = lHost;
			mWizard     = myBoss;
		}


		#endregion
        /// <summary>
        /// Guid.Empty until ValidateData accepts a selection.
        /// </summary>
        public Guid hostStateGuid
        {
            get { return _hostStateGuid; }
        }

        public void DesigneArchive()
        {
            // Clearing first means a repeated call rebuilds the list rather than appending
            // duplicate rows.
            _gridArchive.Rows.Clear();
            if (host.BckFileList != null)
            {
                // Each row is 17 pixels high, with 50 more for the header and margin, capped at
                // 294. For example, 10 states give 220, and 15 states give 305, which is cut to
                // 294.
                int size = host.BckFileList.Count * 17 + 50;
                if (size > 294)
                {
                    size = 294;
                }
                _gridArchive.Height = size;
            }
            else
            {
                // With no list, the grid keeps a fixed height of 200. The foreach below then
                // throws on the null list, the empty catch takes it, and the grid stays empty.
                _gridArchive.Height = 200 ;
            }
            _gridArchive.Enabled = true;
            
            try
            {
                // Any exception while filling rows is swallowed by the outer catch. Rows added
                // before the failure stay in the grid.
                int rowId = 0;
                foreach (vimPXE.pxeBackupFile lBckFile in host.BckFileList)
                {
                    // Rows.Add() with no arguments appends one blank row and returns its index, so
                    // every cell below is addressed through rowId and the column name.
                    rowId = _gridArchive.Rows.Add();
                    (_gridArchive.Rows[rowId].Cells["_colName"] as Controls.GridView.GridViewExImageCell).Image =  vpxeclient.Properties.Resources.SaveState;
                    _gridArchive.Rows[rowId].Cells["_colName"].Value = lBckFile.Name;
                    _gridArchive.Rows[rowId].Cells["_colGuid"].Value = lBckFile.GUID;
                    _gridArchive.Rows[rowId].Cells["DateCol"].Value = lBckFile.Date;
                    // Only manual states get the marker image; the other rows leave that cell's
                    // image empty.
                    if (lBckFile.Manual)
                    {
                        (_gridArchive.Rows[rowId].Cells["_colManual"] as Controls.GridView.GridViewExImageCell).Image = vpxeclient.Properties.Resources.selected;
                    }
                    try
                    {
                        // A build GUID with no entry in Globals.Build throws here. The row then
                        // shows "Not Exist" instead of losing the rest of its cells.
                        _gridArchive.Rows[rowId].Cells["_colBuild"].Value = vpxeclient.Globals.Build[lBckFile.BuildGUID].ToString();
                    }
                    catch 
                    {
                        _gridArchive.Rows[rowId].Cells["_colBuild"].Value = "Not Exist";
                    }

                     // Size is in KB. Above 10240 KB it is shown in MB using integer division, so
                     // 20480 gives "20,480.00 KB" → "20.00 MB", and 10240 itself stays "10,240.00
                     // KB".
                     _gridArchive.Rows[rowId].Cells["SizeCol"].Value = lBckFile.Size > 10240 ? String.Format("{0:N} MB", lBckFile.Size / 1024) : String.Format("{0:N} KB", lBckFile.Size);
                    // The description fills the Note column, which takes the width left over
                    // because its AutoSizeMode is Fill.
                    _gridArchive.Rows[rowId].Cells["NoteCol"].Value = lBckFile.Description;
                    // The state that matches the host's current config bundle is preselected.
                    // MultiSelect is off, so at most one row ends up selected.
                    if (host.ConfigBundleFile != null && lBckFile.GUID == host.ConfigBundleFile.GUID)
                    {
                        // Selecting this row is the default that ValidateData reads if the
                        // operator changes nothing.
                        _gridArchive.Rows[rowId].Selected = true;
                    }
                }
            }
            catch
            { }

        }

		/// <summary>
		/// Called by the wizard framework each time the page is shown.
		/// </summary>
		public override void OnActivate()
		{
            // The grid is filled only on the first activation. Going Back and Next again keeps the
            // operator's selection.
            if (initDone)
                return;

            DesigneArchive();

			initDone = true;
		}


		/// <summary>
		/// The first selected row is used, which is the only one because MultiSelect is false.
		/// </summary>
		public override PageValidationResult ValidateData()
		{

            // The chosen GUID is captured only when the page is accepted. Until then hostStateGuid
            // stays Guid.Empty.
            if (_gridArchive.SelectedRows.Count > 0)
            {
                // The cast assumes the cell holds a Guid, as set from lBckFile.GUID while filling
                // the grid.
                _hostStateGuid = (Guid)_gridArchive.SelectedRows[0].Cells["_colGuid"].Value;
                
                return PageValidationResult.Valid;
            }
            else
            {
                // Warns first, then returns Invalid so the operator has to pick a row before the
                // wizard moves on.
                VpxClientCommon.Util.Dialogs.ShowWarning("Choose a backup State", "Invalid Input");
                return PageValidationResult.Invalid;
            }
		}
	

		private void clAgents_VisibleChanged(object sender, System.EventArgs e)
		{
		}



		private void _chkForce_CheckedChanged(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Subscribing with an empty body stops DataGridView from showing its default error dialog,
        /// so cell data errors are ignored silently.
        /// </summary>
        private void _gridArchive_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
	}

}
