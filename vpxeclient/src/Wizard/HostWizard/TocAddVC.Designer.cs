namespace vpxeclient.Wizard.HostWizard
{
    partial class TocAddVC
    {
        private System.ComponentModel.IContainer components;
        private VMware.CustomControls.TreeViewEx _treeViewVCenter;
        private System.Windows.Forms.ImageList imageListvCenter;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RadioButton _radioButtonVCD;
        private System.Windows.Forms.RadioButton _radioButtonVCenter;
        private VMware.CustomControls.TreeViewEx _treeViewVCD;
        private System.Windows.Forms.SplitContainer _splitContainerVCD;
        private System.Windows.Forms.CheckBox _chkInstall;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node2", 2, 2);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node1", 1, 1, new System.Windows.Forms.TreeNode[] { treeNode1 });
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node0", 0, 0, new System.Windows.Forms.TreeNode[] { treeNode2 });
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TocAddVC));
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("VMware Cloud Director", 5, 5);
            this._treeViewVCenter = new VMware.CustomControls.TreeViewEx();
            this.imageListvCenter = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._radioButtonVCD = new System.Windows.Forms.RadioButton();
            this._radioButtonVCenter = new System.Windows.Forms.RadioButton();
            this._splitContainerVCD = new System.Windows.Forms.SplitContainer();
            this._treeViewVCD = new VMware.CustomControls.TreeViewEx();
            this._chkInstall = new System.Windows.Forms.CheckBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this._splitContainerVCD.Panel1.SuspendLayout();
            this._splitContainerVCD.Panel2.SuspendLayout();
            this._splitContainerVCD.SuspendLayout();
            this.SuspendLayout();
            // 
            // _treeViewVCenter
            // 
            this._treeViewVCenter.AntiAliasedText = false;
            this._treeViewVCenter.Cursor = System.Windows.Forms.Cursors.Default;
            this._treeViewVCenter.DisplayMessage = "";
            this._treeViewVCenter.EnableRedrawOptimizations = true;
            this._treeViewVCenter.FireNodeAddedEvent = false;
            this._treeViewVCenter.ImageIndex = 0;
            this._treeViewVCenter.ImageList = this.imageListvCenter;
            this._treeViewVCenter.IsSelectionOnly = false;
            this._treeViewVCenter.LabelEdit = true;
            this._treeViewVCenter.Loading = false;
            this._treeViewVCenter.Location = new System.Drawing.Point(184, 203);
            this._treeViewVCenter.MaxLengthInlineEditing = 80;
            this._treeViewVCenter.Name = "_treeViewVCenter";
            treeNode1.ImageIndex = 2;
            treeNode1.Name = "Node2";
            treeNode1.SelectedImageIndex = 2;
            treeNode1.Text = "Node2";
            treeNode2.ImageIndex = 1;
            treeNode2.Name = "Node1";
            treeNode2.SelectedImageIndex = 1;
            treeNode2.Text = "Node1";
            treeNode3.ImageIndex = 0;
            treeNode3.Name = "Node0";
            treeNode3.SelectedImageIndex = 0;
            treeNode3.Text = "Node0";
            this._treeViewVCenter.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode3 });
            this._treeViewVCenter.PropagateUp = true;
            this._treeViewVCenter.SelectedImageIndex = 0;
            this._treeViewVCenter.ShowLines = false;
            this._treeViewVCenter.ShowRootLines = false;
            this._treeViewVCenter.Size = new System.Drawing.Size(310, 332);
            this._treeViewVCenter.TabIndex = 0;
            this._treeViewVCenter.TopLevelContextMenu = true;
            // 
            // imageListvCenter
            // 
            this.imageListvCenter.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListvCenter.ImageStream")));
            this.imageListvCenter.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListvCenter.Images.SetKeyName(0, "inventory_VirtualCenter.png");
            this.imageListvCenter.Images.SetKeyName(1, "Datacenter.png");
            this.imageListvCenter.Images.SetKeyName(2, "HomeView_hosts_clusters_16x.png");
            this.imageListvCenter.Images.SetKeyName(3, "Folder.png");
            this.imageListvCenter.Images.SetKeyName(4, "FolderOpen.png");
            this.imageListvCenter.Images.SetKeyName(5, "vcd.png");
            this.imageListvCenter.Images.SetKeyName(6, "pvcd.png");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this._radioButtonVCD);
            this.splitContainer1.Panel1.Controls.Add(this._radioButtonVCenter);
            this.splitContainer1.Panel2.Controls.Add(this._splitContainerVCD);
            this.splitContainer1.Panel2.Controls.Add(this._treeViewVCenter);
            this.splitContainer1.Size = new System.Drawing.Size(512, 399);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 1;
            // 
            // _radioButtonVCD
            // 
            this._radioButtonVCD.AutoSize = true;
            this._radioButtonVCD.Location = new System.Drawing.Point(242, 5);
            this._radioButtonVCD.Name = "_radioButtonVCD";
            this._radioButtonVCD.Size = new System.Drawing.Size(70, 17);
            this._radioButtonVCD.TabIndex = 1;
            this._radioButtonVCD.Text = "VCD View";
            this._radioButtonVCD.UseVisualStyleBackColor = true;
            // 
            // _radioButtonVCenter
            // 
            this._radioButtonVCenter.AutoSize = true;
            this._radioButtonVCenter.Checked = true;
            this._radioButtonVCenter.Location = new System.Drawing.Point(149, 6);
            this._radioButtonVCenter.Name = "_radioButtonVCenter";
            this._radioButtonVCenter.Size = new System.Drawing.Size(89, 17);
            this._radioButtonVCenter.TabIndex = 0;
            this._radioButtonVCenter.TabStop = true;
            this._radioButtonVCenter.Text = "vCenter View";
            this._radioButtonVCenter.UseVisualStyleBackColor = true;
            this._radioButtonVCenter.CheckedChanged += new System.EventHandler(this._radioButtonVCenter_CheckedChanged);
            // 
            // _splitContainerVCD
            // 
            this._splitContainerVCD.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._splitContainerVCD.IsSplitterFixed = true;
            this._splitContainerVCD.Location = new System.Drawing.Point(27, 14);
            this._splitContainerVCD.Name = "_splitContainerVCD";
            this._splitContainerVCD.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this._splitContainerVCD.Panel1.Controls.Add(this._treeViewVCD);
            this._splitContainerVCD.Panel2.Controls.Add(this._chkInstall);
            this._splitContainerVCD.Size = new System.Drawing.Size(392, 167);
            this._splitContainerVCD.SplitterDistance = 137;
            this._splitContainerVCD.TabIndex = 2;
            // 
            // _treeViewVCD
            // 
            this._treeViewVCD.AntiAliasedText = false;
            this._treeViewVCD.Cursor = System.Windows.Forms.Cursors.Default;
            this._treeViewVCD.DisplayMessage = "";
            this._treeViewVCD.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeViewVCD.EnableRedrawOptimizations = true;
            this._treeViewVCD.FireNodeAddedEvent = false;
            this._treeViewVCD.ImageIndex = 0;
            this._treeViewVCD.ImageList = this.imageListvCenter;
            this._treeViewVCD.IsSelectionOnly = false;
            this._treeViewVCD.Loading = false;
            this._treeViewVCD.Location = new System.Drawing.Point(0, 0);
            this._treeViewVCD.MaxLengthInlineEditing = 80;
            this._treeViewVCD.Name = "_treeViewVCD";
            treeNode4.ImageIndex = 5;
            treeNode4.Name = "Node0";
            treeNode4.SelectedImageIndex = 5;
            treeNode4.Text = "VMware Cloud Director";
            this._treeViewVCD.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode4 });
            this._treeViewVCD.PropagateUp = true;
            this._treeViewVCD.SelectedImageIndex = 0;
            this._treeViewVCD.ShowLines = false;
            this._treeViewVCD.ShowRootLines = false;
            this._treeViewVCD.Size = new System.Drawing.Size(392, 137);
            this._treeViewVCD.TabIndex = 1;
            this._treeViewVCD.TopLevelContextMenu = true;
            this._treeViewVCD.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._treeViewVCD_AfterSelect);
            // 
            // _chkInstall
            // 
            this._chkInstall.AutoSize = true;
            this._chkInstall.Dock = System.Windows.Forms.DockStyle.Left;
            this._chkInstall.Enabled = false;
            this._chkInstall.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._chkInstall.Location = new System.Drawing.Point(0, 0);
            this._chkInstall.Name = "_chkInstall";
            this._chkInstall.Size = new System.Drawing.Size(198, 26);
            this._chkInstall.TabIndex = 5;
            this._chkInstall.Text = "Install VMware Cloud Director agent";
            this._chkInstall.UseVisualStyleBackColor = true;
            // 
            // TocAddVC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocAddVC";
            this.Size = new System.Drawing.Size(512, 399);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this._splitContainerVCD.Panel1.ResumeLayout(false);
            this._splitContainerVCD.Panel2.ResumeLayout(false);
            this._splitContainerVCD.Panel2.PerformLayout();
            this._splitContainerVCD.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
