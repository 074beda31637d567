namespace vpxeclient.Wizard.HostWizard
{
   partial class TocAddBlade
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle checkStyle = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle bladeStyle = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle bladeImageStyle = new System.Windows.Forms.DataGridViewCellStyle();
         this._gridBlades = new VMware.CustomControls.GridViewEx.GridViewEx();
         this._ColCheck = new VMware.CustomControls.GridViewEx.Columns.GridViewExCheckBoxColumn();
         this._colSystem = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colChassis = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colBlade = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colEth0 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colEth1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colHost = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this.gridViewExImageColumn3 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         ( (System.ComponentModel.ISupportInitialize)( this._gridBlades ) ).BeginInit();
         this.SuspendLayout();
         // 
         // _gridBlades
         // 
         this._gridBlades.AllowColumnReorder = false;
         this._gridBlades.AllowUserToAddRows = false;
         this._gridBlades.AllowUserToDeleteRows = false;
         this._gridBlades.AllowUserToResizeRows = false;
         this._gridBlades.BackgroundColor = System.Drawing.Color.White;
         this._gridBlades.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._gridBlades.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
         headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         headerStyle.BackColor = System.Drawing.Color.Transparent;
         headerStyle.Font = new System.Drawing.Font( "Tahoma", 8.25F );
         headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
         headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this._gridBlades.ColumnHeadersDefaultCellStyle = headerStyle;
         this._gridBlades.ColumnHeadersHeight = 17;
         this._gridBlades.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this._ColCheck,
            this._colSystem,
            this._colChassis,
            this._colBlade,
            this._colEth0,
            this._colEth1,
            this._colHost} );
         cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         cellStyle.BackColor = System.Drawing.SystemColors.Window;
         cellStyle.Font = new System.Drawing.Font( "Tahoma", 8.25F );
         cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
         cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         cellStyle.SelectionForeColor = System.Drawing.Color.Black;
         cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this._gridBlades.DefaultCellStyle = cellStyle;
         this._gridBlades.Dock = System.Windows.Forms.DockStyle.Fill;
         this._gridBlades.GridColor = System.Drawing.SystemColors.Window;
         this._gridBlades.Location = new System.Drawing.Point( 0, 0 );
         this._gridBlades.MultiSelect = false;
         this._gridBlades.Name = "_gridBlades";
         this._gridBlades.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
         this._gridBlades.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
         this._gridBlades.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
         this._gridBlades.RowHeadersVisible = false;
         this._gridBlades.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb( 70, 130, 180 );
         this._gridBlades.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb( 76, 134, 183 );
         this._gridBlades.RowTemplate.Height = 17;
         this._gridBlades.SelectedCellBorderColor = System.Drawing.Color.FromArgb( 0, 0, 255 );
         this._gridBlades.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb( 176, 196, 222 );
         this._gridBlades.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb( 235, 240, 247 );
         this._gridBlades.Size = new System.Drawing.Size( 512, 399 );
         this._gridBlades.SortColumnBackgroundColor = System.Drawing.Color.FromArgb( 245, 245, 245 );
         this._gridBlades.TabIndex = 28;
         this._gridBlades.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this._gridBlades_CellContentClick );
         this._gridBlades.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this._gridBlades_CellContentClick );
         this._gridBlades.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler( this._gridBlades_DataError );
         // 
         // _ColCheck
         // 
         this._ColCheck.AllowHide = false;
         checkStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         checkStyle.NullValue = false;
         this._ColCheck.DefaultCellStyle = checkStyle;
         this._ColCheck.HeaderText = "";
         this._ColCheck.Name = "_ColCheck";
         this._ColCheck.ResizableEx = false;
         this._ColCheck.Sortable = false;
         this._ColCheck.Width = 20;
         // 
         // _colSystem
         // 
         this._colSystem.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         this._colSystem.HeaderText = "System";
         this._colSystem.Image = null;
         this._colSystem.Name = "_colSystem";
         this._colSystem.ReadOnly = true;
         this._colSystem.Sortable = false;
         // 
         // _colChassis
         // 
         this._colChassis.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         this._colChassis.HeaderText = "Chassis";
         this._colChassis.Image = null;
         this._colChassis.Name = "_colChassis";
         this._colChassis.ReadOnly = true;
         this._colChassis.Sortable = false;
         this._colChassis.Width = 50;
         // 
         // _colBlade
         // 
         this._colBlade.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         bladeStyle.Padding = new System.Windows.Forms.Padding( 16, 0, 0, 0 );
         this._colBlade.DefaultCellStyle = bladeStyle;
         this._colBlade.HeaderText = "Blade";
         this._colBlade.Image = null;
         this._colBlade.Name = "_colBlade";
         this._colBlade.ReadOnly = true;
         this._colBlade.Width = 50;
         // 
         // _colEth0
         // 
         this._colEth0.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         this._colEth0.HeaderText = "eth0";
         this._colEth0.Image = null;
         this._colEth0.Name = "_colEth0";
         this._colEth0.ReadOnly = true;
         this._colEth0.Width = 120;
         // 
         // _colEth1
         // 
         this._colEth1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         this._colEth1.HeaderText = "eth1";
         this._colEth1.Image = null;
         this._colEth1.Name = "_colEth1";
         this._colEth1.ReadOnly = true;
         this._colEth1.Width = 120;
         // 
         // _colHost
         // 
         this._colHost.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         this._colHost.HeaderText = "Host";
         this._colHost.Image = null;
         this._colHost.Name = "_colHost";
         this._colHost.ReadOnly = true;
         this._colHost.Width = 140;
         // 
         // gridViewExImageColumn1
         // 
         this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         this.gridViewExImageColumn1.HeaderText = "System";
         this.gridViewExImageColumn1.Image = null;
         this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
         this.gridViewExImageColumn1.ReadOnly = true;
         this.gridViewExImageColumn1.Sortable = false;
         this.gridViewExImageColumn1.Width = 70;
         // 
         // gridViewExImageColumn2
         // 
         this.gridViewExImageColumn2.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         this.gridViewExImageColumn2.HeaderImage = global::vpxeclient.Properties.Resources.ciscoChassis;
         this.gridViewExImageColumn2.HeaderText = "Chassis";
         this.gridViewExImageColumn2.Image = null;
         this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
         this.gridViewExImageColumn2.ReadOnly = true;
         this.gridViewExImageColumn2.Sortable = false;
         this.gridViewExImageColumn2.Width = 70;
         // 
         // gridViewExImageColumn3
         // 
         this.gridViewExImageColumn3.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
         bladeImageStyle.Padding = new System.Windows.Forms.Padding( 16, 0, 0, 0 );
         this.gridViewExImageColumn3.DefaultCellStyle = bladeImageStyle;
         this.gridViewExImageColumn3.HeaderImage = global::vpxeclient.Properties.Resources.ciscoBlade;
         this.gridViewExImageColumn3.HeaderText = "Blade";
         this.gridViewExImageColumn3.Image = global::vpxeclient.Properties.Resources.ciscoBlade;
         this.gridViewExImageColumn3.Name = "gridViewExImageColumn3";
         this.gridViewExImageColumn3.ReadOnly = true;
         this.gridViewExImageColumn3.Sortable = false;
         this.gridViewExImageColumn3.Width = 150;
         // 
         // TocAddBlade
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this._gridBlades );
         this.Font = new System.Drawing.Font( "Tahoma", 8.25F );
         this.Name = "TocAddBlade";
         this.Size = new System.Drawing.Size( 512, 399 );
         ( (System.ComponentModel.ISupportInitialize)( this._gridBlades ) ).EndInit();
         this.ResumeLayout( false );
      }

      private VMware.CustomControls.GridViewEx.GridViewEx _gridBlades;
      private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
      private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
      private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn3;
      private VMware.CustomControls.GridViewEx.Columns.GridViewExCheckBoxColumn _ColCheck;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colSystem;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colChassis;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colBlade;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colEth0;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colEth1;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colHost;
   }
}
