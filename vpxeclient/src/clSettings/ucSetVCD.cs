/*
 * Shows the cloud director connections in an upper grid and, below it, the provider data centers
 * of the current director, and drives add, edit, enable, disable, manage and remove through the
 * upper grid's context menu. Each menu command acts through Globals.PXEManager; the constructor
 * then hangs an extra handler on every command that reloads Globals.VMCloudDirectors and calls
 * redraw(true). redraw rebuilds the upper grid with DesigneGrid and the lower grid with drawTree,
 * but only while the control and its parent are visible. Becoming visible also redraws, but reuses
 * the cached provider data center list instead of fetching it again.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.Util;
using vpxeclient.Controls.GridView;
using vpxeclient.Wizard.AddVCD;
using vimPXE;

namespace vpxeclient.clSettings
{
    public partial class ucSetVCD : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Cached provider data centers of Globals.VMCloudDirector; drawTree fetches it again only
        /// when it is null or a refresh is asked for.
        /// </summary>
        private pxeVCD2vCenterFolder[] pVDC;
        /// <summary>
        /// Set from the hidden GUID cell each time the selection changes.
        /// </summary>
        private Guid Selected;

        public ucSetVCD()
        {
            this.InitializeComponent();
            // Hooked here rather than in the designer file so the Add, Enable and Disable states
            // are computed each time the menu opens.
            this._gridVCD.ContextMenuManager.MenuInitializing += this._gridVCD_MenuInitializing;
            // after each command the list is read again from the manager and redrawn
            foreach (VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand c in System.Linq.Enumerable.Concat(this._gridVCD.ContextMenuManager.SelectionCommands, this._gridVCD.ContextMenuManager.DefaultCommands))
                c.Executed += (s, e) => { Globals.VMCloudDirectors.load(); redraw(true); };
        }

        /// <summary>
        /// active VCD
        /// </summary>
        public Guid active
        {
            // Reads the hidden GUID cell of the selected row. With no selection SelectedRow is -1
            // and the row lookup throws, so the catch turns "nothing selected" or an empty cell
            // into Guid.Empty; callers test for Guid.Empty instead of checking the selection.
            get
            {
                try
                {
                    return new Guid(_gridVCD.Rows[SelectedRow].Cells["_colGuid"].Value.ToString());
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Index of the first selected row, or -1 when none; MultiSelect is off, so at most one row
        /// is selected.
        /// </summary>
        public int SelectedRow 
        {
            get
            {
                if (this._gridVCD.SelectedRows.Count > 0)
                {
                    return this._gridVCD.SelectedRows[0].Index;
                }
                return -1;
            }
            set
            {
                try
                {
                    // An index outside the rows, such as -1, throws and is ignored, leaving the
                    // selection unchanged.
                    _gridVCD.Rows[value].Selected = true;
                }
                catch { /* system cant select particular index */ }
            }
        }

        public void redraw(bool refresh)
        {
            // Skips all work while hidden; the VisibleChanged handler redraws once the control is
            // shown.
            if (this.Parent.Visible && this.Visible)
            {
                // Upper grid first, then the details of Globals.VMCloudDirector below it.
                DesigneGrid();
                this.drawTree(refresh);
            }
        }

        private void addVCD()
        {
            try
            {
                // A null argument opens the form for a new entry; updateVCD passes an existing
                // entry to the same form.
                FormAddVCD form = new FormAddVCD(null);
                form.Run(this.ParentForm);
                // Lets pending window messages run before DialogResult is read.
                Application.DoEvents();
                if (form.DialogResult == DialogResult.OK)
                {
                    // Only stores the new entry through the manager; the reload and redraw come
                    // from the handler added in the constructor.
                    Globals.PXEManager.vcdAdd(form.VMCloudDirector, form.Password);
                }
            }
            catch (Exception err)
            {
                Globals.LogException(err);
                Dialogs.ShowError(string.Format("Error to add VCD"));
            }
        }

        /// <summary>
        /// Rebuilds every row of the upper grid from Globals.VMCloudDirectors and then tries to
        /// reselect the row that was selected before.
        /// </summary>
        private void DesigneGrid()
        {
            try
            {
                // Taken before Rows.Clear, which drops the selection.
                int index = this.SelectedRow;
                this._gridVCD.Rows.Clear();
                for (int i = 0; i < Globals.VMCloudDirectors.Count; i++)
                {
                    // The grid was just cleared and Add appends, so idx equals i and the later
                    // Rows[i] lookup reaches the same row.
                    int idx = this._gridVCD.Rows.Add();
                    _gridVCD.Rows[idx].Cells["_colName"].Value = Globals.VMCloudDirectors[i].connectSpec.hostName;
                    (_gridVCD.Rows[i].Cells["_colName"] as GridViewExImageCell).Image = Globals.VMCloudDirectors[i].ConnectionState == HostSystemConnectionState.connected ? 
                        Properties.Resources.vcd : 
                        Properties.Resources.vcd_disconnected; 
                    _gridVCD.Rows[idx].Cells["_colUser"].Value = Globals.VMCloudDirectors[i].connectSpec.userName;
                    _gridVCD.Rows[idx].Cells["_colGUID"].Value = Globals.VMCloudDirectors[i].GUID;
                    // A state other than these three leaves the State cell without text or image.
                    switch (Globals.VMCloudDirectors[i].ConnectionState)
                    {
                        case HostSystemConnectionState.connected:
                            _gridVCD.Rows[idx].Cells["_colState"].Value = "Connected";
                            (_gridVCD.Rows[idx].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusGreen;
                            break;
                        case HostSystemConnectionState.disconnected:
                            _gridVCD.Rows[idx].Cells["_colState"].Value = "Disconnected";
                            (_gridVCD.Rows[idx].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusRed;
                            break;
                        case HostSystemConnectionState.notResponding:
                            _gridVCD.Rows[idx].Cells["_colState"].Value = "Not Responding";
                            (_gridVCD.Rows[idx].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusYellow;
                            break;
                    }
                    if (Globals.VMCloudDirectors[i].Enabled)
                    {
                        (_gridVCD.Rows[idx].Cells["_colEnable"] as GridViewExImageCell).Image = Properties.Resources.statusGreen;
                        _gridVCD.Rows[idx].Cells["_colEnable"].Value = "Enabled";
                    }
                    else
                    {
                        (_gridVCD.Rows[idx].Cells["_colEnable"] as GridViewExImageCell).Image = Properties.Resources.statusRed;
                        _gridVCD.Rows[idx].Cells["_colEnable"].Value = "Disable";
                    }
                }
                if (Globals.VMCloudDirectors.Count > 0)
                {
                    try
                    {
                        // Restores the old position by index, not by GUID. If nothing was selected
                        // (-1) or the list shrank past the old index, the throw is swallowed; with
                        // three rows and row 2 selected, a reload with two rows leaves the
                        // selection as the grid set it.
                        _gridVCD.Rows[index].Selected = true;
                    }
                    catch { /* count be 0 */ }
                }
            }
            catch (Exception err)
            {
                Globals.LogException(err);
            }
        }

        /// <summary>
        /// Fills the lower grid for Globals.VMCloudDirector, which this method reads instead of the
        /// row selected in the upper grid.
        /// </summary>
        private void drawTree(bool refresh)
        {
            // Cleared first, so a missing or unconnected director leaves the detail grid empty.
            this._gridVDCDetails.Rows.Clear();
            if (Globals.VMCloudDirector == null) return;
            if (Globals.VMCloudDirector.ConnectionState == HostSystemConnectionState.connected)
            {
                // With refresh false, as from VisibleChanged, the list fetched earlier is shown
                // again without a call to the manager.
                if (this.pVDC == null || refresh) this.pVDC = Globals.PXEManager.getPVDC(Globals.VMCloudDirector.GUID);
                if (this.pVDC != null)
                {
                    for (int i = 0; i < this.pVDC.Length; i++)
                    {
                        int idx = this._gridVDCDetails.Rows.Add();
                        this._gridVDCDetails.Rows[idx].Cells["_colPVDCName"].Value = this.pVDC[i].provideVDC;
                        (this._gridVDCDetails.Rows[idx].Cells["_colPVDCName"] as GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.pvcd;
                        if (this.pVDC[i].isEnabled)
                        {
                            this._gridVDCDetails.Rows[idx].Cells["_colEnabled"].Value = "Enabled";
                            (this._gridVDCDetails.Rows[idx].Cells["_colEnabled"] as GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.statusGreen;
                        }
                        else
                        {
                            this._gridVDCDetails.Rows[idx].Cells["_colEnabled"].Value = "Disabled";
                            (this._gridVDCDetails.Rows[idx].Cells["_colEnabled"] as GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.statusRed;
                        }
                        this._gridVDCDetails.Rows[idx].Cells["_colDatastores"].Value = pVDC[i].Datastores;
                        // Looks up the vCenter by the GUID stored in the data center's folder
                        // mapping; name and icon both come from that entry.
                        this._gridVDCDetails.Rows[idx].Cells["_colVcenter"].Value = Globals.vCenter[pVDC[i].vCenterFolder.vCenterGuid].InstanceName;
                        if (Globals.vCenter[pVDC[i].vCenterFolder.vCenterGuid].ConnectionState == HostSystemConnectionState.connected)
                        {
                            (this._gridVDCDetails.Rows[idx].Cells["_colVcenter"] as GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.vCenter;
                        }
                        else
                        {
                            (this._gridVDCDetails.Rows[idx].Cells["_colVcenter"] as GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.vCenter_disconnected;
                        }
                    }
                }
            }
        }

        private void removeVCD(Guid lguid)
        {
            try
            {
                // Removes only when a row is selected and the user answers Yes; the host name for
                // the question is looked up by the given GUID.
                if (this._gridVCD.SelectedRows.Count > 0 && Dialogs.ShowYesNoQs(
                    string.Format("Are you sure remove this VMware Cloud Directory {0} ? ", Globals.VMCloudDirectors[lguid].connectSpec.hostName),
                    "Remove VCD") == DialogResult.Yes) Globals.PXEManager.VCDRemove(lguid);
            }
            catch (Exception err)
            {
                Globals.LogException(err);
            }
        }

        private void ucSetVCD_VisibleChanged(object sender, EventArgs e)
        {
            // False keeps the cached provider data center list.
            this.redraw(false);
        }

        /// <summary>
        /// Opens the add form prefilled with the given entry and, on OK, saves through vcdUpdate
        /// with the password the form returns.
        /// </summary>
        private void updateVCD(pxeVCD lvcd)
        {
            try
            {
                FormAddVCD form = new FormAddVCD(lvcd);
                form.Run(this.ParentForm);
                Application.DoEvents();
                if (form.DialogResult == DialogResult.OK)
                {
                    Globals.PXEManager.vcdUpdate(form.VMCloudDirector, form.Password);
                }
            }
            catch (Exception err)
            {
                Globals.LogException(err);
                Dialogs.ShowError(string.Format("Error to update VCD settings"));
            }
        }

        /// <summary>
        /// An attached handler, even an empty one, keeps the grid from showing its default error
        /// dialog for cell data errors.
        /// </summary>
        private void _gridVCD_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Sets command states each time the menu opens. Add is enabled only while the list is
        /// empty. With a selected, enabled director, Disable is on and Enable is off; with a
        /// disabled one it is the other way round; with no selection both are off.
        /// </summary>
        private void _gridVCD_MenuInitializing(object sender, VMware.CustomControls.GridViewEx.ContextMenu.MenuInitializingEventArgs e)
        {
            try
            {
                this._menuAddVCD.Enabled = Globals.VMCloudDirectors.Count == 0;
                if (active == Guid.Empty)
				{
					this._menuDisable.Enabled = false;
					this._menuEnable.Enabled = false;
				}
                else
                    if (active != Guid.Empty && Globals.VMCloudDirectors[active].Enabled)
				    {
					    this._menuDisable.Enabled = true;
					    this._menuEnable.Enabled = false;
				    }
				    else
				    {
					    this._menuDisable.Enabled = false;
					    this._menuEnable.Enabled = true;
				    }
            }
            catch (Exception err)
            {
                Globals.LogException(err);
            }
        }

        private void _gridVCD_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With rows present and none selected, selects the first row and goes on with it,
                // so a row stays selected whenever the grid has rows.
                if (SelectedRow == -1)
                {
                    if (this._gridVCD.Rows.Count > 0)
                        this._gridVCD.Rows[0].Selected = true;
                    else
                        return;
                }
                if (SelectedRow > this._gridVCD.Rows.Count) return;
                if (this._gridVCD.Rows[SelectedRow] == null) return;
                if (this._gridVCD.Rows[SelectedRow].Cells["_colGuid"].Value == null) return;
                // The cell holds the director's GUID as written by DesigneGrid; it is parsed back
                // from its text form.
                Selected = new Guid(this._gridVCD.Rows[SelectedRow].Cells["_colGuid"].Value.ToString());
            }
            catch (Exception err)
            {
                Globals.LogException(err);
            }
        }

        /// <summary>
        /// Empty for the same reason as _gridVCD_DataError: it keeps the default error dialog from
        /// showing.
        /// </summary>
        private void _gridVDCDetails_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void _menuAddVCD_Executed(object sender, EventArgs e)
        {
            this.addVCD();
        }

        /// <summary>
        /// Changes anything only when the selected director is enabled; a failed lookup, such as
        /// with no selection, ends in the catch.
        /// </summary>
        private void _menuDisable_Executed(object sender, EventArgs e)
        {
            try
            {
                Guid lguid = active;
                if (Globals.VMCloudDirectors[lguid].Enabled)
                {
                    // The manager call comes before the local flag changes, so a throw from
                    // VCDEnable leaves the flag enabled.
                    Globals.PXEManager.VCDEnable(false, Globals.VMCloudDirectors[lguid].GUID);
                    Globals.VMCloudDirectors[lguid].Enabled = false;
                }
            }
            catch (Exception err)
            {
                Globals.LogException(err);
            }
        }

        private void _menuEnable_Executed(object sender, EventArgs e)
        {
            try
            {
                Guid lguid = active;
                if (!Globals.VMCloudDirectors[lguid].Enabled)
                {
                    // Set before vcdUpdate so the entry sent to the manager already carries
                    // Enabled true; the empty string is passed as the password argument.
                    Globals.VMCloudDirectors[lguid].Enabled = true;
                    Globals.PXEManager.vcdUpdate(Globals.VMCloudDirectors[lguid], string.Empty);
                }
            }
            catch (Exception err)
            {
                Globals.LogException(err);
            }
        }

        private void _menuRemove_Executed(object sender, EventArgs e)
        {
            // With no selection active is Guid.Empty; removeVCD still checks for a selected row
            // before asking.
            this.removeVCD(active);
        }

        private void _mnuEdit_Executed(object sender, EventArgs e)
        {
            // Nothing is selected, so there is no entry to edit.
            if (active == Guid.Empty) return;
            updateVCD(Globals.VMCloudDirectors[active]);
        }

        private void _mnuManagement_Executed(object sender, EventArgs e)
        {
            if (active == Guid.Empty) return;
            System.Diagnostics.Process manage = new System.Diagnostics.Process();
            manage.StartInfo.FileName = string.Format(@"https://{0}:{1}", Globals.VMCloudDirectors[active].connectSpec.hostName, Globals.VMCloudDirectors[active].connectSpec.port);
            manage.Start();
        }
    }
}
