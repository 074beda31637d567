namespace vpxeclient.Controls
{
    partial class UserControl1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl1));
            this.popUpControl1 = new VMware.CustomControls.PopUpControl();
            this.meterControl1 = new VMware.CustomControls.MeterControl();
            this.menuStripEx1 = new VMware.CustomControls.MenuStripEx();
            this.extensionImportTMI1 = new vpxeclient.ExtensionImportTMI(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuEx1 = new VMware.CustomControls.ContextMenuEx();
            this.loadingLabel1 = new VMware.CustomControls.LoadingLabel();
            this.linkLabelPopUp1 = new VMware.CustomControls.LinkLabelPopUp(this.components);
            this.imageLinkLabelEx1 = new VMware.CustomControls.ImageLinkLabelEx();
            this.buttonEx1 = new VMware.CustomControls.ButtonEx();
            this.commandList1 = new VMware.CustomControls.CommandList();
            this.filterControl1 = new VMware.CustomControls.FilterControl();
            this.menuStripEx2 = new VMware.CustomControls.MenuStripEx();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuStripEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // popUpControl1
            // 
            this.popUpControl1.BackColor = System.Drawing.Color.Beige;
            this.popUpControl1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.popUpControl1.Location = new System.Drawing.Point(431, 183);
            this.popUpControl1.Name = "popUpControl1";
            this.popUpControl1.Size = new System.Drawing.Size(300, 150);
            this.popUpControl1.TabIndex = 0;
            this.popUpControl1.WrapToControl = false;
            // 
            // meterControl1
            // 
            this.meterControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.meterControl1.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(99)))), ((int)(((byte)(152)))));
            this.meterControl1.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(99)))), ((int)(((byte)(152)))));
            this.meterControl1.Color3 = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(99)))), ((int)(((byte)(152)))));
            this.meterControl1.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.meterControl1.Location = new System.Drawing.Point(379, 70);
            this.meterControl1.Maximum = ((long)(100));
            this.meterControl1.MeterBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("meterControl1.MeterBackgroundImage")));
            this.meterControl1.MeterForegroundImage = ((System.Drawing.Bitmap)(resources.GetObject("meterControl1.MeterForegroundImage")));
            this.meterControl1.Minimum = ((long)(0));
            this.meterControl1.Name = "meterControl1";
            this.meterControl1.Segments = 10;
            this.meterControl1.Size = new System.Drawing.Size(56, 16);
            this.meterControl1.TabIndex = 1;
            this.meterControl1.Threshold1 = 7;
            this.meterControl1.Threshold2 = 9;
            this.meterControl1.Value = ((long)(25));
            // 
            // menuStripEx1
            // 
            this.menuStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extensionImportTMI1,
            this.toolStripMenuItem1});
            this.menuStripEx1.Location = new System.Drawing.Point(0, 48);
            this.menuStripEx1.Name = "menuStripEx1";
            this.menuStripEx1.Size = new System.Drawing.Size(788, 24);
            this.menuStripEx1.TabIndex = 2;
            this.menuStripEx1.Text = "menuStripEx1";
            // 
            // extensionImportTMI1
            // 
            this.extensionImportTMI1.Name = "extensionImportTMI1";
            this.extensionImportTMI1.Size = new System.Drawing.Size(122, 20);
            this.extensionImportTMI1.Text = "extensionImportTMI1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(113, 20);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // loadingLabel1
            // 
            this.loadingLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.loadingLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.loadingLabel1.Loading = false;
            this.loadingLabel1.Location = new System.Drawing.Point(388, 170);
            this.loadingLabel1.Name = "loadingLabel1";
            this.loadingLabel1.Size = new System.Drawing.Size(114, 33);
            this.loadingLabel1.TabIndex = 3;
            // 
            // linkLabelPopUp1
            // 
            this.linkLabelPopUp1.AutoSize = true;
            this.linkLabelPopUp1.BorderStyleForPopUp = System.Windows.Forms.BorderStyle.None;
            this.linkLabelPopUp1.ControlToBePutIntoPopUp = null;
            this.linkLabelPopUp1.Location = new System.Drawing.Point(306, 280);
            this.linkLabelPopUp1.Name = "linkLabelPopUp1";
            this.linkLabelPopUp1.PanelBackColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelPopUp1.PopUpWrapsToControls = false;
            this.linkLabelPopUp1.Size = new System.Drawing.Size(88, 13);
            this.linkLabelPopUp1.TabIndex = 4;
            this.linkLabelPopUp1.TabStop = true;
            this.linkLabelPopUp1.Text = "linkLabelPopUp1";
            // 
            // imageLinkLabelEx1
            // 
            this.imageLinkLabelEx1.AutoSize = true;
            this.imageLinkLabelEx1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageLinkLabelEx1.Image = null;
            this.imageLinkLabelEx1.Location = new System.Drawing.Point(151, 183);
            this.imageLinkLabelEx1.Name = "imageLinkLabelEx1";
            this.imageLinkLabelEx1.Size = new System.Drawing.Size(118, 19);
            this.imageLinkLabelEx1.TabIndex = 5;
            this.imageLinkLabelEx1.Text = "imageLinkLabelEx1";
            // 
            // buttonEx1
            // 
            this.buttonEx1.AcceptButton = true;
            this.buttonEx1.AntiAliasedText = false;
            this.buttonEx1.AutoArrange = true;
            this.buttonEx1.BackgroundImageEx = null;
            this.buttonEx1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.buttonEx1.ButtonTextOptions = VMware.CustomControls.ButtonTextOptions.IconOnly;
            this.buttonEx1.DownArrowImage = null;
            this.buttonEx1.DownStateColor = System.Drawing.Color.White;
            this.buttonEx1.DropDownHitTestAll = false;
            this.buttonEx1.DXRgn = 0;
            this.buttonEx1.GapBorder = 4;
            this.buttonEx1.GapEx = 0;
            this.buttonEx1.GapParent = 0;
            this.buttonEx1.GroupID = 0;
            this.buttonEx1.HasBorder = false;
            this.buttonEx1.HasRaisedBorder = false;
            this.buttonEx1.HasSeparator = false;
            this.buttonEx1.HasText = true;
            this.buttonEx1.ID = "";
            this.buttonEx1.Image = global::vpxeclient.Properties.Resources.sectionOpen;
            this.buttonEx1.ImageCount = 0;
            this.buttonEx1.ImageResid = null;
            this.buttonEx1.Location = new System.Drawing.Point(172, 124);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.NormalStateColor = System.Drawing.SystemColors.ControlDark;
            this.buttonEx1.RgnStyle = VMware.CustomControls.ButtonRgnStyle.Angled;
            this.buttonEx1.Size = new System.Drawing.Size(22, 23);
            this.buttonEx1.State = VMware.CustomControls.ButtonState.CheckedNormal;
            this.buttonEx1.Style = VMware.CustomControls.ButtonStyle.Toolbar;
            this.buttonEx1.StyleEx = ((long)(0));
            this.buttonEx1.TabIndex = 6;
            this.buttonEx1.TabStyleButton = false;
            this.buttonEx1.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
            this.buttonEx1.TextDownStateColor = System.Drawing.SystemColors.ControlText;
            this.buttonEx1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonEx1.TextOnRight = false;
            this.buttonEx1.TextOverStateColor = System.Drawing.SystemColors.ControlText;
            this.buttonEx1.Tooltip = "";
            this.buttonEx1.TransparentColor = System.Drawing.Color.Empty;
            this.buttonEx1.UseAlphaOnMouseOver = false;
            this.buttonEx1.UseVisualStyleBackColor = true;
            // 
            // commandList1
            // 
            this.commandList1.BackColor = System.Drawing.Color.White;
            this.commandList1.ImageList = null;
            this.commandList1.Location = new System.Drawing.Point(288, 107);
            this.commandList1.Name = "commandList1";
            this.commandList1.Size = new System.Drawing.Size(360, 112);
            this.commandList1.TabIndex = 7;
            // 
            // filterControl1
            // 
            this.filterControl1.Active = false;
            this.filterControl1.AutoArrangeButtons = true;
            this.filterControl1.BackColor = System.Drawing.SystemColors.Control;
            this.filterControl1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.filterControl1.BottomSeparator = false;
            this.filterControl1.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.filterControl1.ButtonTextOptions = VMware.CustomControls.ButtonTextOptions.IconOnly;
            this.filterControl1.CanHide = true;
            this.filterControl1.CanHideToolbar = true;
            this.filterControl1.CanShowButtonsTextOptions = true;
            this.filterControl1.ControlIndex = 0;
            this.filterControl1.DockPaddingExtend = 6;
            this.filterControl1.GapBetweenButtons = 4;
            this.filterControl1.HasBorder = false;
            this.filterControl1.InsertControl = false;
            this.filterControl1.LeftSeparator = false;
            this.filterControl1.ListView = null;
            this.filterControl1.Location = new System.Drawing.Point(-187, 208);
            this.filterControl1.Name = "filterControl1";
            this.filterControl1.RightSeparator = false;
            this.filterControl1.Serializable = false;
            this.filterControl1.Size = new System.Drawing.Size(456, 31);
            this.filterControl1.SlidingBtnText = "";
            this.filterControl1.StyleEx = ((long)(0));
            this.filterControl1.TabIndex = 8;
            this.filterControl1.TabStyleButtons = false;
            this.filterControl1.ToolbarProp = "";
            this.filterControl1.TopSeparator = false;
            this.filterControl1.ViewID = VMware.CustomControls.ViewID.Undefined;
            this.filterControl1.ViewType = VMware.CustomControls.ViewType.Grid;
            this.filterControl1.Load += new System.EventHandler(this.filterControl1_Load);
            // 
            // menuStripEx2
            // 
            this.menuStripEx2.Location = new System.Drawing.Point(0, 24);
            this.menuStripEx2.Name = "menuStripEx2";
            this.menuStripEx2.Size = new System.Drawing.Size(788, 24);
            this.menuStripEx2.TabIndex = 9;
            this.menuStripEx2.Text = "menuStripEx2";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(788, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.filterControl1);
            this.Controls.Add(this.commandList1);
            this.Controls.Add(this.buttonEx1);
            this.Controls.Add(this.imageLinkLabelEx1);
            this.Controls.Add(this.linkLabelPopUp1);
            this.Controls.Add(this.loadingLabel1);
            this.Controls.Add(this.meterControl1);
            this.Controls.Add(this.popUpControl1);
            this.Controls.Add(this.menuStripEx1);
            this.Controls.Add(this.menuStripEx2);
            this.Controls.Add(this.menuStrip1);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(788, 439);
            this.menuStripEx1.ResumeLayout(false);
            this.menuStripEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VMware.CustomControls.PopUpControl popUpControl1;
        private VMware.CustomControls.MeterControl meterControl1;
        private VMware.CustomControls.MenuStripEx menuStripEx1;
        private ExtensionImportTMI extensionImportTMI1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private VMware.CustomControls.ContextMenuEx contextMenuEx1;
        private VMware.CustomControls.LoadingLabel loadingLabel1;
        private VMware.CustomControls.LinkLabelPopUp linkLabelPopUp1;
        private VMware.CustomControls.ImageLinkLabelEx imageLinkLabelEx1;
        private VMware.CustomControls.ButtonEx buttonEx1;
        private VMware.CustomControls.CommandList commandList1;
        private VMware.CustomControls.FilterControl filterControl1;
        private VMware.CustomControls.MenuStripEx menuStripEx2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
    }
}
