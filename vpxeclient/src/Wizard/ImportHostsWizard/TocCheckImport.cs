/*
 * Reads the CSV file picked earlier in the import wizard, turns each data line into a
 * pxeHostFields record, and shows the results in a read-only grid with three count labels.
 * OnActivate does all the work each time the page is shown, but only when the owning
 * FormImportHostsWizzard has import set. Each record gets its agent, vCenter, build and tools
 * GUIDs by matching cell text against the Globals lists. Hosts whose MAC pair Globals.Hosts
 * already knows are counted in Duplicate and left out of lhost. The grid is then rebuilt from
 * lhost, and both fields are public for the rest of the wizard.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

using vpxeclient.Controls.GridView;
using vpxeclient.Build;
using vpxeclient.Agents;
using vimPXE;
using pxeutil;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
#endregion

namespace vpxeclient.Wizard.ImportHostsWizard
{
	public class TocCheckImport : TocWzPage
	{
		/// <summary>
		/// Disposed in Dispose; InitializeComponent never assigns it, which is why Dispose checks
		/// it for null.
		/// </summary>
		private IContainer components;
		private VMware.CustomControls.GridViewEx.GridViewEx _gridHosts;
		private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
		private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
		private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
		private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colMAC;
		private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colVMAC;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colIP;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colVersion;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colAgent;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colVCenter;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colMask;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colVMTools;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colGateway;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colDNS;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colGUID;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colBuildGuid;
        private Label label1;
        private Label _lblTotalHosts;
        private Label label3;
        private Label _lblTotalImportedHosts;
        private Label label5;
        private Label _lblTotalDuplicateHosts;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Number of lines skipped in the last read because their MAC pair was already known.
        /// </summary>
        public int Duplicate = 0;
        /// <summary>
        /// Hosts parsed in the last read, in file order; row i of the grid is filled from lhost[i].
        /// It stays null until the page is first activated in import mode.
        /// </summary>
        public List<pxeHostFields> lhost;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the managed path releases components; the base call runs in both cases.
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
        /// <summary>
        /// Lays out a horizontal split whose fixed 30-pixel top panel holds the count labels and
        /// whose lower panel holds the grid. OnActivate addresses cells by the column Name strings,
        /// such as "_colAgent", so renaming a column breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridHosts = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colMAC = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colVMAC = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colIP = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colVersion = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colAgent = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colVCenter = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colMask = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colVMTools = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colGateway = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colDNS = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colGUID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colBuildGuid = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.label1 = new System.Windows.Forms.Label();
            this._lblTotalHosts = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._lblTotalImportedHosts = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._lblTotalDuplicateHosts = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this._gridHosts)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gridHosts
            // 
            this._gridHosts.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._gridHosts.AllowUserToAddRows = false;
            this._gridHosts.AllowUserToDeleteRows = false;
            this._gridHosts.AllowUserToResizeRows = false;
            this._gridHosts.BackgroundColor = System.Drawing.Color.White;
            this._gridHosts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridHosts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridHosts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._gridHosts.ColumnHeadersHeight = 17;
            this._gridHosts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colName,
            this._colMAC,
            this._colVMAC,
            this._colIP,
            this._colVersion,
            this._colAgent,
            this._colVCenter,
            this._colMask,
            this._colVMTools,
            this._colGateway,
            this._colDNS,
            this._colGUID,
            this._colBuildGuid});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridHosts.DefaultCellStyle = dataGridViewCellStyle2;
            this._gridHosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridHosts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._gridHosts.Location = new System.Drawing.Point(0, 0);
            this._gridHosts.MultiSelect = false;
            this._gridHosts.Name = "_gridHosts";
            this._gridHosts.ReadOnly = true;
            this._gridHosts.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridHosts.RowBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this._gridHosts.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridHosts.RowHeadersVisible = false;
            this._gridHosts.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridHosts.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridHosts.RowTemplate.Height = 17;
            this._gridHosts.SelectedCellBorderColor = System.Drawing.Color.LightSteelBlue;
            this._gridHosts.SelectedRowBackgroundColorActive = System.Drawing.Color.LightSteelBlue;
            this._gridHosts.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridHosts.ShowCellErrors = false;
            this._gridHosts.Size = new System.Drawing.Size(515, 317);
            this._gridHosts.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridHosts.TabIndex = 2;
            this._gridHosts.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridHosts_DataError);
            // 
            // _colName
            // 
            this._colName.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colName.HeaderText = "Name";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            // 
            // _colMAC
            // 
            this._colMAC.HeaderText = "vmnic0 mac Address";
            this._colMAC.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colMAC.Name = "_colMAC";
            this._colMAC.ReadOnly = true;
            this._colMAC.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colVMAC
            // 
            this._colVMAC.HeaderText = "vmnic1 mac Address";
            this._colVMAC.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colVMAC.Name = "_colVMAC";
            this._colVMAC.ReadOnly = true;
            this._colVMAC.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colIP
            // 
            this._colIP.HeaderText = "IP Address";
            this._colIP.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colIP.Name = "_colIP";
            this._colIP.ReadOnly = true;
            this._colIP.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colVersion
            // 
            this._colVersion.HeaderText = "Build Version";
            this._colVersion.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colVersion.Name = "_colVersion";
            this._colVersion.ReadOnly = true;
            this._colVersion.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colAgent
            // 
            this._colAgent.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colAgent.HeaderText = "Agent";
            this._colAgent.Image = null;
            this._colAgent.Name = "_colAgent";
            this._colAgent.ReadOnly = true;
            // 
            // _colVCenter
            // 
            this._colVCenter.HeaderText = "vCenter";
            this._colVCenter.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colVCenter.Name = "_colVCenter";
            this._colVCenter.ReadOnly = true;
            this._colVCenter.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colMask
            // 
            this._colMask.HeaderText = "Mask";
            this._colMask.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colMask.Name = "_colMask";
            this._colMask.ReadOnly = true;
            this._colMask.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colVMTools
            // 
            this._colVMTools.HeaderText = "VMTools";
            this._colVMTools.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colVMTools.Name = "_colVMTools";
            this._colVMTools.ReadOnly = true;
            this._colVMTools.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colGateway
            // 
            this._colGateway.HeaderText = "Gateway";
            this._colGateway.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colGateway.Name = "_colGateway";
            this._colGateway.ReadOnly = true;
            this._colGateway.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _colDNS
            // 
            this._colDNS.HeaderText = "DNS";
            this._colDNS.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colDNS.Name = "_colDNS";
            this._colDNS.ReadOnly = true;
            this._colDNS.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colDNS.Visible = false;
            // 
            // _colGUID
            // 
            this._colGUID.HeaderText = "GUID";
            this._colGUID.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colGUID.Name = "_colGUID";
            this._colGUID.ReadOnly = true;
            this._colGUID.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colGUID.Visible = false;
            // 
            // _colBuildGuid
            // 
            this._colBuildGuid.HeaderText = "Build Guid";
            this._colBuildGuid.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colBuildGuid.Name = "_colBuildGuid";
            this._colBuildGuid.ReadOnly = true;
            this._colBuildGuid.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colBuildGuid.Visible = false;
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "Name";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            // 
            // gridViewExImageColumn2
            // 
            this.gridViewExImageColumn2.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn2.HeaderText = "Agent";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Total hosts:";
            // 
            // _lblTotalHosts
            // 
            this._lblTotalHosts.AutoSize = true;
            this._lblTotalHosts.Location = new System.Drawing.Point(76, 12);
            this._lblTotalHosts.Name = "_lblTotalHosts";
            this._lblTotalHosts.Size = new System.Drawing.Size(19, 13);
            this._lblTotalHosts.TabIndex = 3;
            this._lblTotalHosts.Text = "...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(159, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Unmanaged Hosts:";
            // 
            // _lblTotalImportedHosts
            // 
            this._lblTotalImportedHosts.AutoSize = true;
            this._lblTotalImportedHosts.Location = new System.Drawing.Point(243, 12);
            this._lblTotalImportedHosts.Name = "_lblTotalImportedHosts";
            this._lblTotalImportedHosts.Size = new System.Drawing.Size(19, 13);
            this._lblTotalImportedHosts.TabIndex = 3;
            this._lblTotalImportedHosts.Text = "...";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(311, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Duplicate hosts:";
            // 
            // _lblTotalDuplicateHosts
            // 
            this._lblTotalDuplicateHosts.AutoSize = true;
            this._lblTotalDuplicateHosts.Location = new System.Drawing.Point(397, 12);
            this._lblTotalDuplicateHosts.Name = "_lblTotalDuplicateHosts";
            this._lblTotalDuplicateHosts.Size = new System.Drawing.Size(19, 13);
            this._lblTotalDuplicateHosts.TabIndex = 3;
            this._lblTotalDuplicateHosts.Text = "...";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this._lblTotalDuplicateHosts);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this._lblTotalHosts);
            this.splitContainer1.Panel1.Controls.Add(this._lblTotalImportedHosts);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._gridHosts);
            this.splitContainer1.Size = new System.Drawing.Size(515, 351);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.TabIndex = 4;
            // 
            // TocCheckImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocCheckImport";
            this.Size = new System.Drawing.Size(515, 351);
            ((System.ComponentModel.ISupportInitialize)(this._gridHosts)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        ///<summary>
        /// Default constructor for needed for designer support
        ///</summary>
        public TocCheckImport()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Sets the titles used by the wizard framework and keeps the owning wizard in mWizard,
		/// which OnActivate casts to FormImportHostsWizzard to read import and CSVFile.
		/// </summary>
		public TocCheckImport(TocWizard myBoss)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.mTitle = "Import CSV";
			this.mSubtitle = "Check Import File";
			this.mTocEntry = "Check";
			mWizard = myBoss;
		}
		
		/// <summary>
		/// An error that escapes the inner handler, such as a file that cannot be opened, reaches
		/// the outer catch, which logs it and shows an exception dialog. In that case the labels,
		/// the grid and the previous lhost are left as they were.
		/// </summary>
		public override void OnActivate()
		{
			// The duplicate count is reset on every activation, so revisiting the page recounts
			// from the file.
			Duplicate = 0;
			try
			{
				// The file is read only when the wizard is in import mode; otherwise the page
				// keeps whatever it showed before.
				if (((FormImportHostsWizzard)mWizard).import)
				{
					string line;
					// The reader is opened before the inner try, so if opening fails, the finally
					// that closes it never runs.
					StreamReader streamReader = new StreamReader(((FormImportHostsWizzard)mWizard).CSVFile);
					// A new list is created on each read, so hosts from an earlier pass are
					// discarded.
					lhost = new List<pxeHostFields>();
					// lin counts every line read, including the header and duplicates. col is the
					// index of the field being parsed; it is declared outside the loop so the
					// error message can report it.
					int lin = 0;
                    int col = 0;
					try 
					{
						
						while ((line = streamReader.ReadLine()) != null)
						{
							lin++;
							pxeHostFields host = new pxeHostFields();
							// Any line whose lowercase text starts with "hostname" is treated as a
							// header and skipped. The counter lin still includes it, which is why
							// the total hosts label shows lin-1.
							if (!line.ToLower().StartsWith("hostname"))
							{
								// Commas and semicolons both separate fields, and quoting is not
								// recognised. A value containing either character shifts every
								// later field. The expected order is: hostname, agent, vCenter,
								// vmnic0 MAC, vmnic1 MAC, build, DHCP, IP, gateway, mask, DNS0,
								// DNS1, NTP0, NTP1, folder path, datacenter, lockdown, syslog,
								// note, tools version, installation type.
								string[] blocos = line.Split(new Char[] { ',',';' });
								// Reads run from index 0 to 20, so a data line needs at least 21
								// fields. The last read, at index 20, is outside any try, so a
								// shorter line always throws to the inner handler and ends the
								// whole read. A duplicate is the exception, since it is skipped
								// after index 4. Fields past index 20 are ignored.
								col = 0; 
								// Each parsed host gets a fresh GUID, which later fills the hidden
								// GUID column.
								host.GUID = Guid.NewGuid();
                                // An empty hostname cell leaves Hostname at its default.
                                if (blocos[col] != string.Empty)
                                    host.Hostname = blocos[col];

                                // The agent defaults to the first registered agent when no name
                                // matches.
                                col++; host.pxeGUID = Globals.pxeAgents[0].GUID;
                                // If the search throws, pxeGUID becomes Guid.Empty instead of the
                                // line failing. For a one-field line, blocos[1] throws here, but
                                // the vCenter lookup below reads blocos[2] outside any try, so
                                // that line still ends the read.
                                try
                                {
                                    foreach (Agent agent in Globals.pxeAgents)
                                    {
                                        // Agent names are compared case-insensitively, and the
                                        // first match is used.
                                        if (string.Compare(agent.hostname, blocos[col], true ) ==0)
                                        {
                                            host.pxeGUID = agent.GUID;
                                            break;
                                        }
                                    }
                                }
                                catch 
                                {
                                    host.pxeGUID = Guid.Empty;
                                }
                                col++;
                                // The folder object is created here so that the folder name, path
                                // and datacenter read later fill the same instance.
                                host.vCenterFolder = new pxevCenterFolder();
                                host.vCenterFolder.vCenterGuid = Globals.vCenter[0].GUID;
                                for (int j = 0; j < Globals.vCenter.Count; j++)
								{
									// A vCenter matches on either its instance name or its host
									// name, ignoring case. If nothing matches, the first vCenter
									// is kept.
									if ((string.Compare(Globals.vCenter[j].InstanceName, blocos[col],true) == 0) || (string.Compare(Globals.vCenter[j].HostName, blocos[col],true) == 0))
									{
                                        host.vCenterFolder.vCenterGuid = Globals.vCenter[j].GUID;
										break;
									}
								}
								// The prefix increments put vmnic0 at index 3 and vmnic1 at index
								// 4, so col is 4 when the duplicate check runs.
								host.MACvmnic0 = blocos[++col];
								host.MACvmnic1 = blocos[++col];
                                // A host whose MAC pair is already known is counted and skipped
                                // before its remaining fields are read. It is never added to
                                // lhost.
                                if (Globals.Hosts.checkDuplicateMAC((MacAddr)host.MACvmnic0, (MacAddr)host.MACvmnic1))
                                {
                                    Duplicate++;
                                    continue;
                                }
                                // col moves to 5, the build name.
                                col++; 
                                // Any exception here, including a missing index 5, sets buildGUID
                                // to Guid.Empty. The later lookups by that GUID are wrapped in
                                // their own try blocks.
                                try
                                {
                                    host.buildGUID = Globals.Build[0].GUID;
                                    foreach (vpxeclient.Builds.clBuild build in Globals.Build)
                                    {
                                        // There is no break here, so when several builds share a
                                        // name, the last match wins. If nothing matches, the build
                                        // stays the first one in Globals.Build.
                                        if (string.Compare(build.name,blocos[col],true) == 0)
                                        {
                                            host.buildGUID = build.GUID;
                                        }
                                    }
                                }
                                catch 
                                {
                                    host.buildGUID = Guid.Empty;
                                }

                                // Each host gets its own network config, which starts empty before
                                // the cells at indexes 6 to 11 fill it.
                                host.networkConfig = new pxeHostNetworkConfig();
                                try
                                {
                                    // A value that fails to parse is silently ignored and leaves
                                    // the field's default, so a bad cell does not drop the host.
                                    host.networkConfig.dhcp = Convert.ToBoolean(blocos[++col]);
                                }
                                catch { }
                                try
                                {
                                    // The increment runs before Parse can throw, so col advances
                                    // even when the cell is rejected. A rejected address leaves
                                    // ipAddress unset, and an accepted one is stored as
                                    // IPAddress.ToString formats it.
                                    host.networkConfig.ipAddress = IPAddress.Parse(blocos[++col]).ToString();
                                }
                                catch {
                                }
                                try
                                {
                                    host.networkConfig.defaultGateway = IPAddress.Parse(blocos[++col]).ToString();
                                }
                                catch { }
                                
								// The mask is copied as text without parsing, and outside any try,
								// so a missing index 9 ends the read.
								host.networkConfig.subnetMask = blocos[++col];
                                // DNS servers start empty, so a blank or invalid cell leaves an
                                // empty string rather than null.
                                host.networkConfig.server0 = string.Empty;
                                host.networkConfig.server1 = string.Empty;
                                try
                                {
                                    // The column index advances even when the cell is blank, which
                                    // keeps later fields aligned.
                                    if (blocos[++col] != string.Empty)
                                        host.networkConfig.server0 = IPAddress.Parse(blocos[col]).ToString();
                                }
                                catch { }
                                try
                                {
                                    if (blocos[++col] != string.Empty)
                                        host.networkConfig.server1 = IPAddress.Parse(blocos[col]).ToString();
                                }
                                catch { }

                                // NTP servers, at indexes 12 and 13, follow the same pattern as
                                // DNS: empty by default and kept only when the cell parses as an
                                // address.
                                host.ntpConfig = new pxeHostNtpConfig();
                                host.ntpConfig.server0 = string.Empty;
                                host.ntpConfig.server1 = string.Empty;
                                
                                try
                                {
                                    if (blocos[++col] != string.Empty)
                                        host.ntpConfig.server0 = IPAddress.Parse(blocos[col]).ToString();
                                }
                                catch { }
                                try
                                {
                                    if (blocos[++col] != string.Empty)
                                        host.ntpConfig.server1 = IPAddress.Parse(blocos[col]).ToString();
                                }
                                catch { }

                                // The folder is split at the last '/'. For example, "/DC/vm/Hosts"
                                // gives Name "Hosts" and path "/DC/vm". A value with no '/' is all
                                // Name, with an empty path.
                                col++; host.vCenterFolder.Name = blocos[col].Substring(blocos[col].LastIndexOf('/') + 1);
                                // Math.Max turns LastIndexOf's -1 into 0, so a value with no '/'
                                // gives an empty path instead of throwing. For "/Hosts" the Name
                                // is "Hosts" and the path is empty.
                                host.vCenterFolder.path = blocos[col].Substring(0, Math.Max(0, blocos[col].LastIndexOf('/')));
                                
                                host.vCenterFolder.datacenterName = blocos[++col];
                                host.scratchConfig = new pxeHostScratchConfig();
                                // Swap is enabled for every imported host, whatever the file says.
                                host.scratchConfig.swapEnable = true;
                                try
                                {
                                    // Convert.ToBoolean accepts only "true" or "false", in any
                                    // case; a cell such as "1" or "yes" throws and leaves Lockdown
                                    // at its default. The DHCP cell is read the same way.
                                    host.Lockdown = Convert.ToBoolean(blocos[++col]);
                                }
								catch { }
                                
								// Syslog is only set when the cell is not empty.
								if (blocos[++col] != string.Empty)
                                    host.syslogConfig=(blocos[col]);

								// The note is taken as is, including an empty cell.
								host.Note = blocos[++col];
								// The version comparison is exact and case-sensitive, and the last
								// match wins.
								col++;foreach (pxeVMwareTool version in Globals.vmTools) { if (version.version ==blocos[col]) { host.vmToolGuid = version.GUID; } };
                                // Only the exact lowercase text "stateless" selects stateless; any
                                // other value, including an empty one, means stateful.
                                host.installationType = (blocos[++col] == "stateless" ? pxeInstallationType.stateless : pxeInstallationType.stateful);
								host.Anaconda = new pxeAnaconda();
                                try
                                {
                                    // Anaconda is enabled only for stateful installs whose build
                                    // is 4.1 or later. For example, 4.1 and 5.0 qualify, but 4.0
                                    // does not. An unknown build GUID leaves the default.
                                    host.Anaconda.enabled = host.installationType == pxeInstallationType.stateful && (Globals.Build[host.buildGUID].MajorVersion > 4 || (Globals.Build[host.buildGUID].MajorVersion == 4 && Globals.Build[host.buildGUID].MinorVersion > 0));
                                }
                                catch
                                { }
                                // A stateless host with no matching tools version falls back to
                                // the first known tools entry. This check runs after the version
                                // lookup, so a matched version is kept.
                                if (host.vmToolGuid == Guid.Empty && host.installationType == pxeInstallationType.stateless && Globals.vmTools.Count > 0)
                                    host.vmToolGuid = Globals.vmTools[0].GUID;

								// The remaining sub-objects are created empty so later code finds
								// them non-null.
								host.pVDC = new pxePVDC();
								host.hostStatus = new pxeHostSystemStatus();
                                // Imported hosts have not booted yet: new, as the multi-host
                                // wizard adds them.
                                host.hostStatus.connectionState = HostSystemConnectionState.notResponding;
                                host.hostStatus.inMaintenanceMode = false;
                                host.hostStatus.networkState = pxeHostNetworkState.unknown;
                                host.hostStatus.powerState = HostSystemPowerState.unknown;
                                host.hostStatus.Status = pxeHostStatus.NewOne;
                                // Only hosts that get this far are added. Duplicates skipped by
                                // continue, and the line that raised an error, are not.
                                lhost.Add(host);
								
							}
						}
						
					}
					catch (Exception ex){
						// The message reports the line number and field index where parsing
						// stopped. Hosts parsed before that line remain in lhost and are still
						// listed.
						Globals.log.Error(string.Format("Error on Line:{0} Field:{1} {2}", lin, col, ex.Message),ex);
						VpxClientCommon.Util.Dialogs.ShowError(string.Format("Error on Line:{0} Field:{1} {2}", lin, col, ex.Message));
					}
					finally
					{
						// Closing in finally releases the file whether the read finished or
						// stopped on an error.
						streamReader.Close();
					}
					this._lblTotalDuplicateHosts.Text = Duplicate.ToString();
					this._lblTotalHosts.Text = (lin-1).ToString();
					this._lblTotalImportedHosts.Text = lhost.Count.ToString();
					// i always equals the position of host in lhost, so lhost[i] and host refer to
					// the same record.
					int i = 0;
					// One grid row is created per parsed host, and row i is filled from lhost[i].
					this._gridHosts.Rows.Clear();
					// Rows.Add(count) creates that many empty rows at once, and the guard keeps it
					// from being called with zero.
					if (lhost.Count > 0) this._gridHosts.Rows.Add(lhost.Count);
					foreach (pxeHostFields host in lhost) {

                        // The agent GUID must resolve in Globals.pxeAgents. An unresolved GUID
                        // throws out of the loop, and the outer handler catches it.
                        _gridHosts.Rows[i].Cells["_colAgent"].Value = Globals.pxeAgents[lhost[i].pxeGUID].hostname.ToLower();
                        _gridHosts.Rows[i].Cells["_colName"].Value = lhost[i].Hostname;
						// Cells filled inside a try log a failure and stay blank while the row
						// continues. Cells set outside a try end the whole loop on error.
						try 
						{
							_gridHosts.Rows[i].Cells["_colMAC"].Value = lhost[i].MACvmnic0.ToString();
						} catch (Exception ex) { Globals.LogException(ex); }
						try 
						{
							// A buildGUID of Guid.Empty, set when the build lookup threw, fails
							// here and only blanks the version cell.
							_gridHosts.Rows[i].Cells["_colVersion"].Value = Globals.Build[host.buildGUID].ToString();
						} catch (Exception ex) { Globals.LogException(ex); }
                        try
                        {
                            // Hosts with no tools GUID, which are stateful hosts with no matching
                            // version, leave the VMTools cell empty.
                            if (host.vmToolGuid != Guid.Empty)
                                _gridHosts.Rows[i].Cells["_colVMTools"].Value = Globals.vmTools[host.vmToolGuid].version;
                        } catch (Exception ex) { Globals.LogException(ex); }
						_gridHosts.Rows[i].Cells["_colIP"].Value = lhost[i].networkConfig.ipAddress;
						// The vCenter GUID was always set from Globals.vCenter during parsing, so
						// this lookup resolves by construction.
						_gridHosts.Rows[i].Cells["_colVCenter"].Value = Globals.vCenter[host.vCenterFolder.vCenterGuid].InstanceName;
                        _gridHosts.Rows[i].Cells["_colMask"].Value = host.networkConfig.subnetMask;
						_gridHosts.Rows[i].Cells["_colGateway"].Value = host.networkConfig.defaultGateway;
						// Both DNS entries go into one hidden cell, joined by ';'.
						_gridHosts.Rows[i].Cells["_colDNS"].Value = String.Format("{0};{1}",host.networkConfig.server0, host.networkConfig.server1);
                        _gridHosts.Rows[i].Cells["_colVMAC"].Value = lhost[i].MACvmnic1.ToString();
						// The hidden GUID column holds the GUID assigned to the host during
						// parsing.
						_gridHosts.Rows[i].Cells["_colGUID"].Value = host.GUID.ToString();
						
						i++;
					}
				}
			}
			catch (Exception ex) {Globals.LogException(ex);VpxClientCommon.Util.Dialogs.ShowException(ex);}
		}
		public override PageValidationResult ValidateData()
		{
			// This page never blocks moving on; it always passes validation.
			return PageValidationResult.Valid;
		}

        /// <summary>
        /// With a handler attached, the grid does not show its own data-error dialog.
        /// </summary>
        void _gridHosts_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
