/*
 * Lets the user pick the PXE agent that will deploy an ESXi host, as one page of a wizard.
 * DesigneGrid fills a read-only, single-select grid from Globals.pxeAgents, leaves out downloader
 * agents and keeps each agent's GUID in a hidden column. Selection events turn the chosen row's
 * GUID back into an agent, held in selectedAgent. OnActivate builds the grid once and preselects
 * the host's current agent. ValidateData then stores that agent's GUID on the host and, when the
 * page was built for adding, copies the agent's host template onto the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VMware.CustomControls.GridViewEx;
using VMware.CustomControls.GridViewEx.Columns;
using VMware.CustomControls.GridViewEx.Painters;
using vimPXE;
using vpxeclient.Agents;
using vpxeclient.Properties;

namespace vpxeclient.Wizard.HostWizard
{
    public class TocAgentsPage : TocWzPage
    {
		/// <summary>
		/// Host being configured; ValidateData writes the chosen agent's GUID into it and, when
		/// adding, the template settings too.
		/// </summary>
		private ESXHost Host;
		/// <summary>
		/// Set after the first OnActivate, so later activations neither rebuild the grid nor reset
		/// the selection.
		/// </summary>
		private bool initDone;
		/// <summary>
		/// Agent that pxeAgent returns; SelectionChanged updates it, and DesigneGrid fills it while
		/// it is still null.
		/// </summary>
		private Agent selectedAgent;
		private IContainer components;
		private GridViewEx _gridAgents;
		private vpxeclient.Controls.GridView.GridViewExImageColumn _colState;
		private vpxeclient.Controls.GridView.GridViewExImageColumn _colEnable;
		private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
		private GridViewExTextImageColumn _colIP;
		private GridViewExTextImageColumn _colGPXE;
		private GridViewExTextImageColumn _colGuid;
		private GridViewExTextImageColumn NoteCol;

		public TocAgentsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ladd decides whether ApplyTemplate copies the agent's template into lHost; it defaults
        /// to true.
        /// </summary>
        public TocAgentsPage(TocWizard myBoss, ESXHost lHost,bool ladd = true)
        {
            InitializeComponent();
            this.mTitle = ("VMware Agents");
            this.mSubtitle = ("Choose the appropriate agent to deploy your ESXi");
            this.mTocEntry = "Agents";
			Host = lHost;
			toAdd = ladd;
            this.mWizard = myBoss;
        }

		public Agent pxeAgent
		{
			get
			{
				return selectedAgent;
			}
			set
			{
				// Selects the row whose GUID cell matches value; the agent itself is stored by the
				// SelectionChanged handler that the selection raises. The loop has no break, so
				// with duplicate GUIDs the last match ends up selected.
				for (int i = 0; i < _gridAgents.Rows.Count; i++)
				{
					if (_gridAgents.Rows[i].Cells["_colGUID"].Value.ToString() == value.GUID.ToString())
					{
						SelectedRow = i;
					}
				}
			}
		}

		public int SelectedRow
		{
			get
			{
				if (_gridAgents.SelectedRows.Count > 0)
				{
					return _gridAgents.SelectedRows[0].Index;
				}
				return -1;
			}
			set
			{
				// Indexes out of range, such as -1 or any index on an empty grid, throw here and
				// are swallowed, so the selection stays as it was.
				try
				{
                    _gridAgents.Rows[value].Selected = true;
				}
				catch
				{
				}
			}
		}

		public Agent ActiveAgent()
		{
			// Any failure is logged and yields null, for example no selected row (index -1), an
			// empty GUID cell or a GUID not in Globals.pxeAgents.
			try
			{
                return Globals.pxeAgents[new Guid(_gridAgents.Rows[SelectedRow].Cells["_colGuid"].Value.ToString())];
			}
			catch (Exception exception)
			{
				Globals.LogException(exception);
                return null;
			}
		}

		public override void OnActivate()
		{
			if (this.initDone)
			{
				return;
			}
			// Builds the rows and may select the first one; the loop below then moves the
			// selection to the host's current agent.
			DesigneGrid();
			try
			{
				// If Host.pxeGUID matches no row, the selection made by DesigneGrid stays.
				string sGUID = this.Host.pxeGUID.ToString();
				int I = 0;
				for (I = 0; I < _gridAgents.Rows.Count; I++)
				{
                    if (_gridAgents.Rows[I].Cells["_colGUID"].Value.ToString() == sGUID)
					{
						SelectedRow = I;
						break;
					}
				}
			}
			catch (Exception exception)
			{
				Globals.LogException(exception);
			}
			// Set even when the lookup threw, so the lookup is not retried on a later activation.
			this.initDone = true;
		}
		
		private bool toAdd;
		public void ApplyTemplate(vimPXE.pxeHostTemplate ltemplate)
		{
			try
			{
				// Only a host being added takes the template; an existing host keeps its settings.
				if (toAdd)
				{
                    // Settings are copied one at a time. If a step throws, for example on a
                    // networkConfig that is not a pxeHostNetworkConfigTemplate, the fields
                    // assigned before it stay changed and the rest are skipped.
                    Host.syslogConfig = ltemplate.syslogConfig;
                    ((pxeHostNetworkConfigTemplate)Host.networkConfig).dhcp = ltemplate.networkConfig.dhcp;
                    ((pxeHostNetworkConfigTemplate)Host.networkConfig).server0 = ltemplate.networkConfig.server0;
                    ((pxeHostNetworkConfigTemplate)Host.networkConfig).server1 = ltemplate.networkConfig.server1;
                    Host.ntpConfig.server0 = ltemplate.ntpConfig.server0;
                    Host.ntpConfig.server1 = ltemplate.ntpConfig.server1;
                    // The name comes from the template's domain; DomainName "lab.local" gives
                    // "newesxi.lab.local".
                    Host.hostName = ("newesxi." + ltemplate.DomainName);
                    ((pxeHostNetworkConfigTemplate)Host.networkConfig).defaultGateway = ltemplate.networkConfig.defaultGateway;
                    ((pxeHostNetworkConfigTemplate)Host.networkConfig).subnetMask = ltemplate.networkConfig.subnetMask;
                    Host.scratchConfig.swapEnable = ltemplate.SwapEnable;
                    Host.Note = ltemplate.Note;
                    Host.Lockdown = ltemplate.Lockdown;
				}
			}
			catch (Exception exception)
			{
				Globals.LogException(exception);
			}
		}

		public override PageValidationResult ValidateData()
		{
			if (this.pxeAgent != null)
			{
				// The template is applied before the GUID is stored. Both happen only when an
				// agent is chosen; otherwise the user is warned and the page stays invalid.
				ApplyTemplate(this.pxeAgent.hostTemplate);
				this.Host.pxeGUID = this.pxeAgent.GUID;
				return PageValidationResult.Valid;
			}
            Dialogs.ShowWarning("Choose a PXE agent", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			return PageValidationResult.Invalid;
		}
		private void clAgents_VisibleChanged(object sender, EventArgs e)
		{
			// Rebuilds the grid whenever the page is shown, so the state and enabled icons follow
			// the current agent list.
			if (base.Visible)
			{
				this.DesigneGrid();
			}
		}

		private void DesigneGrid()
		{
			try
			{
				// Clearing first keeps repeated calls from duplicating rows.
				this._gridAgents.Rows.Clear();
				for (int i = 0; i < Globals.pxeAgents.Count; i++)
				{
					// Downloader agents are never listed, so grid row indexes need not match
					// indexes in Globals.pxeAgents; this is why every lookup goes through the
					// GUID.
					if (!Globals.pxeAgents[i].DownloaderAgent)
					{
						int gridIndex = _gridAgents.Rows.Add();
                        _gridAgents.Rows[gridIndex].Cells["_colName"].Value = Globals.pxeAgents[i].hostname;
                        _gridAgents.Rows[gridIndex].Cells["_colIP"].Value = Globals.pxeAgents[i].networkConfig.ipAddress;
                        _gridAgents.Rows[gridIndex].Cells["_colGUID"].Value = Globals.pxeAgents[i].GUID;
                        _gridAgents.Rows[gridIndex].Cells["_colGPXE"].Value =  Globals.pxeAgents[i].Settings.GPXEvsPXE? "GPXE":"PXE";
                        // Any status other than these three leaves the State cell empty.
                        switch (Globals.pxeAgents[i].Status)
						{
                            case pxeAgentStatus.OnLine:
                                _gridAgents.Rows[gridIndex].Cells["_colState"].Value = "On Line";
                                (_gridAgents.Rows[gridIndex].Cells["_colState"] as Controls.GridView.GridViewExImageCell).Image = Resources.statusGreen;
								break;
                            case pxeAgentStatus.OffLine:
                                _gridAgents.Rows[gridIndex].Cells["_colState"].Value = "Off Line";
                                (_gridAgents.Rows[gridIndex].Cells["_colState"] as Controls.GridView.GridViewExImageCell).Image = Resources.statusRed;
								break;
                            case pxeAgentStatus.Changing:
                                _gridAgents.Rows[gridIndex].Cells["_colState"].Value = "Changing State";
                                (_gridAgents.Rows[gridIndex].Cells["_colState"] as Controls.GridView.GridViewExImageCell).Image = Resources.statusYellow;
								break;
						}
                        if (Globals.pxeAgents[i].Enabled)
                        {
                            (_gridAgents.Rows[gridIndex].Cells["_colEnable"] as Controls.GridView.GridViewExImageCell).Image = Resources.statusGreen;
                            _gridAgents.Rows[gridIndex].Cells["_colEnable"].Value = "Enabled";
                        }
                        else
                        {
                            (_gridAgents.Rows[gridIndex].Cells["_colEnable"] as Controls.GridView.GridViewExImageCell).Image = Resources.statusRed;
                            _gridAgents.Rows[gridIndex].Cells["_colEnable"].Value = "Disable";
                        }
					}
				}
                // Only when nothing has been chosen yet is the first row selected, so a rebuild
                // keeps the agent picked earlier in selectedAgent.
                if (Globals.pxeAgents.Count > 0 && selectedAgent == null)
                {
                    // The count checked above includes downloader agents. When every agent is a
                    // downloader the grid is empty, this line throws and the catch below logs it.
                    _gridAgents.Rows[0].Selected = true;
                    selectedAgent = ActiveAgent();
                }
			}
			catch (Exception exception)
			{
				Globals.LogException(exception);
			}
		}

		/// <summary>
		/// An attached handler, even an empty one, stops DataGridView from showing its default
		/// error dialog for cell data errors.
		/// </summary>
		private void _gridAgents_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void _gridAgents_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
                if (this.SelectedRow < 0 || this.SelectedRow >= _gridAgents.Rows.Count)
				{
					return;
				}
                if (_gridAgents.Rows[SelectedRow] == null)
				{
					return;
				}
                // A row that DesigneGrid has just added has no GUID until its cells are filled, so
                // a selection landing on it is ignored.
                if (_gridAgents.Rows[SelectedRow].Cells["_colGuid"].Value == null)
				{
					return;
				}
                // Keeps selectedAgent in step with the row the user clicks, which is what
                // pxeAgent returns.
                this.selectedAgent = Globals.pxeAgents[new Guid(_gridAgents.Rows[SelectedRow].Cells["_colGuid"].Value.ToString())];
				return;
			}
			catch (Exception exception)
			{
				Globals.LogException(exception);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each column's Name is the key that the Cells lookups use. The GUID column is hidden but
		/// holds the key that every agent lookup depends on, and the grid is read-only with single
		/// selection.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			this._gridAgents = new GridViewEx();
			this._colState = new vpxeclient.Controls.GridView.GridViewExImageColumn();
			this._colEnable = new vpxeclient.Controls.GridView.GridViewExImageColumn();
			this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
			this._colIP = new GridViewExTextImageColumn();
			this._colGPXE = new GridViewExTextImageColumn();
			this._colGuid = new GridViewExTextImageColumn();
			this.NoteCol = new GridViewExTextImageColumn();
			((ISupportInitialize)this._gridAgents).BeginInit();
			this.SuspendLayout();
			// 
			// _gridAgents
			// 
			this._gridAgents.AllowColumnReorder = false;
			this._gridAgents.AllowUserToAddRows = false;
			this._gridAgents.AllowUserToDeleteRows = false;
			this._gridAgents.AllowUserToResizeRows = false;
			this._gridAgents.BackgroundColor = Color.White;
			this._gridAgents.BorderStyle = BorderStyle.None;
			this._gridAgents.CellBorderStyle = DataGridViewCellBorderStyle.None;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = Color.Transparent;
			headerStyle.Font = new Font("Tahoma", 8.25f);
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			this._gridAgents.ColumnHeadersDefaultCellStyle = headerStyle;
			this._gridAgents.ColumnHeadersHeight = 17;
			this._gridAgents.Columns.AddRange(new DataGridViewColumn[] {
				this._colState,
				this._colEnable,
				this._colName,
				this._colIP,
				this._colGPXE,
				this._colGuid,
				this.NoteCol});
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = SystemColors.Window;
			cellStyle.Font = new Font("Arial", 8f);
			cellStyle.ForeColor = SystemColors.ControlText;
			cellStyle.SelectionBackColor = SystemColors.Highlight;
			cellStyle.SelectionForeColor = Color.Black;
			cellStyle.WrapMode = DataGridViewTriState.False;
			this._gridAgents.DefaultCellStyle = cellStyle;
			this._gridAgents.Dock = DockStyle.Fill;
			this._gridAgents.GridColor = SystemColors.Window;
			this._gridAgents.Location = new Point(0, 0);
			this._gridAgents.MultiSelect = false;
			this._gridAgents.Name = "_gridAgents";
			this._gridAgents.ReadOnly = true;
			this._gridAgents.RowBackgroundColorActive = SystemColors.Window;
			this._gridAgents.RowBackgroundColorDisabled = SystemColors.Window;
			this._gridAgents.RowBackgroundColorInactive = SystemColors.Window;
			this._gridAgents.RowHeadersVisible = false;
			this._gridAgents.RowSelectedBorderColorActive = Color.FromArgb(70, 130, 180);
			this._gridAgents.RowSelectedBorderColorInactive = Color.FromArgb(76, 134, 183);
			this._gridAgents.RowTemplate.Height = 17;
			this._gridAgents.SelectedCellBorderColor = Color.FromArgb(0, 0, 255);
			this._gridAgents.SelectedRowBackgroundColorActive = Color.FromArgb(176, 196, 222);
			this._gridAgents.SelectedRowBackgroundColorInactive = Color.FromArgb(235, 240, 247);
			this._gridAgents.Size = new Size(580, 399);
			this._gridAgents.SortColumnBackgroundColor = Color.FromArgb(245, 245, 245);
			this._gridAgents.TabIndex = 27;
			this._gridAgents.DataError += new DataGridViewDataErrorEventHandler(this._gridAgents_DataError);
			this._gridAgents.SelectionChanged += new EventHandler(this._gridAgents_SelectionChanged);
			// 
			// _colState
			// 
			this._colState.CellImagePosition = PaintPosition.Left;
			this._colState.HeaderText = "State";
			this._colState.Image = null;
			this._colState.Name = "_colState";
			this._colState.ReadOnly = true;
			this._colState.Width = 70;
			// 
			// _colEnable
			// 
			this._colEnable.CellImagePosition = PaintPosition.Left;
			this._colEnable.HeaderText = "Enabled";
			this._colEnable.Image = null;
			this._colEnable.Name = "_colEnable";
			this._colEnable.ReadOnly = true;
			this._colEnable.Width = 70;
			// 
			// _colName
			// 
			this._colName.CellImagePosition = PaintPosition.Left;
			this._colName.HeaderText = "Name";
			this._colName.Image = null;
			this._colName.Name = "_colName";
			this._colName.ReadOnly = true;
			this._colName.Width = 150;
			// 
			// _colIP
			// 
			this._colIP.HeaderText = "IP Address";
			this._colIP.ImagePosition = PaintPosition.Left;
			this._colIP.Name = "_colIP";
			this._colIP.ReadOnly = true;
			this._colIP.TextPosition = PaintPosition.Left;
			// 
			// _colGPXE
			// 
			this._colGPXE.HeaderText = "PXE/GPXE";
			this._colGPXE.ImagePosition = PaintPosition.Left;
			this._colGPXE.Name = "_colGPXE";
			this._colGPXE.ReadOnly = true;
			this._colGPXE.TextPosition = PaintPosition.Left;
			this._colGPXE.Width = 80;
			// 
			// _colGuid
			// 
			this._colGuid.HeaderText = "GUID";
			this._colGuid.ImagePosition = PaintPosition.Left;
			this._colGuid.Name = "_colGuid";
			this._colGuid.ReadOnly = true;
			this._colGuid.TextPosition = PaintPosition.Left;
			this._colGuid.Visible = false;
			// 
			// NoteCol
			// 
			this.NoteCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.NoteCol.HeaderText = "Note";
			this.NoteCol.ImagePosition = PaintPosition.Left;
			this.NoteCol.Name = "NoteCol";
			this.NoteCol.ReadOnly = true;
			this.NoteCol.Sortable = false;
			this.NoteCol.TextPosition = PaintPosition.Left;
			// 
			// TocAgentsPage
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this._gridAgents);
			this.Font = new Font("Tahoma", 8.25f);
			this.Name = "TocAgentsPage";
			this.Size = new Size(580, 399);
			((ISupportInitialize)this._gridAgents).EndInit();
			this.ResumeLayout(false);
		}
    }
}
