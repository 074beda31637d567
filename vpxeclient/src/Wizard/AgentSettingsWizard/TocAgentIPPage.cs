/*
 * Provides the wizard page for the hosts' management network: subnet mask, default gateway,
 * preferred and alternate DNS, and DHCP versus static addressing. Each address editor is paired
 * with a checkbox whose CheckedChanged handler enables or disables it, and the property setters
 * tick that box whenever they receive a non-empty string. On the first activation the page loads
 * values from the owning wizard's HostSettings.networkConfig. ValidateData accepts the page only
 * if all four editors validate.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

namespace  vpxeclient.Wizard.AgentSettingsWizard
{

	public class TocAgentIPPage: TocWzPage
	{

        /// <summary>
        /// Set after the first OnActivate, even if loading failed, so values are never reloaded
        /// over user edits.
        /// </summary>
        bool initDone;

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox _chkMASK;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox _chkGW;
		private System.Windows.Forms.CheckBox _chkDNS2;
		private System.Windows.Forms.CheckBox _chkDNS1;
		private IPAddressEdit _ipeDNS2;
		private IPAddressEdit _ipeDNS1;
		private IPAddressEdit _ipeGW;
		private IPAddressEdit _ipeMASK;
		private System.Windows.Forms.CheckBox _chkDHCP;

        #region DHCP
        /// <summary>
        /// Inverted because the checkbox is labelled "Use static IP address": for example, setting
        /// DHCP to true clears the box, and a ticked box reads back as false.
        /// </summary>
        public bool DHCP
        {
            get { return !_chkDHCP.Checked; }
            set { _chkDHCP.Checked = !value; }
        }
        #endregion
        #region DNS1
        public string DNS1
        {
            get { return _ipeDNS1.AddressString; }
            set
            {
                // An empty string leaves the box unchecked, which disables the editor through its
                // handler. A null value is not equal to string.Empty, so null ticks the box.
                _chkDNS1.Checked = value != string.Empty;
                _ipeDNS1.AddressString = value;
            }
        }
        #endregion
        #region DNS2
        public string DNS2
        {
            get { return _ipeDNS2.AddressString; }
            set
            {
                _chkDNS2.Checked = value != string.Empty;
                _ipeDNS2.AddressString = value;
            }
        }
        #endregion
        #region GW
        public string GW
        {
            get { return _ipeGW.AddressString; }
            set
            {
                _chkGW.Checked = value != string.Empty;
                _ipeGW.AddressString = value;
            }
        }
        #endregion
        #region MASK
        public string MASK
        {
            get { return _ipeMASK.AddressString; }
            set
            {
                _chkMASK.Checked = value != string.Empty;
                _ipeMASK.AddressString = value;
            }
        }
        #endregion

        #region constructor
        public TocAgentIPPage():base()                                                                                                        
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the titles and
        /// owner are set.
        /// </summary>
        public TocAgentIPPage(TocWizard myBoss) : this()
        {     
                       
            mTitle = "IP Settings";
            mSubtitle = "Set the IP address";
            mTocEntry = "IP";
            mWizard = myBoss;
 
        }
        #endregion

		public override void OnActivate()
		{
            if (initDone) return;

            // Assignments run in the order gateway, mask, DNS1, DNS2, DHCP. An exception at any
            // step skips the rest, leaving those controls at their designer defaults; for example,
            // a failure reading server0 leaves DNS1, DNS2 and DHCP untouched. The empty catch then
            // lets activation continue.
            try
            {
                GW = ((FormAgentSettingsWizard)mWizard).HostSettings.networkConfig.defaultGateway;
                MASK = ((FormAgentSettingsWizard)mWizard).HostSettings.networkConfig.subnetMask;
                DNS1 = ((FormAgentSettingsWizard)mWizard).HostSettings.networkConfig.server0;
                DNS2 = ((FormAgentSettingsWizard)mWizard).HostSettings.networkConfig.server1;
                DHCP = ((FormAgentSettingsWizard)mWizard).HostSettings.networkConfig.dhcp;
            }
            catch { }

            initDone = true;

        }

        /// <summary>
        /// Perform validation on the controls of the page.  If any problems return
        /// false.  If everything checks out then store the information for finish
        /// to use on exit.  The wizard won't proceed to the next page until this
        /// event returns true.
        /// </summary>
        /// <returns>bool - Everything checks out</returns>
        public override PageValidationResult ValidateData() 
		{
            // The && chain checks gateway, mask, DNS1, then DNS2 and stops at the first editor
            // that fails; any failure produces a single generic warning.
            if (_ipeGW.ipAddressValidate() && _ipeMASK.ipAddressValidate() && _ipeDNS1.ipAddressValidate() && _ipeDNS2.ipAddressValidate()) 
            {
                return PageValidationResult.Valid;
            }

            Dialogs.ShowWarning("IP ERROR", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);

            return PageValidationResult.Invalid;
		}


        #region DNS1
        /// <summary>
        /// The four handlers below keep each editor's Enabled state equal to its checkbox,
        /// including when the property setters change the box in code.
        /// </summary>
        private void _chkDNS1_CheckedChanged(object sender, System.EventArgs e)
		{
            _ipeDNS1.Enabled = _chkDNS1.Checked;
		}
        #endregion
	
       #region DNS2
        private void _chkDNS2_CheckedChanged(object sender, System.EventArgs e)
		{
            _ipeDNS2.Enabled = _chkDNS2.Checked;
		}
		#endregion
		#region GW
		private void _chkGW_CheckedChanged(object sender, System.EventArgs e)
		{
            _ipeGW.Enabled = _chkGW.Checked;
		}
		#endregion
		#region Mask
        private void _chkMASK_CheckedChanged(object sender, System.EventArgs e)
		{
            _ipeMASK.Enabled = _chkMASK.Checked;
		}
		#endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TocAgentIPPage));
            this.label15 = new System.Windows.Forms.Label();
            this._chkMASK = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._chkDHCP = new System.Windows.Forms.CheckBox();
            this._ipeDNS2 = new IPAddressEdit();
            this._ipeDNS1 = new IPAddressEdit();
            this._ipeGW = new IPAddressEdit();
            this._ipeMASK = new IPAddressEdit();
            this._chkGW = new System.Windows.Forms.CheckBox();
            this._chkDNS2 = new System.Windows.Forms.CheckBox();
            this._chkDNS1 = new System.Windows.Forms.CheckBox();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label15.Location = new System.Drawing.Point(9, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(202, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Enter the network setting for the hosts .";
            // 
            // _chkMASK
            // 
            this._chkMASK.AutoSize = true;
            this._chkMASK.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._chkMASK.Location = new System.Drawing.Point(9, 44);
            this._chkMASK.Name = "_chkMASK";
            this._chkMASK.Size = new System.Drawing.Size(67, 17);
            this._chkMASK.TabIndex = 1;
            this._chkMASK.Text = "IP Mask:";
            this._chkMASK.CheckedChanged += new System.EventHandler(this._chkMASK_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._chkDHCP);
            this.groupBox5.Controls.Add(this._ipeDNS2);
            this.groupBox5.Controls.Add(this._ipeDNS1);
            this.groupBox5.Controls.Add(this._ipeGW);
            this.groupBox5.Controls.Add(this._ipeMASK);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this._chkMASK);
            this.groupBox5.Controls.Add(this._chkGW);
            this.groupBox5.Controls.Add(this._chkDNS2);
            this.groupBox5.Controls.Add(this._chkDNS1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(709, 348);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Management Network";
            // 
            // _chkDHCP
            // 
            this._chkDHCP.AutoSize = true;
            this._chkDHCP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._chkDHCP.Location = new System.Drawing.Point(9, 143);
            this._chkDHCP.Name = "_chkDHCP";
            this._chkDHCP.Size = new System.Drawing.Size(127, 17);
            this._chkDHCP.TabIndex = 9;
            this._chkDHCP.Text = "Use static IP address";
            this._chkDHCP.UseVisualStyleBackColor = true;
            // 
            // _ipeDNS2
            // 
            this._ipeDNS2.BackColor = System.Drawing.Color.White;
            this._ipeDNS2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipeDNS2.Enabled = false;
            this._ipeDNS2.ErrorColor = System.Drawing.Color.Red;
            this._ipeDNS2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ipeDNS2.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipeDNS2.ipAddress")));
            this._ipeDNS2.Location = new System.Drawing.Point(137, 113);
            this._ipeDNS2.Name = "_ipeDNS2";
            this._ipeDNS2.Size = new System.Drawing.Size(136, 20);
            this._ipeDNS2.TabIndex = 4;
            // 
            // _ipeDNS1
            // 
            this._ipeDNS1.BackColor = System.Drawing.Color.White;
            this._ipeDNS1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipeDNS1.Enabled = false;
            this._ipeDNS1.ErrorColor = System.Drawing.Color.Red;
            this._ipeDNS1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ipeDNS1.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipeDNS1.ipAddress")));
            this._ipeDNS1.Location = new System.Drawing.Point(137, 88);
            this._ipeDNS1.Name = "_ipeDNS1";
            this._ipeDNS1.Size = new System.Drawing.Size(136, 20);
            this._ipeDNS1.TabIndex = 3;
            // 
            // _ipeGW
            // 
            this._ipeGW.BackColor = System.Drawing.Color.White;
            this._ipeGW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipeGW.Enabled = false;
            this._ipeGW.ErrorColor = System.Drawing.Color.Red;
            this._ipeGW.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ipeGW.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipeGW.ipAddress")));
            this._ipeGW.Location = new System.Drawing.Point(137, 63);
            this._ipeGW.Name = "_ipeGW";
            this._ipeGW.Size = new System.Drawing.Size(136, 20);
            this._ipeGW.TabIndex = 2;
            // 
            // _ipeMASK
            // 
            this._ipeMASK.BackColor = System.Drawing.Color.White;
            this._ipeMASK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ipeMASK.Enabled = false;
            this._ipeMASK.ErrorColor = System.Drawing.Color.Red;
            this._ipeMASK.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ipeMASK.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipeMASK.ipAddress")));
            this._ipeMASK.Location = new System.Drawing.Point(137, 38);
            this._ipeMASK.Mask = true;
            this._ipeMASK.Name = "_ipeMASK";
            this._ipeMASK.Size = new System.Drawing.Size(136, 20);
            this._ipeMASK.TabIndex = 1;
            // 
            // _chkGW
            // 
            this._chkGW.AutoSize = true;
            this._chkGW.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._chkGW.Location = new System.Drawing.Point(9, 69);
            this._chkGW.Name = "_chkGW";
            this._chkGW.Size = new System.Drawing.Size(107, 17);
            this._chkGW.TabIndex = 1;
            this._chkGW.Text = "Default Gateway";
            this._chkGW.CheckedChanged += new System.EventHandler(this._chkGW_CheckedChanged);
            // 
            // _chkDNS2
            // 
            this._chkDNS2.AutoSize = true;
            this._chkDNS2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._chkDNS2.Location = new System.Drawing.Point(9, 119);
            this._chkDNS2.Name = "_chkDNS2";
            this._chkDNS2.Size = new System.Drawing.Size(94, 17);
            this._chkDNS2.TabIndex = 1;
            this._chkDNS2.Text = "Alternate DNS";
            this._chkDNS2.CheckedChanged += new System.EventHandler(this._chkDNS2_CheckedChanged);
            // 
            // _chkDNS1
            // 
            this._chkDNS1.AutoSize = true;
            this._chkDNS1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._chkDNS1.Location = new System.Drawing.Point(9, 94);
            this._chkDNS1.Name = "_chkDNS1";
            this._chkDNS1.Size = new System.Drawing.Size(95, 17);
            this._chkDNS1.TabIndex = 1;
            this._chkDNS1.Text = "Preferred DNS";
            this._chkDNS1.CheckedChanged += new System.EventHandler(this._chkDNS1_CheckedChanged);
            // 
            // TocAgentIPPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox5);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocAgentIPPage";
            this.Size = new System.Drawing.Size(709, 348);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion
    }

}
