namespace vpxeclient
{
    partial class MultiIp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox _groupBoxHost_;
        private System.Windows.Forms.Label _lblMacEth1_;
        private System.Windows.Forms.Label _macEth1_;
        private System.Windows.Forms.Label _macEth0_;
        private System.Windows.Forms.Label _lblMacEth0_;
        private System.Windows.Forms.TextBox _txtHostName_;
        private System.Windows.Forms.Label _lblIpAddressEditHost_;
        private System.Windows.Forms.Label _lblIpAddressEditMask_;
        private System.Windows.Forms.Label _lblTxtHostName_;
        private IPAddressEdit _ipAddressEditHost_;
        private IPAddressEdit _ipAddressEditMask_;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiIp));
            this._groupBoxHost_ = new System.Windows.Forms.GroupBox();
            this._lblMacEth1_ = new System.Windows.Forms.Label();
            this._macEth1_ = new System.Windows.Forms.Label();
            this._macEth0_ = new System.Windows.Forms.Label();
            this._lblMacEth0_ = new System.Windows.Forms.Label();
            this._txtHostName_ = new System.Windows.Forms.TextBox();
            this._lblIpAddressEditHost_ = new System.Windows.Forms.Label();
            this._lblIpAddressEditMask_ = new System.Windows.Forms.Label();
            this._lblTxtHostName_ = new System.Windows.Forms.Label();
            this._ipAddressEditHost_ = new vpxeclient.IPAddressEdit();
            this._ipAddressEditMask_ = new vpxeclient.IPAddressEdit();
            this._groupBoxHost_.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBoxHost_
            // 
            this._groupBoxHost_.Controls.Add(this._lblMacEth1_);
            this._groupBoxHost_.Controls.Add(this._macEth1_);
            this._groupBoxHost_.Controls.Add(this._macEth0_);
            this._groupBoxHost_.Controls.Add(this._lblMacEth0_);
            this._groupBoxHost_.Controls.Add(this._txtHostName_);
            this._groupBoxHost_.Controls.Add(this._lblIpAddressEditHost_);
            this._groupBoxHost_.Controls.Add(this._lblIpAddressEditMask_);
            this._groupBoxHost_.Controls.Add(this._lblTxtHostName_);
            this._groupBoxHost_.Controls.Add(this._ipAddressEditHost_);
            this._groupBoxHost_.Controls.Add(this._ipAddressEditMask_);
            this._groupBoxHost_.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBoxHost_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupBoxHost_.Location = new System.Drawing.Point(0, 0);
            this._groupBoxHost_.Name = "_groupBoxHost_";
            this._groupBoxHost_.Size = new System.Drawing.Size(537, 115);
            this._groupBoxHost_.TabIndex = 0;
            this._groupBoxHost_.TabStop = false;
            this._groupBoxHost_.Text = "Host1";
            // 
            // _lblMacEth1_
            // 
            this._lblMacEth1_.AutoSize = true;
            this._lblMacEth1_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblMacEth1_.Location = new System.Drawing.Point(295, 85);
            this._lblMacEth1_.Name = "_lblMacEth1_";
            this._lblMacEth1_.Size = new System.Drawing.Size(93, 13);
            this._lblMacEth1_.TabIndex = 10;
            this._lblMacEth1_.Text = "Eth1 Mac Address";
            // 
            // _macEth1_
            // 
            this._macEth1_.AutoSize = true;
            this._macEth1_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._macEth1_.Location = new System.Drawing.Point(401, 85);
            this._macEth1_.Name = "_macEth1_";
            this._macEth1_.Size = new System.Drawing.Size(99, 13);
            this._macEth1_.TabIndex = 9;
            this._macEth1_.Text = "00:00:00:00:00:00";
            // 
            // _macEth0_
            // 
            this._macEth0_.AutoSize = true;
            this._macEth0_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._macEth0_.Location = new System.Drawing.Point(401, 53);
            this._macEth0_.Name = "_macEth0_";
            this._macEth0_.Size = new System.Drawing.Size(99, 13);
            this._macEth0_.TabIndex = 8;
            this._macEth0_.Text = "00:00:00:00:00:00";
            // 
            // _lblMacEth0_
            // 
            this._lblMacEth0_.AutoSize = true;
            this._lblMacEth0_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblMacEth0_.Location = new System.Drawing.Point(295, 53);
            this._lblMacEth0_.Name = "_lblMacEth0_";
            this._lblMacEth0_.Size = new System.Drawing.Size(93, 13);
            this._lblMacEth0_.TabIndex = 7;
            this._lblMacEth0_.Text = "Eth0 Mac Address";
            // 
            // _txtHostName_
            // 
            this._txtHostName_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._txtHostName_.Location = new System.Drawing.Point(107, 20);
            this._txtHostName_.Name = "_txtHostName_";
            this._txtHostName_.Size = new System.Drawing.Size(388, 21);
            this._txtHostName_.TabIndex = 1;
            // 
            // _lblIpAddressEditHost_
            // 
            this._lblIpAddressEditHost_.AutoSize = true;
            this._lblIpAddressEditHost_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblIpAddressEditHost_.Location = new System.Drawing.Point(15, 53);
            this._lblIpAddressEditHost_.Name = "_lblIpAddressEditHost_";
            this._lblIpAddressEditHost_.Size = new System.Drawing.Size(59, 13);
            this._lblIpAddressEditHost_.TabIndex = 4;
            this._lblIpAddressEditHost_.Text = "IP Address";
            // 
            // _lblIpAddressEditMask_
            // 
            this._lblIpAddressEditMask_.AutoSize = true;
            this._lblIpAddressEditMask_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblIpAddressEditMask_.Location = new System.Drawing.Point(15, 85);
            this._lblIpAddressEditMask_.Name = "_lblIpAddressEditMask_";
            this._lblIpAddressEditMask_.Size = new System.Drawing.Size(77, 13);
            this._lblIpAddressEditMask_.TabIndex = 3;
            this._lblIpAddressEditMask_.Text = "Network Mask ";
            // 
            // _lblTxtHostName_
            // 
            this._lblTxtHostName_.AutoSize = true;
            this._lblTxtHostName_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblTxtHostName_.Location = new System.Drawing.Point(15, 20);
            this._lblTxtHostName_.Name = "_lblTxtHostName_";
            this._lblTxtHostName_.Size = new System.Drawing.Size(56, 13);
            this._lblTxtHostName_.TabIndex = 2;
            this._lblTxtHostName_.Text = "HostName";
            // 
            // _ipAddressEditHost_
            // 
            this._ipAddressEditHost_.BackColor = System.Drawing.Color.White;
            this._ipAddressEditHost_.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipAddressEditHost_.ErrorColor = System.Drawing.Color.Red;
            this._ipAddressEditHost_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ipAddressEditHost_.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEditHost_.ipAddress")));
            this._ipAddressEditHost_.Location = new System.Drawing.Point(107, 48);
            this._ipAddressEditHost_.Name = "_ipAddressEditHost_";
            this._ipAddressEditHost_.Size = new System.Drawing.Size(139, 24);
            this._ipAddressEditHost_.TabIndex = 2;
            // 
            // _ipAddressEditMask_
            // 
            this._ipAddressEditMask_.BackColor = System.Drawing.Color.White;
            this._ipAddressEditMask_.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipAddressEditMask_.ErrorColor = System.Drawing.Color.Red;
            this._ipAddressEditMask_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ipAddressEditMask_.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddressEditMask_.ipAddress")));
            this._ipAddressEditMask_.Location = new System.Drawing.Point(107, 79);
            this._ipAddressEditMask_.Mask = true;
            this._ipAddressEditMask_.Name = "_ipAddressEditMask_";
            this._ipAddressEditMask_.Size = new System.Drawing.Size(139, 26);
            this._ipAddressEditMask_.TabIndex = 3;
            // 
            // MultiIp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._groupBoxHost_);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MultiIp";
            this.Size = new System.Drawing.Size(537, 115);
            this._groupBoxHost_.ResumeLayout(false);
            this._groupBoxHost_.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
