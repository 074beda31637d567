/*
 * Lists the entries of Globals.updatesESXi that match one update type and the host, lets the user
 * pick some, and turns the pick into a list of GUIDs. The owning wizard can seed that list through
 * updateESXiGuid before the page is first shown; OnActivate then builds the grid once via
 * DesigneArchive and preselects those rows. ValidateData rewrites the list from the selected rows.
 * It then looks for other updates that share a pool with a chosen one and adds them to the
 * wizard's per-type GUID lists, after a prompt or at once for group-only bundles. The page casts
 * mWizard to FormUpdateHostWizard, so that wizard must host it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


using VpxClientCommon.Util;
using GridView = vpxeclient.Controls.GridView;

namespace vpxeclient.Wizard.UpdateHostWizard

{
    public class TocUpdateHostPage : VpxClientCommon.WizardFramework.TocWzPage
    {
        ESXHost Host;
        /// <summary>
        /// Set after the first OnActivate so the grid is filled only once and the user's row
        /// selection survives moving back and forth in the wizard.
        /// </summary>
        bool initDone;
        vimPXE.pxeUpdateESXiType updateType;
        /// <summary>
        /// When true, the grid lists only upgrade releases and has no "None" row; when false, it
        /// lists only non-upgrade releases.
        /// </summary>
        bool upgrade;

        /// <summary>
        /// Holds the chosen update GUIDs for this page's type. It is read to preselect rows on
        /// first activation and is cleared and refilled by each successful ValidateData.
        /// </summary>
        private List<Guid> _updateESXiGuid;

        private System.ComponentModel.IContainer components = null;
        private GridView.GridViewExImageColumn gridViewExImageColumn1;
        private GridView.GridViewExImageColumn gridViewExImageColumn2;
        private GridView.GridViewExImageColumn gridViewExImageColumn3;
        private VMware.CustomControls.GridViewEx.GridViewEx _gridPatches;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colVendorID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColDate;
        private GridView.GridViewExImageColumn _ColBuild;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColFileName;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColSize;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColMD5;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColGUID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _ColNote;

        public TocUpdateHostPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The TOC entry comes from the enum name, so a Cisco page shows "Cisco package". upgrade
        /// defaults to false, which gives the patch mode with a "None" choice.
        /// </summary>
        public TocUpdateHostPage(VpxClientCommon.WizardFramework.TocWizard myBoss, ESXHost lHost,
            vimPXE.pxeUpdateESXiType lupdateType, bool lupgrade = false)
        {
            InitializeComponent();
            mTitle = "Host Update";
            mSubtitle = "Choose the appropriate package to update your ESXi";
            mTocEntry = lupdateType.ToString() + " package";
            Host = lHost;
            updateType = lupdateType;
            mWizard = myBoss;
            _updateESXiGuid = new List<Guid>();
            upgrade = lupgrade;
        }

        public List<Guid> updateESXiGuid
        {
            set { _updateESXiGuid = value; }
            get { return _updateESXiGuid; }
        }
        #region implement wizard page

        /// <summary>
        /// Clears and refills the grid from Globals.updatesESXi, filtered by updateType, host
        /// version and upgrade mode, then reselects rows whose GUID is in _updateESXiGuid.
        /// </summary>
        public void DesigneArchive()
        {
            _gridPatches.Rows.Clear();
            if (Host.BckFileList != null)
            {
                // The height follows the count of Host.BckFileList, not the number of update rows:
                // 10 entries give 10*17+50 = 220 pixels, and 15 give 305, which is capped to 294.
                int height = Host.BckFileList.Count * 17 + 50;
                if (height > 294)
                {
                    height = 294;
                }
                _gridPatches.Height = height;
            }
            else
            {
                _gridPatches.Height = 200;
            }
            _gridPatches.Enabled = true;
            // An exception anywhere in the filling or preselection is swallowed by the empty catch
            // below, so the grid keeps whatever rows were added before it.
            try
            {
                int row = 0;
                // In patch mode row 0 is a "None" row carrying Guid.Empty. ValidateData drops
                // Guid.Empty, so picking only this row is valid and yields an empty list.
                if (!upgrade)
                {
                    row = _gridPatches.Rows.Add();
                    _gridPatches.Rows[row].Cells["_ColBuild"].Value = "None";
                    _gridPatches.Rows[row].Cells["_colGUID"].Value = Guid.Empty;
                }

                foreach(vimPXE.pxeUpdateESXi updateESXi in Globals.updatesESXi)
                {
                    if (updateESXi.property.updateType == updateType)
                    {
                        // For VMware and VMTools updates, a non-upgrade release is shown only when
                        // its version string starts with the host's product version. Upgrade
                        // releases pass this test whatever their version. Other vendor types skip
                        // the version check.
                        if ((updateType == vimPXE.pxeUpdateESXiType.VMware || updateType == vimPXE.pxeUpdateESXiType.VMTools)
                            && !updateESXi.property.version.StartsWith(Host.ConfigInfo.Product.Version)
                            && updateESXi.property.releaseType != vimPXE.pxeUpdateESXiReleaseType.upgrade)
                        {
                            continue;
                        }
                        // Together with the next check, this makes the two modes disjoint: patch
                        // mode never lists upgrade releases, and upgrade mode lists nothing else.
                        if(!upgrade && updateESXi.property.releaseType == vimPXE.pxeUpdateESXiReleaseType.upgrade)
                        {
                            continue;
                        }
                        if(upgrade && updateESXi.property.releaseType != vimPXE.pxeUpdateESXiReleaseType.upgrade)
                        {
                            continue;
                        }
                        row = _gridPatches.Rows.Add();
                        // Picks the Build column icon by vendor type. A type with no case here
                        // keeps the cell's default image.
                        switch (updateType)
                        {
                            case vimPXE.pxeUpdateESXiType.VMware:
                                ((GridView.GridViewExImageCell)(_gridPatches.Rows[row].Cells["_ColBuild"])).Image = Properties.Resources.update;

                                break;
                            case vimPXE.pxeUpdateESXiType.Cisco:
                                ((GridView.GridViewExImageCell)(_gridPatches.Rows[row].Cells["_ColBuild"])).Image = Properties.Resources.cisco;
                                break;
                            case vimPXE.pxeUpdateESXiType.Avocent:
                                ((GridView.GridViewExImageCell)(_gridPatches.Rows[row].Cells["_ColBuild"])).Image = Properties.Resources.avocent;
                                break;
                            case vimPXE.pxeUpdateESXiType.EMC:
                                ((GridView.GridViewExImageCell)(_gridPatches.Rows[row].Cells["_ColBuild"])).Image = Properties.Resources.emc;
                                break;
                            case vimPXE.pxeUpdateESXiType.VMTools:
                                ((GridView.GridViewExImageCell)(_gridPatches.Rows[row].Cells["_ColBuild"])).Image = Properties.Resources.vmtools;
                                break;

                        }
                        _gridPatches.Rows[row].Cells["_colVendorID"].Value = updateESXi.property.id;
                        _gridPatches.Rows[row].Cells["_ColBuild"].Value = updateESXi.property.version;
                        _gridPatches.Rows[row].Cells["_colFileName"].Value = updateESXi.property.filename;
                        _gridPatches.Rows[row].Cells["_colGUID"].Value = updateESXi.GUID;
                        _gridPatches.Rows[row].Cells["_colMD5"].Value = updateESXi.property.MD5;
                        _gridPatches.Rows[row].Cells["_colDate"].Value = updateESXi.property.releaseDate;
                        // Sizes above 10240 are divided by 1024 and labelled MB, others are
                        // labelled KB, both with the culture's "N" number format. For example,
                        // 20480 shows as 20 MB and 5000 as 5000 KB, each with the format's
                        // grouping and decimals.
                        _gridPatches.Rows[row].Cells["_colSize"].Value = updateESXi.property.Size > 10240 ? string.Format("{0:N} MB", (updateESXi.property.Size / 1024)) : string.Format("{0:N} KB", (updateESXi.property.Size));
                        _gridPatches.Rows[row].Cells["_colNote"].Value = updateESXi.property.Note;
                    }
                }
                
                // Rows are matched by comparing GUID strings, so a seeded GUID that no longer has
                // a row is ignored.
                foreach(Guid guid in _updateESXiGuid)
                {
                    for (int i = 0; i < _gridPatches.Rows.Count; i++)
                    {
                        if (_gridPatches.Rows[i].Cells["_colGUID"].Value.ToString() == guid.ToString())
                        {
                            _gridPatches.Rows[i].Selected = true;
                        }
                    }
                }
                // When more than one row ends up selected, row 0 is deselected; in patch mode that
                // is the "None" row, so it does not stay selected next to real updates.
                if (_gridPatches.SelectedRows.Count > 1)
                {
                    _gridPatches.Rows[0].Selected = false;
                }
            }
            catch { }
            
        }

        public override void OnActivate()
        {
            // Later activations return at once, keeping the rows and selection from the first
            // build.
            if (initDone) { return; }
            DesigneArchive();
            initDone = true;
        }


        /// <summary>
        /// At least one row must be selected. The selected GUIDs, minus Guid.Empty, replace
        /// _updateESXiGuid before the pool handling below.
        /// </summary>
        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
        {
            if (_gridPatches.SelectedRows.Count > 0)
            {
                _updateESXiGuid.Clear();
                int patchcount;
                
                for (patchcount = 0; patchcount < _gridPatches.SelectedRows.Count; patchcount++)
                {
                    if (!((Guid)_gridPatches.SelectedRows[patchcount].Cells["_colGUID"].Value == Guid.Empty))
                    {
                        _updateESXiGuid.Add((Guid)_gridPatches.SelectedRows[patchcount].Cells["_colGUID"].Value);
                    }
                }

                // Collects pool siblings. A chosen update whose GUID differs from its poolGuid
                // belongs to a pool, and every other update with the same poolGuid that is not
                // already in the wizard's list for its own type is queued here. A chosen update
                // whose GUID equals its poolGuid starts no search.
                List<Guid> updateLater = new List<Guid>();
                foreach (Guid g in _updateESXiGuid)
                {
                    if (Globals.updatesESXi[g].GUID != Globals.updatesESXi[g].poolGuid)
                    {
                        Guid poolguid = Globals.updatesESXi[g].poolGuid;
                        Guid updateGUID = Globals.updatesESXi[g].GUID;
                        foreach (vimPXE.pxeUpdateESXi updateESXi in Globals.updatesESXi)
                        {
                            if (updateESXi.GUID != updateGUID && updateESXi.poolGuid == poolguid)
                            {
                                bool isSameType = false;
                                switch (updateESXi.property.updateType)
                                {
                                    case vimPXE.pxeUpdateESXiType.VMware:
                                        isSameType = (mWizard as FormUpdateHostWizard).updateESXiGuidVMware.Contains(updateESXi.GUID);
                                        break;
                                    case vimPXE.pxeUpdateESXiType.VMTools:
                                        isSameType = (mWizard as FormUpdateHostWizard).updateESXiGuidVMtools.Contains(updateESXi.GUID);
                                        break;
                                    case vimPXE.pxeUpdateESXiType.Cisco:
                                        isSameType = (mWizard as FormUpdateHostWizard).updateESXiGuidCisco.Contains(updateESXi.GUID);
                                        break;
                                    case vimPXE.pxeUpdateESXiType.EMC:
                                        isSameType = (mWizard as FormUpdateHostWizard).updateESXiGuidEMC.Contains(updateESXi.GUID);
                                        break;
                                    case vimPXE.pxeUpdateESXiType.Avocent:
                                        isSameType = (mWizard as FormUpdateHostWizard).updateESXiGuidAvocent.Contains(updateESXi.GUID);
                                        break;

                                }
                                if (!isSameType)
                                {
                                    updateLater.Add(updateESXi.GUID);
                                }
                            }
                        }
                    }
                }

                if (updateLater.Count > 0)
                {
                   
                    StringBuilder sb = new StringBuilder("These patches are in bundles\n");
                    foreach (Guid g in updateLater)
                    {
                        sb.AppendFormat("{0}\n", Globals.updatesESXi[g].property.id);
                    }
                    // If the first queued update is groupOnly, the whole queue is added without
                    // asking and the dialog is skipped by the short-circuit. Otherwise the user
                    // sees the queued ids and confirms with Yes.
                    if (Globals.updatesESXi[updateLater[0]].property.groupOnly || Dialogs.ShowYesNoQs(sb.ToString(), "Do you want add these patches") == DialogResult.Yes)
                    {
                        // Siblings go into the wizard's list for each sibling's own type, not into
                        // this page's _updateESXiGuid, so they can land in another page's type
                        // list.
                        foreach (Guid g in updateLater)
                        {
                            switch (Globals.updatesESXi[g].property.updateType)
                            {
                                case vimPXE.pxeUpdateESXiType.VMware:
                                    (mWizard as FormUpdateHostWizard).updateESXiGuidVMware.Add(g);
                                    break;
                                case vimPXE.pxeUpdateESXiType.VMTools:
                                    (mWizard as FormUpdateHostWizard).updateESXiGuidVMtools.Add(g);
                                    break;
                                case vimPXE.pxeUpdateESXiType.Cisco:
                                    (mWizard as FormUpdateHostWizard).updateESXiGuidCisco.Add(g);
                                    break;
                                case vimPXE.pxeUpdateESXiType.EMC:
                                    (mWizard as FormUpdateHostWizard).updateESXiGuidEMC.Add(g);
                                    break;
                                case vimPXE.pxeUpdateESXiType.Avocent:
                                    (mWizard as FormUpdateHostWizard).updateESXiGuidAvocent.Add(g);
                                    break;

                            }
                        }
                    }

                }
                // The page is valid whether the user accepts or declines the extra bundle patches.
                return VpxClientCommon.WizardFramework.PageValidationResult.Valid;
            }
            else
            {
                // Returning Invalid keeps the wizard on this page.
                Dialogs.ShowWarning("Choose a package", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                return VpxClientCommon.WizardFramework.PageValidationResult.Invalid;
            }
        }


        #endregion
        /***
         * ignore default
        */

        private void _gridArchive_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container when present before the base control releases its own
        /// resources.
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
        /// The column Name values here are the keys for the Cells[...] lookups in DesigneArchive
        /// and ValidateData. The MD5 and GUID columns are hidden, yet ValidateData reads the GUID
        /// column back as a Guid to identify each selected update.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridViewExImageColumn1 = new GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new GridView.GridViewExImageColumn();
            this.gridViewExImageColumn3 = new GridView.GridViewExImageColumn();
            this._gridPatches = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colVendorID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColDate = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColBuild = new GridView.GridViewExImageColumn();
            this._ColFileName = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColSize = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColMD5 = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColGUID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColNote = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridPatches)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this.gridViewExImageColumn1.HeaderText = "Active";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            this.gridViewExImageColumn1.Sortable = false;
            this.gridViewExImageColumn1.Width = 40;
            // 
            // gridViewExImageColumn2
            // 
            this.gridViewExImageColumn2.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this.gridViewExImageColumn2.HeaderText = "Name";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            this.gridViewExImageColumn2.Width = 120;
            // 
            // gridViewExImageColumn3
            // 
            this.gridViewExImageColumn3.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this.gridViewExImageColumn3.HeaderText = "Manual";
            this.gridViewExImageColumn3.Image = null;
            this.gridViewExImageColumn3.Name = "gridViewExImageColumn3";
            this.gridViewExImageColumn3.ReadOnly = true;
            this.gridViewExImageColumn3.Width = 40;
            // 
            // _gridPatches
            // 
            this._gridPatches.AllowUserToAddRows = false;
            this._gridPatches.AllowUserToDeleteRows = false;
            this._gridPatches.AllowUserToResizeRows = false;
            this._gridPatches.BackgroundColor = System.Drawing.Color.White;
            this._gridPatches.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridPatches.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.Transparent;
            headerStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridPatches.ColumnHeadersDefaultCellStyle = headerStyle;
            this._gridPatches.ColumnHeadersHeight = 17;
            this._gridPatches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colVendorID,
            this._ColDate,
            this._ColBuild,
            this._ColFileName,
            this._ColSize,
            this._ColMD5,
            this._ColGUID,
            this._ColNote});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridPatches.DefaultCellStyle = cellStyle;
            this._gridPatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridPatches.Location = new System.Drawing.Point(0, 0);
            this._gridPatches.Name = "_gridPatches";
            this._gridPatches.ReadOnly = true;
            this._gridPatches.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridPatches.RowBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this._gridPatches.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridPatches.RowHeadersVisible = false;
            this._gridPatches.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(70, 130, 180);
            this._gridPatches.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(76, 134, 183);
            this._gridPatches.RowTemplate.Height = 17;
            this._gridPatches.SelectedCellBorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this._gridPatches.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(176, 196, 222);
            this._gridPatches.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(235, 240, 247);
            this._gridPatches.Size = new System.Drawing.Size(537, 407);
            this._gridPatches.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this._gridPatches.TabIndex = 26;
            this._gridPatches.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridArchive_DataError);
            // 
            // _colVendorID
            // 
            this._colVendorID.HeaderText = "Vendor ID";
            this._colVendorID.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colVendorID.Name = "_colVendorID";
            this._colVendorID.ReadOnly = true;
            this._colVendorID.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._colVendorID.Width = 150;
            // 
            // _ColDate
            // 
            this._ColDate.HeaderText = "Release Date";
            this._ColDate.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColDate.Name = "_ColDate";
            this._ColDate.ReadOnly = true;
            this._ColDate.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            // 
            // _ColBuild
            // 
            this._ColBuild.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColBuild.HeaderText = "Build";
            this._ColBuild.Image = null;
            this._ColBuild.Name = "_ColBuild";
            this._ColBuild.ReadOnly = true;
            this._ColBuild.Width = 120;
            // 
            // _ColFileName
            // 
            this._ColFileName.HeaderText = "Filename";
            this._ColFileName.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColFileName.Name = "_ColFileName";
            this._ColFileName.ReadOnly = true;
            this._ColFileName.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColFileName.Width = 120;
            // 
            // _ColSize
            // 
            this._ColSize.HeaderText = "Size";
            this._ColSize.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColSize.Name = "_ColSize";
            this._ColSize.ReadOnly = true;
            this._ColSize.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            // 
            // _ColMD5
            // 
            this._ColMD5.HeaderText = "MD5";
            this._ColMD5.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColMD5.Name = "_ColMD5";
            this._ColMD5.ReadOnly = true;
            this._ColMD5.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColMD5.Visible = false;
            this._ColMD5.Width = 150;
            // 
            // _ColGUID
            // 
            this._ColGUID.HeaderText = "GUID";
            this._ColGUID.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColGUID.Name = "_ColGUID";
            this._ColGUID.ReadOnly = true;
            this._ColGUID.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColGUID.Visible = false;
            this._ColGUID.Width = 140;
            // 
            // _ColNote
            // 
            this._ColNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._ColNote.FillWeight = 10000F;
            this._ColNote.HeaderText = "Note";
            this._ColNote.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            this._ColNote.Name = "_ColNote";
            this._ColNote.ReadOnly = true;
            ((VMware.CustomControls.GridViewEx.Columns.GridViewExColumnBase)(this._ColNote)).Sortable = false;
            this._ColNote.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
            // 
            // TocUpdateHostPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gridPatches);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocUpdateHostPage";
            this.Size = new System.Drawing.Size(537, 407);
            ((System.ComponentModel.ISupportInitialize)(this._gridPatches)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
