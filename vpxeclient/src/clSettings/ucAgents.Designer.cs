using VMware.CustomControls.GridViewEx.Painters;

namespace vpxeclient.clSettings
{
    partial class ucAgents
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridAgents = new VMware.CustomControls.GridViewEx.GridViewEx();
            this._colState = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colEnable = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._colIP = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colMode = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._colGuid = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._mnuEnable = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuDisable = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuEdit = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnusep = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuReInit = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this._mnuRemove = new VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._splitAgent = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this._lbltitle = new System.Windows.Forms.Label();
            this._separator = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._lblStatus = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this._lblOperative = new System.Windows.Forms.Label();
            this._lblLastBeat = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this._lblLogon = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._txtNote = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this._lblSwapFile = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this._lblSyslog = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this._lblSecondaryNTP = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._lblPrimaryNTP = new System.Windows.Forms.Label();
            this._lblNetmask = new System.Windows.Forms.Label();
            this._lblStatic = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this._lblDefaultGateway = new System.Windows.Forms.Label();
            this._lblAltenateDNS = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this._lblPreferredDNS = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtReleaseIPDisabledHost = new System.Windows.Forms.Label();
            this._txtDDPort = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this._lblIpGateway = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this._lblIpMask = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this._lblOS = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._lblHostname = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._lblIpAddress = new System.Windows.Forms.Label();
            this._txtPBPort = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._lblPXEMode = new System.Windows.Forms.Label();
            this._txtLeaseTime = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._txtHTTPPort = new System.Windows.Forms.Label();
            this._lblMode = new System.Windows.Forms.Label();
            this._lblBuild = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._gridAgents)).BeginInit();
            this._splitAgent.Panel1.SuspendLayout();
            this._splitAgent.Panel2.SuspendLayout();
            this._splitAgent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gridAgents
            // 
            this._gridAgents.AllowUserToAddRows = false;
            this._gridAgents.AllowUserToDeleteRows = false;
            this._gridAgents.AllowUserToResizeRows = false;
            this._gridAgents.BackgroundColor = System.Drawing.Color.White;
            this._gridAgents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridAgents.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridAgents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._gridAgents.ColumnHeadersHeight = 17;
            this._gridAgents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colState,
            this._colEnable,
            this._colName,
            this._colIP,
            this._colMode,
            this._colGuid});
            this._gridAgents.ContextMenuManager.SelectionCommands.Add(this._mnuEnable);
            this._gridAgents.ContextMenuManager.SelectionCommands.Add(this._mnuDisable);
            this._gridAgents.ContextMenuManager.SelectionCommands.Add(this._mnuEdit);
            this._gridAgents.ContextMenuManager.SelectionCommands.Add(this._mnusep);
            this._gridAgents.ContextMenuManager.SelectionCommands.Add(this._mnuReInit);
            this._gridAgents.ContextMenuManager.SelectionCommands.Add(this._mnuRemove);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridAgents.DefaultCellStyle = dataGridViewCellStyle2;
            this._gridAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridAgents.GridColor = System.Drawing.SystemColors.Window;
            this._gridAgents.Location = new System.Drawing.Point(0, 0);
            this._gridAgents.MultiSelect = false;
            this._gridAgents.Name = "_gridAgents";
            this._gridAgents.ReadOnly = true;
            this._gridAgents.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridAgents.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
            this._gridAgents.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridAgents.RowHeadersVisible = false;
            this._gridAgents.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(70, 130, 180);
            this._gridAgents.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(76, 134, 183);
            this._gridAgents.RowTemplate.Height = 17;
            this._gridAgents.SelectedCellBorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this._gridAgents.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(176, 196, 222);
            this._gridAgents.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(235, 240, 247);
            this._gridAgents.Size = new System.Drawing.Size(803, 148);
            this._gridAgents.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this._gridAgents.TabIndex = 26;
            this._gridAgents.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridAgents_DataError);
            this._gridAgents.SelectionChanged += new System.EventHandler(this._gridAgents_SelectionChanged);
            // 
            // _colState
            // 
            this._colState.CellImagePosition = PaintPosition.Left;
            this._colState.HeaderText = "State";
            this._colState.Image = null;
            this._colState.Name = "_colState";
            this._colState.ReadOnly = true;
            // 
            // _colEnable
            // 
            this._colEnable.CellImagePosition = PaintPosition.Left;
            this._colEnable.HeaderText = "Enabled";
            this._colEnable.Image = null;
            this._colEnable.Name = "_colEnable";
            this._colEnable.ReadOnly = true;
            // 
            // _colName
            // 
            this._colName.CellImagePosition = PaintPosition.Left;
            this._colName.HeaderText = "Name";
            this._colName.Image = null;
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            this._colName.Width = 200;
            // 
            // _colIP
            // 
            this._colIP.HeaderText = "IP Address";
            this._colIP.ImagePosition = PaintPosition.Left;
            this._colIP.Name = "_colIP";
            this._colIP.ReadOnly = true;
            this._colIP.TextPosition = PaintPosition.Left;
            // 
            // _colMode
            // 
            this._colMode.HeaderText = "Mode";
            this._colMode.ImagePosition = PaintPosition.Left;
            this._colMode.Name = "_colMode";
            this._colMode.ReadOnly = true;
            this._colMode.TextPosition = PaintPosition.Left;
            this._colMode.Width = 80;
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
            // _mnuEnable
            // 
            this._mnuEnable.Text = "Enable";
            this._mnuEnable.Executed += new System.EventHandler(this._mnuEnable_Executed);
            // 
            // _mnuDisable
            // 
            this._mnuDisable.Text = "Disable";
            this._mnuDisable.Executed += new System.EventHandler(this._mnuDisable_Executed);
            // 
            // _mnuEdit
            // 
            this._mnuEdit.Text = "Edit";
            this._mnuEdit.Executed += new System.EventHandler(this._mnuEdit_Executed);
            // 
            // _mnusep
            // 
            this._mnusep.Text = "-";
            // 
            // _mnuReInit
            // 
            this._mnuReInit.Text = "Re-Initialize";
            this._mnuReInit.Executed += new System.EventHandler(this._mnuReInit_Executed);
            // 
            // _mnuRemove
            // 
            this._mnuRemove.Text = "Remove";
            this._mnuRemove.Executed += new System.EventHandler(this._mnuRemove_Executed);
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "State";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            // 
            // gridViewExImageColumn2
            // 
            this.gridViewExImageColumn2.CellImagePosition = PaintPosition.Left;
            this.gridViewExImageColumn2.HeaderText = "Name";
            this.gridViewExImageColumn2.Image = null;
            this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
            this.gridViewExImageColumn2.ReadOnly = true;
            // 
            // _splitAgent
            // 
            this._splitAgent.BackColor = System.Drawing.Color.Silver;
            this._splitAgent.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitAgent.Location = new System.Drawing.Point(0, 0);
            this._splitAgent.Name = "_splitAgent";
            this._splitAgent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this._splitAgent.Panel1.Controls.Add(this._gridAgents);
            this._splitAgent.Panel2.Controls.Add(this.panel1);
            this._splitAgent.Size = new System.Drawing.Size(803, 647);
            this._splitAgent.SplitterDistance = 148;
            this._splitAgent.SplitterWidth = 1;
            this._splitAgent.TabIndex = 27;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this._lbltitle);
            this.panel1.Controls.Add(this._separator);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(803, 498);
            this.panel1.TabIndex = 0;
            // 
            // _lbltitle
            // 
            this._lbltitle.AutoSize = true;
            this._lbltitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lbltitle.ForeColor = System.Drawing.Color.MediumBlue;
            this._lbltitle.Location = new System.Drawing.Point(2, 6);
            this._lbltitle.Name = "_lbltitle";
            this._lbltitle.Size = new System.Drawing.Size(39, 13);
            this._lbltitle.TabIndex = 39;
            this._lbltitle.Text = "Details";
            // 
            // _separator
            // 
            this._separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._separator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._separator.Location = new System.Drawing.Point(3, 22);
            this._separator.Name = "_separator";
            this._separator.Size = new System.Drawing.Size(1319, 2);
            this._separator.TabIndex = 38;
            this._separator.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this._lblStatus);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this._lblOperative);
            this.groupBox4.Controls.Add(this._lblLastBeat);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this._lblLogon);
            this.groupBox4.Location = new System.Drawing.Point(236, 31);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(437, 76);
            this.groupBox4.TabIndex = 46;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "RunTime";
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(226, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Last Beat  :";
            // 
            // _lblStatus
            // 
            this._lblStatus.Location = new System.Drawing.Point(115, 23);
            this._lblStatus.Name = "_lblStatus";
            this._lblStatus.Size = new System.Drawing.Size(106, 13);
            this._lblStatus.TabIndex = 38;
            this._lblStatus.Text = "...";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(22, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 13);
            this.label17.TabIndex = 37;
            this.label17.Text = "Status :";
            // 
            // _lblOperative
            // 
            this._lblOperative.Location = new System.Drawing.Point(115, 49);
            this._lblOperative.Name = "_lblOperative";
            this._lblOperative.Size = new System.Drawing.Size(106, 13);
            this._lblOperative.TabIndex = 40;
            this._lblOperative.Text = "...";
            // 
            // _lblLastBeat
            // 
            this._lblLastBeat.Location = new System.Drawing.Point(319, 49);
            this._lblLastBeat.Name = "_lblLastBeat";
            this._lblLastBeat.Size = new System.Drawing.Size(106, 13);
            this._lblLastBeat.TabIndex = 34;
            this._lblLastBeat.Text = "...";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(22, 49);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(62, 13);
            this.label21.TabIndex = 39;
            this.label21.Text = "Operative :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(226, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(43, 13);
            this.label22.TabIndex = 41;
            this.label22.Text = "Logon :";
            // 
            // _lblLogon
            // 
            this._lblLogon.Location = new System.Drawing.Point(319, 23);
            this._lblLogon.Name = "_lblLogon";
            this._lblLogon.Size = new System.Drawing.Size(106, 13);
            this._lblLogon.TabIndex = 42;
            this._lblLogon.Text = "...";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._txtNote);
            this.groupBox3.Location = new System.Drawing.Point(236, 273);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(437, 85);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Note";
            // 
            // _txtNote
            // 
            this._txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtNote.Location = new System.Drawing.Point(3, 17);
            this._txtNote.Name = "_txtNote";
            this._txtNote.Size = new System.Drawing.Size(431, 65);
            this._txtNote.TabIndex = 16;
            this._txtNote.Text = "......";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this._lblSwapFile);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this._lblSyslog);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this._lblSecondaryNTP);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this._lblPrimaryNTP);
            this.groupBox1.Controls.Add(this._lblNetmask);
            this.groupBox1.Controls.Add(this._lblStatic);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this._lblDefaultGateway);
            this.groupBox1.Controls.Add(this._lblAltenateDNS);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this._lblPreferredDNS);
            this.groupBox1.Location = new System.Drawing.Point(236, 113);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(437, 155);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Default Network Settings";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(226, 97);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 49;
            this.label18.Text = "SwapFile :";
            // 
            // _lblSwapFile
            // 
            this._lblSwapFile.Location = new System.Drawing.Point(319, 97);
            this._lblSwapFile.Name = "_lblSwapFile";
            this._lblSwapFile.Size = new System.Drawing.Size(106, 13);
            this._lblSwapFile.TabIndex = 48;
            this._lblSwapFile.Text = "...";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(226, 75);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 13);
            this.label15.TabIndex = 47;
            this.label15.Text = "Syslog :";
            // 
            // _lblSyslog
            // 
            this._lblSyslog.Location = new System.Drawing.Point(319, 75);
            this._lblSyslog.Name = "_lblSyslog";
            this._lblSyslog.Size = new System.Drawing.Size(106, 13);
            this._lblSyslog.TabIndex = 46;
            this._lblSyslog.Text = "...";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 124);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(87, 13);
            this.label11.TabIndex = 45;
            this.label11.Text = "Secondary NTP :";
            // 
            // _lblSecondaryNTP
            // 
            this._lblSecondaryNTP.Location = new System.Drawing.Point(115, 124);
            this._lblSecondaryNTP.Name = "_lblSecondaryNTP";
            this._lblSecondaryNTP.Size = new System.Drawing.Size(106, 13);
            this._lblSecondaryNTP.TabIndex = 44;
            this._lblSecondaryNTP.Text = "...";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(226, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 13);
            this.label10.TabIndex = 33;
            this.label10.Text = "Alternate DNS  :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(22, 97);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 43;
            this.label13.Text = "Primary NTP :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(22, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 43;
            this.label8.Text = "Static :";
            // 
            // _lblPrimaryNTP
            // 
            this._lblPrimaryNTP.Location = new System.Drawing.Point(115, 97);
            this._lblPrimaryNTP.Name = "_lblPrimaryNTP";
            this._lblPrimaryNTP.Size = new System.Drawing.Size(106, 13);
            this._lblPrimaryNTP.TabIndex = 36;
            this._lblPrimaryNTP.Text = "...";
            // 
            // _lblNetmask
            // 
            this._lblNetmask.Location = new System.Drawing.Point(115, 23);
            this._lblNetmask.Name = "_lblNetmask";
            this._lblNetmask.Size = new System.Drawing.Size(106, 13);
            this._lblNetmask.TabIndex = 38;
            this._lblNetmask.Text = "...";
            // 
            // _lblStatic
            // 
            this._lblStatic.Location = new System.Drawing.Point(115, 75);
            this._lblStatic.Name = "_lblStatic";
            this._lblStatic.Size = new System.Drawing.Size(106, 13);
            this._lblStatic.TabIndex = 36;
            this._lblStatic.Text = "...";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(22, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 13);
            this.label14.TabIndex = 37;
            this.label14.Text = "Netmask :";
            // 
            // _lblDefaultGateway
            // 
            this._lblDefaultGateway.Location = new System.Drawing.Point(115, 49);
            this._lblDefaultGateway.Name = "_lblDefaultGateway";
            this._lblDefaultGateway.Size = new System.Drawing.Size(106, 13);
            this._lblDefaultGateway.TabIndex = 40;
            this._lblDefaultGateway.Text = "...";
            // 
            // _lblAltenateDNS
            // 
            this._lblAltenateDNS.Location = new System.Drawing.Point(319, 49);
            this._lblAltenateDNS.Name = "_lblAltenateDNS";
            this._lblAltenateDNS.Size = new System.Drawing.Size(106, 13);
            this._lblAltenateDNS.TabIndex = 34;
            this._lblAltenateDNS.Text = "...";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 39;
            this.label12.Text = "Default Gatway :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(226, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 13);
            this.label9.TabIndex = 41;
            this.label9.Text = "Preferred DNS :";
            // 
            // _lblPreferredDNS
            // 
            this._lblPreferredDNS.Location = new System.Drawing.Point(319, 23);
            this._lblPreferredDNS.Name = "_lblPreferredDNS";
            this._lblPreferredDNS.Size = new System.Drawing.Size(106, 13);
            this._lblPreferredDNS.TabIndex = 42;
            this._lblPreferredDNS.Text = "...";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._lblBuild);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this._txtReleaseIPDisabledHost);
            this.groupBox2.Controls.Add(this._txtDDPort);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this._lblIpGateway);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this._lblIpMask);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this._lblOS);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this._lblHostname);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._lblIpAddress);
            this.groupBox2.Controls.Add(this._txtPBPort);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._lblPXEMode);
            this.groupBox2.Controls.Add(this._txtLeaseTime);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this._txtHTTPPort);
            this.groupBox2.Controls.Add(this._lblMode);
            this.groupBox2.Location = new System.Drawing.Point(6, 31);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 327);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Agent Settings";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 264);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 26);
            this.label7.TabIndex = 41;
            this.label7.Text = "Release IP to\r\ndisabled hosts";
            // 
            // _txtReleaseIPDisabledHost
            // 
            this._txtReleaseIPDisabledHost.Location = new System.Drawing.Point(99, 274);
            this._txtReleaseIPDisabledHost.Name = "_txtReleaseIPDisabledHost";
            this._txtReleaseIPDisabledHost.Size = new System.Drawing.Size(100, 13);
            this._txtReleaseIPDisabledHost.TabIndex = 42;
            this._txtReleaseIPDisabledHost.Text = "...";
            // 
            // _txtDDPort
            // 
            this._txtDDPort.Location = new System.Drawing.Point(99, 223);
            this._txtDDPort.Name = "_txtDDPort";
            this._txtDDPort.Size = new System.Drawing.Size(64, 13);
            this._txtDDPort.TabIndex = 40;
            this._txtDDPort.Text = "...";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 223);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(51, 13);
            this.label23.TabIndex = 39;
            this.label23.Text = "DD Port :";
            // 
            // _lblIpGateway
            // 
            this._lblIpGateway.Location = new System.Drawing.Point(99, 109);
            this._lblIpGateway.Name = "_lblIpGateway";
            this._lblIpGateway.Size = new System.Drawing.Size(100, 13);
            this._lblIpGateway.TabIndex = 38;
            this._lblIpGateway.Text = "...";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 109);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(57, 13);
            this.label24.TabIndex = 37;
            this.label24.Text = "Gateway :";
            // 
            // _lblIpMask
            // 
            this._lblIpMask.Location = new System.Drawing.Point(99, 86);
            this._lblIpMask.Name = "_lblIpMask";
            this._lblIpMask.Size = new System.Drawing.Size(100, 13);
            this._lblIpMask.TabIndex = 36;
            this._lblIpMask.Text = "...";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 86);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(38, 13);
            this.label20.TabIndex = 35;
            this.label20.Text = "Mask :";
            // 
            // _lblOS
            // 
            this._lblOS.Location = new System.Drawing.Point(99, 132);
            this._lblOS.Name = "_lblOS";
            this._lblOS.Size = new System.Drawing.Size(100, 13);
            this._lblOS.TabIndex = 34;
            this._lblOS.Text = "...";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 132);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Oper. System :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Hostname :";
            // 
            // _lblHostname
            // 
            this._lblHostname.Location = new System.Drawing.Point(99, 23);
            this._lblHostname.Name = "_lblHostname";
            this._lblHostname.Size = new System.Drawing.Size(100, 13);
            this._lblHostname.TabIndex = 28;
            this._lblHostname.Text = "...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 243);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Lease Time";
            // 
            // _lblIpAddress
            // 
            this._lblIpAddress.Location = new System.Drawing.Point(99, 63);
            this._lblIpAddress.Name = "_lblIpAddress";
            this._lblIpAddress.Size = new System.Drawing.Size(100, 13);
            this._lblIpAddress.TabIndex = 30;
            this._lblIpAddress.Text = "...";
            // 
            // _txtPBPort
            // 
            this._txtPBPort.Location = new System.Drawing.Point(99, 201);
            this._txtPBPort.Name = "_txtPBPort";
            this._txtPBPort.Size = new System.Drawing.Size(64, 13);
            this._txtPBPort.TabIndex = 23;
            this._txtPBPort.Text = "...";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "IP Address :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 201);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "PB Port :";
            // 
            // _lblPXEMode
            // 
            this._lblPXEMode.Location = new System.Drawing.Point(99, 155);
            this._lblPXEMode.Name = "_lblPXEMode";
            this._lblPXEMode.Size = new System.Drawing.Size(100, 13);
            this._lblPXEMode.TabIndex = 32;
            this._lblPXEMode.Text = "...";
            // 
            // _txtLeaseTime
            // 
            this._txtLeaseTime.Location = new System.Drawing.Point(99, 243);
            this._txtLeaseTime.Name = "_txtLeaseTime";
            this._txtLeaseTime.Size = new System.Drawing.Size(100, 13);
            this._txtLeaseTime.TabIndex = 16;
            this._txtLeaseTime.Text = "...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Http Port :";
            // 
            // _txtHTTPPort
            // 
            this._txtHTTPPort.Location = new System.Drawing.Point(99, 178);
            this._txtHTTPPort.Name = "_txtHTTPPort";
            this._txtHTTPPort.Size = new System.Drawing.Size(64, 13);
            this._txtHTTPPort.TabIndex = 10;
            this._txtHTTPPort.Text = "...";
            // 
            // _lblMode
            // 
            this._lblMode.AutoSize = true;
            this._lblMode.Location = new System.Drawing.Point(6, 155);
            this._lblMode.Name = "_lblMode";
            this._lblMode.Size = new System.Drawing.Size(40, 13);
            this._lblMode.TabIndex = 31;
            this._lblMode.Text = "Mode :";
            // 
            // _lblBuild
            // 
            this._lblBuild.Location = new System.Drawing.Point(99, 44);
            this._lblBuild.Name = "_lblBuild";
            this._lblBuild.Size = new System.Drawing.Size(100, 13);
            this._lblBuild.TabIndex = 44;
            this._lblBuild.Text = "...";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 44);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(36, 13);
            this.label25.TabIndex = 43;
            this.label25.Text = "Build :";
            // 
            // ucAgents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._splitAgent);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ucAgents";
            this.Size = new System.Drawing.Size(803, 647);
            this.Load += new System.EventHandler(this.ctlAgents_Load);
            this.VisibleChanged += new System.EventHandler(this.ucAgents_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this._gridAgents)).EndInit();
            this._splitAgent.Panel1.ResumeLayout(false);
            this._splitAgent.Panel2.ResumeLayout(false);
            this._splitAgent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private VMware.CustomControls.GridViewEx.GridViewEx _gridAgents;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
        private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuEnable;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuDisable;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnusep;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuRemove;
        private System.Windows.Forms.SplitContainer _splitAgent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label _txtHTTPPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _txtLeaseTime;
        private System.Windows.Forms.Label _txtPBPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label _txtNote;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuEdit;
        private VMware.CustomControls.GridViewEx.ContextMenu.MenuCommand _mnuReInit;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colState;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colEnable;
        private vpxeclient.Controls.GridView.GridViewExImageColumn _colName;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colIP;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colMode;
        private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colGuid;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label _lblIpAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label _lblHostname;
        private System.Windows.Forms.Label _lblMode;
        private System.Windows.Forms.Label _lblPXEMode;
        private System.Windows.Forms.Label _lblAltenateDNS;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label _lblPreferredDNS;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label _lblDefaultGateway;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label _lblNetmask;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label _lblStatic;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _lblStatus;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label _lblOperative;
        private System.Windows.Forms.Label _lblLastBeat;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label _lblLogon;
        private System.Windows.Forms.Label _lblOS;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label _lblSyslog;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label _lblSecondaryNTP;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label _lblPrimaryNTP;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label _lblSwapFile;
        private System.Windows.Forms.Label _lblIpGateway;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label _lblIpMask;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label _txtDDPort;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label _separator;
        private System.Windows.Forms.Label _lbltitle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label _txtReleaseIPDisabledHost;
        private System.Windows.Forms.Label _lblBuild;
        private System.Windows.Forms.Label label25;
    }
}
