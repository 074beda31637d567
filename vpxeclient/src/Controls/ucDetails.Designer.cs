namespace vpxeclient.Controls {
   partial class ucDetails {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         this.splitContainer1 = new System.Windows.Forms.SplitContainer();
         this._slpnlGeneral = new SlidePanel();
         this._pictRefresh = new System.Windows.Forms.PictureBox();
         this._rtbDesc = new System.Windows.Forms.RichTextBox();
         this._slpnlHardware = new SlidePanel();
         this._gridMAC = new VMware.CustomControls.GridViewEx.GridViewEx();
         this.NICCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
         this.MACCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
         this.StatusCol = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this.SpeedCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
         this.WOLCol = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this.DriverCol = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
         this._rtbHardware = new System.Windows.Forms.RichTextBox();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         this._slpnlGeneral.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._pictRefresh)).BeginInit();
         this._slpnlHardware.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._gridMAC)).BeginInit();
         this.SuspendLayout();
         // 
         // splitContainer1
         // 
         this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
         this.splitContainer1.IsSplitterFixed = true;
         this.splitContainer1.Location = new System.Drawing.Point(0, 0);
         this.splitContainer1.Name = "splitContainer1";
         // 
         // splitContainer1.Panel1
         // 
         this.splitContainer1.Panel1.Controls.Add(this._slpnlGeneral);
         // 
         // splitContainer1.Panel2
         // 
         this.splitContainer1.Panel2.Controls.Add(this._slpnlHardware);
         this.splitContainer1.Size = new System.Drawing.Size(1144, 461);
         this.splitContainer1.SplitterDistance = 574;
         this.splitContainer1.TabIndex = 36;
         // 
         // _slpnlGeneral
         // 
         this._slpnlGeneral.BackColor = System.Drawing.Color.White;
         this._slpnlGeneral.CollapsBox = true;
         this._slpnlGeneral.Collapsed = false;
         this._slpnlGeneral.Controls.Add(this._pictRefresh);
         this._slpnlGeneral.Controls.Add(this._rtbDesc);
         this._slpnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
         this._slpnlGeneral.HeaderLink = null;
         this._slpnlGeneral.HeaderText = "General";
         this._slpnlGeneral.Location = new System.Drawing.Point(0, 0);
         this._slpnlGeneral.MaximumSize = new System.Drawing.Size(0, 620);
         this._slpnlGeneral.Name = "_slpnlGeneral";
         this._slpnlGeneral.Size = new System.Drawing.Size(574, 461);
         this._slpnlGeneral.SlideDownOnCollapse = false;
         this._slpnlGeneral.TabIndex = 35;
         // 
         // _pictRefresh
         // 
         this._pictRefresh.Image = global::vpxeclient.Properties.Resources.refreshInfo;
         this._pictRefresh.InitialImage = global::vpxeclient.Properties.Resources.refresh;
         this._pictRefresh.Location = new System.Drawing.Point(550, 27);
         this._pictRefresh.Name = "_pictRefresh";
         this._pictRefresh.Size = new System.Drawing.Size(21, 20);
         this._pictRefresh.TabIndex = 47;
         this._pictRefresh.TabStop = false;
         this._pictRefresh.Click += new System.EventHandler(this._pictRefresh_Click);
         // 
         // _rtbDesc
         // 
         this._rtbDesc.BackColor = System.Drawing.Color.White;
         this._rtbDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._rtbDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
         this._rtbDesc.Location = new System.Drawing.Point(7, 27);
         this._rtbDesc.Name = "_rtbDesc";
         this._rtbDesc.ReadOnly = true;
         this._rtbDesc.Size = new System.Drawing.Size(564, 379);
         this._rtbDesc.TabIndex = 46;
         this._rtbDesc.Text = "";
         // 
         // _slpnlHardware
         // 
         this._slpnlHardware.BackColor = System.Drawing.Color.White;
         this._slpnlHardware.CollapsBox = true;
         this._slpnlHardware.Collapsed = false;
         this._slpnlHardware.Controls.Add(this._gridMAC);
         this._slpnlHardware.Controls.Add(this._rtbHardware);
         this._slpnlHardware.Dock = System.Windows.Forms.DockStyle.Fill;
         this._slpnlHardware.HeaderLink = null;
         this._slpnlHardware.HeaderText = "Hardware";
         this._slpnlHardware.Location = new System.Drawing.Point(0, 0);
         this._slpnlHardware.MaximumSize = new System.Drawing.Size(0, 620);
         this._slpnlHardware.MinimumSize = new System.Drawing.Size(0, 249);
         this._slpnlHardware.Name = "_slpnlHardware";
         this._slpnlHardware.Size = new System.Drawing.Size(566, 461);
         this._slpnlHardware.SlideDownOnCollapse = false;
         this._slpnlHardware.TabIndex = 32;
         // 
         // _gridMAC
         // 
         this._gridMAC.AllowUserToAddRows = false;
         this._gridMAC.AllowUserToDeleteRows = false;
         this._gridMAC.AllowUserToResizeRows = false;
         this._gridMAC.BackgroundColor = System.Drawing.Color.White;
         this._gridMAC.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._gridMAC.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this._gridMAC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this._gridMAC.ColumnHeadersHeight = 17;
         this._gridMAC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NICCol,
            this.MACCol,
            this.StatusCol,
            this.SpeedCol,
            this.WOLCol,
            this.DriverCol});
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this._gridMAC.DefaultCellStyle = dataGridViewCellStyle2;
         this._gridMAC.GridColor = System.Drawing.SystemColors.Window;
         this._gridMAC.Location = new System.Drawing.Point(20, 207);
         this._gridMAC.Name = "_gridMAC";
         this._gridMAC.ReadOnly = true;
         this._gridMAC.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
         this._gridMAC.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
         this._gridMAC.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
         this._gridMAC.RowHeadersVisible = false;
         this._gridMAC.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(70, 130, 180);
         this._gridMAC.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(76, 134, 183);
         this._gridMAC.RowTemplate.Height = 17;
         this._gridMAC.SelectedCellBorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
         this._gridMAC.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(176, 196, 222);
         this._gridMAC.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(235, 240, 247);
         this._gridMAC.Size = new System.Drawing.Size(454, 143);
         this._gridMAC.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(245, 245, 245);
         this._gridMAC.TabIndex = 25;
         this._gridMAC.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridMAC_DataError);
         // 
         // NICCol
         // 
         this.NICCol.HeaderText = "NIC";
         this.NICCol.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.NICCol.Name = "NICCol";
         this.NICCol.ReadOnly = true;
         this.NICCol.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.NICCol.Width = 50;
         // 
         // MACCol
         // 
         this.MACCol.HeaderText = "MAC";
         this.MACCol.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.MACCol.Name = "MACCol";
         this.MACCol.ReadOnly = true;
         this.MACCol.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.MACCol.Width = 120;
         // 
         // StatusCol
         // 
         this.StatusCol.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.StatusCol.HeaderText = "Status";
         this.StatusCol.Image = null;
         this.StatusCol.Name = "StatusCol";
         this.StatusCol.ReadOnly = true;
         this.StatusCol.Width = 50;
         // 
         // SpeedCol
         // 
         this.SpeedCol.HeaderText = "Speed";
         this.SpeedCol.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.SpeedCol.Name = "SpeedCol";
         this.SpeedCol.ReadOnly = true;
         this.SpeedCol.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.SpeedCol.Width = 90;
         // 
         // WOLCol
         // 
         this.WOLCol.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.WOLCol.HeaderText = "WOL";
         this.WOLCol.Image = null;
         this.WOLCol.Name = "WOLCol";
         this.WOLCol.ReadOnly = true;
         this.WOLCol.Sortable = false;
         this.WOLCol.Width = 40;
         // 
         // DriverCol
         // 
         this.DriverCol.HeaderText = "Driver";
         this.DriverCol.ImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.DriverCol.Name = "DriverCol";
         this.DriverCol.ReadOnly = true;
         this.DriverCol.TextPosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         // 
         // _rtbHardware
         // 
         this._rtbHardware.BackColor = System.Drawing.Color.White;
         this._rtbHardware.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._rtbHardware.Cursor = System.Windows.Forms.Cursors.IBeam;
         this._rtbHardware.Location = new System.Drawing.Point(20, 27);
         this._rtbHardware.Name = "_rtbHardware";
         this._rtbHardware.ReadOnly = true;
         this._rtbHardware.Size = new System.Drawing.Size(454, 160);
         this._rtbHardware.TabIndex = 48;
         this._rtbHardware.Text = "";
         // 
         // ucDetails
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.splitContainer1);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.Name = "ucDetails";
         this.Size = new System.Drawing.Size(1144, 461);
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel2.ResumeLayout(false);
         this.splitContainer1.ResumeLayout(false);
         this._slpnlGeneral.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._pictRefresh)).EndInit();
         this._slpnlHardware.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._gridMAC)).EndInit();
         this.ResumeLayout(false);

      }

      private SlidePanel _slpnlHardware;
      private SlidePanel _slpnlGeneral;
      private VMware.CustomControls.GridViewEx.GridViewEx _gridMAC;
      private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn NICCol;
      private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn MACCol;
      private vpxeclient.Controls.GridView.GridViewExImageColumn StatusCol;
      private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn SpeedCol;
      private vpxeclient.Controls.GridView.GridViewExImageColumn WOLCol;
      private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn DriverCol;
      private System.Windows.Forms.SplitContainer splitContainer1;
      private System.Windows.Forms.RichTextBox _rtbDesc;
      private System.Windows.Forms.PictureBox _pictRefresh;
      private System.Windows.Forms.RichTextBox _rtbHardware;
   }
}
