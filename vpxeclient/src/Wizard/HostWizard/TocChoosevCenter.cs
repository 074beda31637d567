/*
 * Wizard page that lists each entry of Globals.vCenter in a read-only grid and tracks the chosen
 * one by GUID. The grid shows name, URL, enabled flag and local and server-side connection state.
 * OnActivate rebuilds the rows through DesigneGrid and preselects the first vCenter. The
 * SelectionChanged handler then keeps the Selected field in step with the highlighted row by
 * reading its hidden _colGuid cell. ValidateData uses Selected to load that vCenter's legacy ESX
 * hosts into the public hosts field, and lets the wizard go on only when there is at least one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using vpxeclient.Controls.GridView;

using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

namespace vpxeclient.Wizard.HostWizard
{
    public partial class TocChoosevCenter : TocWzPage
    {
        /// <summary>
        /// GUID of the chosen vCenter. It is written by OnActivate and by the selection handler,
        /// and read by ValidateData as the key into Globals.vCenter.
        /// </summary>
        private Guid Selected;

        /// <summary>
        /// Filled by ValidateData with the selected vCenter's legacy hosts, for other code to read.
        /// </summary>
        public List<ESXHost> hosts;

        public TocChoosevCenter() 
        {
            InitializeComponent();
        }

        public TocChoosevCenter(TocWizard myBoss)
        {
            InitializeComponent();

            mTitle = "vCenter";
            mSubtitle = "Sourced vCenter";
            mTocEntry = "vCenter";
            mWizard = myBoss;
        }

        /// <summary>
        /// Reads the GUID from the highlighted row rather than from Selected. With no row selected,
        /// SelectedRow is -1 and the indexer throws; the exception is logged and Guid.Empty is
        /// returned.
        /// </summary>
        public Guid activeVcenter
        {
            get
            {
                try
                {
                    return new Guid(_gridVCenter.Rows[this.SelectedRow].Cells["_colGuid"].Value.ToString());
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return Guid.Empty;
                }                
            }
        }

        /// <summary>
        /// The grid has MultiSelect turned off, so at most one row is selected and its index is
        /// returned. -1 means no row is selected.
        /// </summary>
        public int SelectedRow
        {
            get
            {
                if (_gridVCenter.SelectedRows.Count > 0)
                {
                    return _gridVCenter.SelectedRows[0].Index;
                }
                return -1;
            }
            set
            {
                // Values outside the row range, such as -1 or Rows.Count, throw and are ignored,
                // so the current selection stays as it was.
                try
                {
                    _gridVCenter.Rows[value].Selected = true;
                }
                catch
                {
                }
            }
        }
        
        private void _gridVCenter_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty selection falls back to row 0, so Selected follows the first row. An
                // empty grid leaves Selected unchanged.
                if (this.SelectedRow == -1)
                {
                    if (_gridVCenter.Rows.Count > 0)
                    {
                        _gridVCenter.Rows[0].Selected = true;
                    }
                    else
                    {
                        return;
                    }
                }

                if (this.SelectedRow > _gridVCenter.Rows.Count)
                {
                    return;
                }

                if (_gridVCenter.Rows[SelectedRow] == null)
                {
                    return;
                }
                
                // A null value here leaves Selected unchanged.
                if (_gridVCenter.Rows[SelectedRow].Cells["_colGuid"].Value == null)
                {
                    return;
                }

                // The cell holds the Guid object written by DesigneGrid, so its ToString text
                // parses back to the same value.
                Selected = new Guid(_gridVCenter.Rows[SelectedRow].Cells["_colGuid"].Value.ToString());
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }           
        }

        /// <summary>
        /// The rows are rebuilt on every activation. Selected is assigned after the rebuild, so it
        /// ends as the first vCenter's GUID whatever the handler set during the rebuild. An empty
        /// list leaves its earlier value.
        /// </summary>
        public override void OnActivate()
        {
            DesigneGrid();

            if (Globals.vCenter.Count > 0)
            {
                Selected = Globals.vCenter[0].GUID;
            }
        }

        private void DesigneGrid()
        {
            try
            {
                // Clearing first stops rows from piling up across activations. Rows follow
                // Globals.vCenter order.
                _gridVCenter.Rows.Clear();

                for (int i = 0; i < Globals.vCenter.Count; ++i)
                {
                    int index = _gridVCenter.Rows.Add();
                    _gridVCenter.Rows[index].Cells["_colName"].Value = Globals.vCenter[i].InstanceName;
                    _gridVCenter.Rows[index].Cells["_colIP"].Value = Globals.vCenter[i].connectSpec.URI.ToString();
                    _gridVCenter.Rows[index].Cells["_colGuid"].Value = Globals.vCenter[i].GUID;

                    // connected gives a green status and the vCenter icon on the name,
                    // disconnected gives red and the disconnected icon, and notResponding gives
                    // yellow and leaves the name icon unset. Any other state leaves the cell
                    // empty.
                    switch (Globals.vCenter[i].ConnectionState)
                    {
                        case vimPXE.HostSystemConnectionState.connected:
                            _gridVCenter.Rows[index].Cells["_colState"].Value = "Connected";
                            (_gridVCenter.Rows[index].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusGreen;
                            (_gridVCenter.Rows[i].Cells["_colName"] as GridViewExImageCell).Image = Properties.Resources.vCenter;
                            break;
                        case vimPXE.HostSystemConnectionState.disconnected:
                            _gridVCenter.Rows[index].Cells["_colState"].Value = "Disconnected";
                            (_gridVCenter.Rows[index].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusRed;
                            (_gridVCenter.Rows[i].Cells["_colName"] as GridViewExImageCell).Image = Properties.Resources.vCenter_disconnected;
                            break;
                        case vimPXE.HostSystemConnectionState.notResponding:
                            _gridVCenter.Rows[index].Cells["_colState"].Value = "Not Responding";
                            (_gridVCenter.Rows[index].Cells["_colState"] as GridViewExImageCell).Image = Properties.Resources.statusYellow;
                            break;
                        default:
                            break;
                    }

                    // The server-side column uses the same state-to-text and colour mapping,
                    // without touching the name icon.
                    switch (Globals.vCenter[i].realConnectionState)
                    {
                        case vimPXE.HostSystemConnectionState.connected:
                            _gridVCenter.Rows[index].Cells["_colStateServer"].Value = "Connected";
                            (_gridVCenter.Rows[index].Cells["_colStateServer"] as GridViewExImageCell).Image = Properties.Resources.statusGreen;
                            break;
                        case vimPXE.HostSystemConnectionState.disconnected:
                            _gridVCenter.Rows[index].Cells["_colStateServer"].Value = "Disconnected";
                            (_gridVCenter.Rows[index].Cells["_colStateServer"] as GridViewExImageCell).Image = Properties.Resources.statusRed;
                            break;
                        case vimPXE.HostSystemConnectionState.notResponding:
                            _gridVCenter.Rows[index].Cells["_colStateServer"].Value = "Not Responding";
                            (_gridVCenter.Rows[index].Cells["_colStateServer"] as GridViewExImageCell).Image = Properties.Resources.statusYellow;
                            break;
                        default:
                            break;
                    }

                    if (Globals.vCenter[i].Enabled)
                    {
                        (_gridVCenter.Rows[index].Cells["_colEnable"] as GridViewExImageCell).Image = Properties.Resources.statusGreen;
                        _gridVCenter.Rows[index].Cells["_colEnable"].Value = "Enabled";
                    }
                    else
                    {
                        (_gridVCenter.Rows[index].Cells["_colEnable"] as GridViewExImageCell).Image = Properties.Resources.statusRed;
                        _gridVCenter.Rows[index].Cells["_colEnable"].Value = "Disable";
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the loop, and the rows added so far stay in the grid.
                Globals.LogException(ex);
            }
        }

        public override PageValidationResult ValidateData()
        {
            // Looks up Globals.vCenter by the Selected GUID, not by the grid row. An empty host
            // list shows a warning and returns Invalid, which keeps the wizard on this page.
            hosts = Globals.vCenter[Selected].getLegacyESXHost();

            if (hosts.Count > 0)
            {
                return PageValidationResult.Valid;
            }
            else
            {
                Dialogs.ShowWarning("No VMware ESX hosts available on this vCenter", "No legacy ESX", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                return PageValidationResult.Invalid;
            }
        }

        private void _gridVCenter_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
