/*
 * Wizard page that lists ESX hosts under one vCenter instance and lets the user pick one of them.
 * A caller assigns the hosts list and vCenterGuid before the page is shown. Each OnActivate then
 * queries every host's config and hardware through its HostSystem. It copies the host name,
 * console IP settings, DNS and NTP servers, NIC MACs and a matched build GUID into the ESXHost
 * object, and writes one grid row per host. The Host property maps the selected row back to the
 * same list, so the grid and _hosts must keep one shared order.
 */
using System.Windows.Forms;
using pxeutil;
namespace vpxeclient.Wizard.HostWizard
{
    public class TocCheckLegacyESXImport : VpxClientCommon.WizardFramework.TocWzPage
    {
        private System.Collections.Generic.List<vimPXE.pxeHostFields> _lhost;
        public System.Collections.Generic.List<vimPXE.pxeHostFields> lhost
        {
            set { _lhost = value; }
            get { return _lhost; }
        }
        /// <summary>
        /// Key into Globals.vCenter; OnActivate uses it for the caption label and copies it into
        /// every host's vCenterFolder.
        /// </summary>
        private System.Guid _vCenter;
        public System.Guid vCenterGuid
        {
            set { _vCenter = value; }
            get { return _vCenter; }
        }

        /// <summary>
        /// Must be set before activation, because OnActivate and Host read its Count with no null
        /// check; its order is the grid's row order.
        /// </summary>
        private System.Collections.Generic.List<ESXHost> _hosts;
        public System.Collections.Generic.List<ESXHost> hosts
        {
            set { this._hosts = value; }
            get { return _hosts; }
        }

        private System.ComponentModel.IContainer components;

        private VMware.CustomControls.GridViewEx.GridViewEx _gridHosts;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _lblTotalHosts;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label _lblvCenter;
        private SplitContainer splitContainer1;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colMAC;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colVMAC;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colIP;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colVersion;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colMask;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colGateway;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colDNS;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colGUID;

        public TocCheckLegacyESXImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used by the wizard: it fills the page captions and keeps the owning wizard
        /// in mWizard.
        /// </summary>
        public TocCheckLegacyESXImport(VpxClientCommon.WizardFramework.TocWizard myBoss)
            : this()
        {
            this.mTitle = "Legacy VMware ESX";
            this.mSubtitle = "Select an host";
            this.mTocEntry = "VMware ESX";
            this.mWizard = myBoss;
        }

