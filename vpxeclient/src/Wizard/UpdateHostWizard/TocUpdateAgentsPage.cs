/*
 * A wizard page lists the PXE agents from Globals.pxeAgents in a grid, lets the user pick one, and
 * writes that agent's GUID to the host being updated. Each row carries its agent's GUID in a
 * hidden column, which is how the grid and selection code find the agent again. DesigneGrid
 * rebuilds the rows, the SelectionChanged handler caches the chosen agent in selectedAgent, and
 * ValidateData copies that cached agent's GUID to the wizard's Host. OnActivate rebuilds the grid
 * and then moves the selection to the host's current agent when it has a row.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using vpxeclient.Agents;
using vimPXE;
using VpxClientCommon.Util;
using VMware.CustomControls.GridViewEx;
using VMware.CustomControls.GridViewEx.Columns;
using VMware.CustomControls.GridViewEx.Painters;

namespace vpxeclient.Wizard.UpdateHostWizard
{
    public class TocUpdateAgentsPage : TocWzPage
    {
        /// <summary>
        /// Holds the last agent resolved from the grid and stays null until the first fill or
        /// selection. DesigneGrid never resets it, so it survives grid rebuilds.
        /// </summary>
        private Agent selectedAgent;
        private System.ComponentModel.IContainer components;
        private GridViewEx _gridAgents;
        private Controls.GridView.GridViewExImageColumn _colState;
        private Controls.GridView.GridViewExImageColumn _colEnable;
        private Controls.GridView.GridViewExImageColumn _colName;
        private GridViewExTextImageColumn _colIP;
        private GridViewExTextImageColumn _colGPXE;
        private GridViewExTextImageColumn _colGuid;
        private GridViewExTextImageColumn NoteCol;

        #region constructors
        /// <summary>
        /// Builds only the controls, so mWizard and the title fields stay unset.
        /// </summary>
        public TocUpdateAgentsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OnActivate and ValidateData cast mWizard to FormUpdateHostWizard to reach Host, so the
        /// wizard passed here must be of that type.
        /// </summary>
        public TocUpdateAgentsPage(TocWizard myBoss)
        {
            InitializeComponent();

            mTitle = "VMware Agents";
            mSubtitle = "Choose the appropriate agent to deploy your ESXi";
            mTocEntry = "Agents";
            mWizard = myBoss;
		}
		#endregion

		#region Properties
		public Agent pxeAgent
		{
			get
			{
				// Returns the cached agent set by selection handling, not the row that is
				// currently selected.
				return this.selectedAgent;
			}
			set
			{
				// If several rows match, the last match ends up selected. If nothing matches, the
				// current selection is kept.
				for (int i = 0; i < this._gridAgents.Rows.Count; i++)
				{
					// Column name lookup in DataGridView ignores case, so "_colGUID" finds the
					// column named "_colGuid". A null value throws here.
					if (this._gridAgents.Rows[i].Cells["_colGUID"].Value.ToString() == value.GUID.ToString())
							this.SelectedRow = i;
				}
			}
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected, and -1 means none.
        /// </summary>
        public int SelectedRow
        {
            get
            {
                if (this._gridAgents.SelectedRows.Count > 0)
                    return _gridAgents.SelectedRows[0].Index;
                return -1;
            }
            set
            {
                try
                {

                    // An out-of-range index, including -1, is swallowed and the selection stays as
                    // it was.
                    this._gridAgents.Rows[value].Selected = true;
                }
                catch (Exception)
                {
                }
            }
        }
		#endregion

		/// <summary>
		/// Unlike pxeAgent, this reads the grid's current selection on every call instead of the
		/// cache.
		/// </summary>
		public Agent ActiveAgent()
		{
			try
			{
				// The hidden GUID cell is parsed back into a Guid to look up the agent. Any
				// failure, such as no selection (index -1) or an unknown GUID, is logged and
				// returns null.
				return Globals.pxeAgents[new Guid(this._gridAgents.Rows[this.SelectedRow].Cells["_colGuid"].Value.ToString())];
			}
			catch (Exception ex)
			{
				Globals.LogException(ex);
				return null;
			}
		}

		#region Overrides
		public override void OnActivate()
		{
			// The grid is rebuilt first so that the search below runs over fresh rows.
			DesigneGrid();

			try
			{
                
                // The host's saved agent GUID is compared as a string with each row's GUID cell,
                // so both sides must use the same Guid text format.
                string ActiveAgent = (((FormUpdateHostWizard)this.mWizard).Host.pxeGUID.ToString());
			
				// An agent that is offline or disabled has no row, so the selection left by
				// DesigneGrid stays in place; on the first fill that is the top row.
				for (int j = 0; j < this._gridAgents.Rows.Count; j++)
				{
					if (this._gridAgents.Rows[j].Cells["_colGUID"].Value.ToString() == ActiveAgent)
					{
						// Selecting the row raises SelectionChanged, which updates selectedAgent
						// to this host's agent.
						this.SelectedRow = j;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Globals.LogException(ex);
			}
		}

		public override PageValidationResult ValidateData()
		{
            // pxeAgent is the cache, so the GUID written below belongs to the last agent the
            // selection handler resolved.
            int _targetRow = SelectedRow;
            // Both a selected row and a cached agent are needed before the GUID is written back to
            // the host.
            if (_targetRow >= 0 && this.pxeAgent != null)
            {
                ((FormUpdateHostWizard)this.mWizard).Host.pxeGUID = this.pxeAgent.GUID;

                return PageValidationResult.Valid;
            }

            // Returning Invalid keeps the wizard on this page until an agent is chosen.
            Dialogs.ShowWarning("Choose a PXE agent", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);


            return PageValidationResult.Invalid;
		}
		#endregion

		/// <summary>
		/// Rows are rebuilt only when the page turns visible, not when it is hidden.
		/// </summary>
		private void clAgents_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				this.DesigneGrid();
			}
		}

		private void DesigneGrid()
		{
			try
			{
				// The grid is rebuilt from Globals.pxeAgents on every activation and whenever the
				// page becomes visible, so rows always reflect current agent state.
				this._gridAgents.Rows.Clear();				
				// Example: with three agents where the second is offline, grid rows 0 and 1 hold
				// agents 0 and 2.
				for (int i = 0; i < Globals.pxeAgents.Count; i++)
				{
					// Only agents that are connected and enabled get a row, so row indexes do not
					// match indexes in Globals.pxeAgents.
					if (Globals.pxeAgents[i].Status == pxeAgentStatus.OnLine && Globals.pxeAgents[i].Enabled)
					{
						int row = this._gridAgents.Rows.Add();
						this._gridAgents.Rows[row].Cells["_colName"].Value = Globals.pxeAgents[i].hostname;
						this._gridAgents.Rows[row].Cells["_colIP"].Value = Globals.pxeAgents[i].networkConfig.ipAddress;
						// The agent's Guid is stored as is; readers turn it back into text with
						// ToString before comparing or parsing it.
						this._gridAgents.Rows[row].Cells["_colGUID"].Value = Globals.pxeAgents[i].GUID;		
						// A true GPXEvsPXE shows "GPXE" and a false one shows "PXE".
						this._gridAgents.Rows[row].Cells["_colGPXE"].Value = (Globals.pxeAgents[i].Settings.GPXEvsPXE)? "GPXE": "PXE";						

						// Cells in the image columns are GridViewExImageCell, so Value holds the
						// text label and Image holds the status icon.
						switch (Globals.pxeAgents[i].Status)
						{
							case pxeAgentStatus.OnLine:
								this._gridAgents.Rows[row].Cells["_colState"].Value = "On Line";
                                (this._gridAgents.Rows[row].Cells["_colState"] as Controls.GridView.GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.statusGreen;
								break;
							case pxeAgentStatus.OffLine:
								this._gridAgents.Rows[row].Cells["_colState"].Value = "Off Line";
                                (this._gridAgents.Rows[row].Cells["_colState"] as Controls.GridView.GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.statusRed;
								break;
							case pxeAgentStatus.Changing:
								this._gridAgents.Rows[row].Cells["_colState"].Value = "Changing State";
                                (this._gridAgents.Rows[row].Cells["_colState"] as Controls.GridView.GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.statusYellow;
								break;
						}
						
						if (Globals.pxeAgents[i].Enabled)
						{
                            (this._gridAgents.Rows[row].Cells["_colEnable"] as Controls.GridView.GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.statusGreen;
							this._gridAgents.Rows[row].Cells["_colEnable"].Value = "Enabled";
						}
						else
						{
                            (this._gridAgents.Rows[row].Cells["_colEnable"] as Controls.GridView.GridViewExImageCell).Image = global::vpxeclient.Properties.Resources.statusRed;
							this._gridAgents.Rows[row].Cells["_colEnable"].Value = "Disable";
						}
					}
				}
				// On the first fill the top row is preselected and cached, so ValidateData can
				// pass without a click.
				if (Globals.pxeAgents.Count > 0 && this.selectedAgent == null)
				{
                    this._gridAgents.Rows[0].Selected = true;
					// ActiveAgent reads the highlighted row back through its GUID cell, so the
					// cache and the visible selection start out in agreement.
					this.selectedAgent = this.ActiveAgent();					
				}
			}
			catch (Exception ex)
			{
				Globals.LogException(ex);
			}
		}

        /// <summary>
        /// Handling DataError, even with an empty body, stops DataGridView from showing its default
        /// error dialog.
        /// </summary>
        private void _gridAgents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

		/// <summary>
		/// Apart from the first fill, this handler is the only place that updates selectedAgent.
		/// When the selection clears, SelectedRow is -1, so the handler returns early and the cache
		/// keeps the previous agent.
		/// </summary>
		private void _gridAgents_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// SelectionChanged also fires while rows are cleared and added, so these guards
				// skip the states where there is no row or the GUID cell is still empty.
				if (this.SelectedRow < 0 || this.SelectedRow >= this._gridAgents.Rows.Count)
					return;
				if (this._gridAgents.Rows[SelectedRow] == null)
					return;
				if (this._gridAgents.Rows[SelectedRow].Cells["_colGuid"].Value == null)
					return;

				// The GUID cell is set last in each row, so it is already filled by the time a
				// user selects that row.
				this.selectedAgent = Globals.pxeAgents[new Guid(this._gridAgents.Rows[SelectedRow].Cells["_colGuid"].Value.ToString())];					
			}
			catch (Exception ex)
			{
				Globals.LogException(ex);
			}
		}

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
        /// Builds a read-only, single-select grid with seven columns. The string Name given to each
        /// column is the key that the cell lookups elsewhere use, and _colGuid is hidden because it
        /// only carries the row's key.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this._gridAgents = new GridViewEx();
            this._colState = new Controls.GridView.GridViewExImageColumn();
            this._colEnable = new Controls.GridView.GridViewExImageColumn();
            this._colName = new Controls.GridView.GridViewExImageColumn();
            this._colIP = new GridViewExTextImageColumn();
            this._colGPXE = new GridViewExTextImageColumn();
            this._colGuid = new GridViewExTextImageColumn();
            this.NoteCol = new GridViewExTextImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridAgents)).BeginInit();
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
            headerStyle.Font = new Font("Tahoma", 8.25F);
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
            cellStyle.Font = new Font("Arial", 8F);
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
            this._colState.CellImagePosition = default(PaintPosition);
            this._colState.HeaderText = "State";
            this._colState.Image = null;
            this._colState.Name = "_colState";
            this._colState.ReadOnly = true;
            this._colState.Width = 70;
            // 
            // _colEnable
            // 
            this._colEnable.CellImagePosition = default(PaintPosition);
            this._colEnable.HeaderText = "Enabled";
            this._colEnable.Image = null;
            this._colEnable.Name = "_colEnable";
            this._colEnable.ReadOnly = true;
            this._colEnable.Width = 70;
            // 
            // _colName
            // 
            this._colName.CellImagePosition = default(PaintPosition);
            this._colName.HeaderText = "Name";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            this._colName.Width = 150;
            // 
            // _colIP
            // 
            this._colIP.HeaderText = "IP Address";
            this._colIP.ImagePosition = default(PaintPosition);
            this._colIP.Name = "_colIP";
            this._colIP.ReadOnly = true;
            this._colIP.TextPosition = default(PaintPosition);
            // 
            // _colGPXE
            // 
            this._colGPXE.HeaderText = "PXE/GPXE";
            this._colGPXE.ImagePosition = default(PaintPosition);
            this._colGPXE.Name = "_colGPXE";
            this._colGPXE.ReadOnly = true;
            this._colGPXE.TextPosition = default(PaintPosition);
            this._colGPXE.Width = 80;
            // 
            // _colGuid
            // 
            this._colGuid.HeaderText = "GUID";
            this._colGuid.ImagePosition = default(PaintPosition);
            this._colGuid.Name = "_colGuid";
            this._colGuid.ReadOnly = true;
            this._colGuid.TextPosition = default(PaintPosition);
            this._colGuid.Visible = false;
            // 
            // NoteCol
            // 
            this.NoteCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.NoteCol.HeaderText = "Note";
            this.NoteCol.ImagePosition = default(PaintPosition);
            this.NoteCol.Name = "NoteCol";
            this.NoteCol.ReadOnly = true;
            this.NoteCol.Sortable = false;
            this.NoteCol.TextPosition = default(PaintPosition);
            // 
            // TocUpdateAgentsPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._gridAgents);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "TocAgentsPage";
            this.Size = new Size(580, 399);
            ((System.ComponentModel.ISupportInitialize)(this._gridAgents)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