        /// <summary>
        /// MultiSelect is off, so at most one row can be selected and SelectedRows[0] is the user's
        /// choice.
        /// </summary>
        public ESXHost Host
        {
            get
            {
                try
                {
                    // The grid row index doubles as the index into _hosts, so rows must never be
                    // sorted, removed or added apart from the list.
                    return _hosts[_gridHosts.SelectedRows[0].Index];
                }
                catch
                {
                    // Any failure, such as no selected row, falls back to the first host; an empty
                    // list gives null.
                    if (_hosts.Count > 0)
                        return _hosts[0];
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// Rows are cleared and added again on every activation, so returning to this page shows a
        /// single set of rows.
        /// </summary>
        public override void OnActivate()
        {
            
            int pos = 0;
            // Globals.vCenter is indexed by the GUID set through vCenterGuid, so that property
            // must be assigned first.
            _lblvCenter.Text = Globals.vCenter[_vCenter].InstanceName;
            _lblTotalHosts.Text = _hosts.Count.ToString();
            // Clearing first makes the new rows start at index 0, the same starting point as pos.
            _gridHosts.Rows.Clear();
            
            // With no hosts the grid stays empty and the count label shows 0.
            if (_hosts.Count > 0)
            {
                // Adds one empty row per host up front; the loop fills row pos, so grid rows and
                // _hosts stay in the same order, which the Host getter relies on.
                _gridHosts.Rows.Add(_hosts.Count);
                foreach (var h in _hosts)
                {
                    // Each host gets this page's vCenter GUID, which overwrites any value it
                    // already had.
                    h.vCenterFolder.vCenterGuid = _vCenter;
                    // The config fetched here feeds the network fields and the build match;
                    // GetConfig is called again later for NTP and the version cell.
                    var hostConfig = h.HostSystem.GetConfig();
                    var netSystem = hostConfig.Network;
                    // Joins host and domain with a dot; an empty domain still leaves a trailing
                    // dot, e.g. "esx01.".
                    h.hostName = netSystem.DnsConfig.HostName + "." + netSystem.DnsConfig.DomainName;
                    // The DHCP flag is read from the DNS config rather than from the console NIC.
                    h.networkConfig.dhcp = netSystem.DnsConfig.Dhcp;
                    // Only the first console virtual NIC is read; a host with none throws here and
                    // stops filling the remaining rows.
                    h.networkConfig.ipAddress = netSystem.ConsoleVnic[0].Spec.Ip.IpAddress;
                    h.networkConfig.subnetMask = netSystem.ConsoleVnic[0].Spec.Ip.SubnetMask;
                    // Only the first two DNS servers are kept; extra entries are ignored and
                    // missing ones leave server0 or server1 as they were.
                    if (netSystem.DnsConfig.Address.Count > 0)
                        h.networkConfig.server0 = netSystem.DnsConfig.Address[0];
                    if (netSystem.DnsConfig.Address.Count > 1)
                        h.networkConfig.server1 = netSystem.DnsConfig.Address[1];
                    h.networkConfig.subnetMask = netSystem.ConsoleVnic[0].Spec.Ip.SubnetMask;
                    // The gateway comes from the console IP route config, separate from the NIC
                    // spec.
                    h.networkConfig.defaultGateway = netSystem.ConsoleIpRouteConfig.DefaultGateway;
                    var hardware = h.HostSystem.GetHardware();

                    // The first two physical NICs are taken as vmnic0 and vmnic1 in the order the
                    // server lists them.
                    if (netSystem.Pnic.Count > 0)
                        h.MACvmnic0 = (MacAddr)netSystem.Pnic[0].Mac;
                    if (netSystem.Pnic.Count > 1)
                        h.MACvmnic1 = (MacAddr)netSystem.Pnic[1].Mac;

                    // The NTP servers follow the same rule as DNS: at most two are kept, and
                    // missing ones leave the earlier values untouched.
                    Vmomi.Host.NtpConfig ntp = h.HostSystem.GetConfig().DateTimeInfo.NtpConfig;
                    if (ntp.Server.Count > 0)
                        h.ntpConfig.server0 = ntp.Server[0];
                    if (ntp.Server.Count > 1)
                        h.ntpConfig.server1 = ntp.Server[1];

                    // Matches the host's build string against the known builds; with no match
                    // buildGUID is left unchanged.
                    for (int i = 0; i < Globals.Build.Count; i++)
                    {
                        // This is an exact string comparison against the known build turned to
                        // text; for example, build 123456 matches only the string "123456".
                        if (hostConfig.Product.Build == Globals.Build[i].build.ToString())
                        {
                            h.buildGUID = Globals.Build[i].GUID;
                            // The loop stops at the first match, so a later duplicate build entry
                            // is never used.
                            break;
                        }
                    }
                    // Cells are addressed by the column Name strings set in InitializeComponent,
                    // so renaming a column there breaks these lookups.
                    _gridHosts.Rows[pos].Cells["_colName"].Value = h.hostName;
                    // Reading the MAC and the product name is guarded so one unreadable host still
                    // gets a row, with the error logged.
                    try
                    {
                        _gridHosts.Rows[pos].Cells["_colMAC"].Value = h.MACvmnic0.ToString();
                    }
                    catch (System.Exception ex)
                    {
                        Globals.LogException(ex);
                    }
                    try
                    {
                        _gridHosts.Rows[pos].Cells["_colVersion"].Value = h.HostSystem.GetConfig().Product.FullName;
                    }
                    catch (System.Exception ex)
                    {
                        Globals.LogException(ex);
                    }
                    _gridHosts.Rows[pos].Cells["_colIP"].Value = h.networkConfig.ipAddress;
                    _gridHosts.Rows[pos].Cells["_colMask"].Value = h.networkConfig.subnetMask;
                    _gridHosts.Rows[pos].Cells["_colGateway"].Value = h.networkConfig.defaultGateway;
                    _gridHosts.Rows[pos].Cells["_colDNS"].Value = string.Format("{0};{1}", h.networkConfig.server0, h.networkConfig.server1);
                    // Unlike vmnic0 this is not guarded, so a host with one NIC can throw if
                    // MACvmnic1 is null.
                    _gridHosts.Rows[pos].Cells["_colVMAC"].Value = h.MACvmnic1.ToString();
                    // The hidden GUID column carries each host's identity beside its visible
                    // fields.
                    _gridHosts.Rows[pos].Cells["_colGUID"].Value = h.GUID.ToString();
                    // pos advances only after the host's row is filled, so it stays equal to the
                    // host's index in _hosts.
                    pos++;
                }
            }
        }

        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
        {
            // Returns the default result, so this page never blocks moving on.
            return default(VpxClientCommon.WizardFramework.PageValidationResult);
        }
        /// <summary>
        /// Left empty so grid data errors are swallowed instead of raising the default error
        /// dialog.
        /// </summary>
        private void _gridHosts_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Designer components are released only on explicit disposal; the base class then disposes
        /// the child controls.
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
        /// Builds the layout: a fixed 30-pixel top panel holding the vCenter name and host count,
        /// and under it a read-only, single-select grid with nine columns, of which DNS and GUID
        /// are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridHosts = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colMAC = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colVMAC = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colIP = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colVersion = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colMask = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colGateway = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colDNS = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colGUID = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.label1 = new System.Windows.Forms.Label();
            this._lblTotalHosts = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._lblvCenter = new System.Windows.Forms.Label();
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
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridHosts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this._gridHosts.ColumnHeadersHeight = 17;
            this._gridHosts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colName,
            this._colMAC,
            this._colVMAC,
            this._colIP,
            this._colVersion,
            this._colMask,
            this._colGateway,
            this._colDNS,
            this._colGUID});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridHosts.DefaultCellStyle = dataGridViewCellStyle6;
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
            this._colVersion.Width = 160;
            // 
            // _colMask
            // 
            this._colMask.HeaderText = "Mask";
            this._colMask.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._colMask.Name = "_colMask";
            this._colMask.ReadOnly = true;
            this._colMask.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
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
            this.label1.Location = new System.Drawing.Point(243, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Total hosts:";
            // 
            // _lblTotalHosts
            // 
            this._lblTotalHosts.AutoSize = true;
            this._lblTotalHosts.Location = new System.Drawing.Point(313, 11);
            this._lblTotalHosts.Name = "_lblTotalHosts";
            this._lblTotalHosts.Size = new System.Drawing.Size(19, 13);
            this._lblTotalHosts.TabIndex = 3;
            this._lblTotalHosts.Text = "...";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "vCenter:";
            // 
            // _lblvCenter
            // 
            this._lblvCenter.AutoSize = true;
            this._lblvCenter.Location = new System.Drawing.Point(68, 11);
            this._lblvCenter.Name = "_lblvCenter";
            this._lblvCenter.Size = new System.Drawing.Size(19, 13);
            this._lblvCenter.TabIndex = 3;
            this._lblvCenter.Text = "...";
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
            this.splitContainer1.Panel1.Controls.Add(this._lblvCenter);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this._lblTotalHosts);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._gridHosts);
            this.splitContainer1.Size = new System.Drawing.Size(515, 351);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.TabIndex = 4;
            // 
            // TocCheckLegacyESXImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocCheckLegacyESXImport";
            this.Size = new System.Drawing.Size(515, 351);
            ((System.ComponentModel.ISupportInitialize)(this._gridHosts)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
