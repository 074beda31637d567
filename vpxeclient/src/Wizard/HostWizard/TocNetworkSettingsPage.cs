using System;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using System.Net;
using pxeutil;
namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// Wizard page for the management network settings (gateway, two DNS servers, static or DHCP)
    /// and the root password of one host.
    /// </summary>
    public class TocNetworkSettingsPage : TocWzPage
    {
        /// <summary>
        /// Never assigned by InitializeComponent, so the null check in Dispose skips it and only
        /// the base class is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox _gbManagementNetwork;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private IPAddressEdit textBoxDNS2;
        private IPAddressEdit textBoxDNS1;
        private IPAddressEdit textBoxGW;
        /// <summary>
        /// Checked means a static address. Go through the DHCP property, which negates it, because
        /// reading Checked directly gives the opposite meaning.
        /// </summary>
        private System.Windows.Forms.CheckBox _chkDHCP;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The only source for both the Password property and the password check in ValidateData.
        /// </summary>
        private VMware.CustomControls.PasswordControl textBoxPassword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Panel1 keeps a fixed 195-pixel height for the authorization group. Panel2 takes the
        /// remaining height for the network group.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;

        #region Declarations
        /// <summary>
        /// Set only by the two-argument constructor. OnActivate dereferences Host.networkConfig, so
        /// Host must be set before the page is activated.
        /// </summary>
        ESXHost Host;
        #endregion
        #region Const
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the password group sits on top and the network group fills the space
        /// below it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TocNetworkSettingsPage));
            this.label15 = new System.Windows.Forms.Label();
            this._gbManagementNetwork = new System.Windows.Forms.GroupBox();
            this._chkDHCP = new System.Windows.Forms.CheckBox();
            this.textBoxDNS2 = new IPAddressEdit();
            this.textBoxDNS1 = new IPAddressEdit();
            this.textBoxGW = new IPAddressEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPassword = new VMware.CustomControls.PasswordControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._gbManagementNetwork.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(330, 14);
            this.label15.TabIndex = 8;
            this.label15.Text = "Enter the network information for the hosts  to add to VirtualCenter.";
            // 
            // _gbManagementNetwork
            // 
            this._gbManagementNetwork.Controls.Add(this._chkDHCP);
            this._gbManagementNetwork.Controls.Add(this.textBoxDNS2);
            this._gbManagementNetwork.Controls.Add(this.textBoxDNS1);
            this._gbManagementNetwork.Controls.Add(this.textBoxGW);
            this._gbManagementNetwork.Controls.Add(this.label15);
            this._gbManagementNetwork.Controls.Add(this.label12);
            this._gbManagementNetwork.Controls.Add(this.label13);
            this._gbManagementNetwork.Controls.Add(this.label14);
            this._gbManagementNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbManagementNetwork.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gbManagementNetwork.Location = new System.Drawing.Point(0, 0);
            this._gbManagementNetwork.Name = "_gbManagementNetwork";
            this._gbManagementNetwork.Size = new System.Drawing.Size(709, 485);
            this._gbManagementNetwork.TabIndex = 1;
            this._gbManagementNetwork.TabStop = false;
            this._gbManagementNetwork.Text = "Management Network";
            // 
            // _chkDHCP
            // 
            this._chkDHCP.AutoSize = true;
            this._chkDHCP.Location = new System.Drawing.Point(12, 132);
            this._chkDHCP.Name = "_chkDHCP";
            this._chkDHCP.Size = new System.Drawing.Size(128, 18);
            this._chkDHCP.TabIndex = 9;
            this._chkDHCP.Text = "Use static IP address";
            this._chkDHCP.UseVisualStyleBackColor = true;
            // 
            // textBoxDNS2
            // 
            this.textBoxDNS2.BackColor = System.Drawing.Color.White;
            this.textBoxDNS2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxDNS2.ErrorColor = System.Drawing.Color.Red;
            this.textBoxDNS2.ipAddress = ((System.Net.IPAddress)(resources.GetObject("textBoxDNS2.ipAddress")));
            this.textBoxDNS2.Location = new System.Drawing.Point(168, 90);
            this.textBoxDNS2.Name = "textBoxDNS2";
            this.textBoxDNS2.Size = new System.Drawing.Size(136, 20);
            this.textBoxDNS2.TabIndex = 4;
            // 
            // textBoxDNS1
            // 
            this.textBoxDNS1.BackColor = System.Drawing.Color.White;
            this.textBoxDNS1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxDNS1.ErrorColor = System.Drawing.Color.Red;
            this.textBoxDNS1.ipAddress = ((System.Net.IPAddress)(resources.GetObject("textBoxDNS1.ipAddress")));
            this.textBoxDNS1.Location = new System.Drawing.Point(168, 65);
            this.textBoxDNS1.Name = "textBoxDNS1";
            this.textBoxDNS1.Size = new System.Drawing.Size(136, 20);
            this.textBoxDNS1.TabIndex = 3;
            // 
            // textBoxGW
            // 
            this.textBoxGW.BackColor = System.Drawing.Color.White;
            this.textBoxGW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxGW.ErrorColor = System.Drawing.Color.Red;
            this.textBoxGW.ipAddress = ((System.Net.IPAddress)(resources.GetObject("textBoxGW.ipAddress")));
            this.textBoxGW.Location = new System.Drawing.Point(168, 40);
            this.textBoxGW.Name = "textBoxGW";
            this.textBoxGW.Size = new System.Drawing.Size(136, 20);
            this.textBoxGW.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(9, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 14);
            this.label12.TabIndex = 1;
            this.label12.Text = "Default Gateway";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(9, 96);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 14);
            this.label13.TabIndex = 1;
            this.label13.Text = "Alternate DNS";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(9, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 14);
            this.label14.TabIndex = 1;
            this.label14.Text = "Preferred DNS";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBoxPassword);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(709, 192);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Authorization";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(391, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Enter the administrative account information for the host. VMware PXE Manager";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Location = new System.Drawing.Point(6, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(348, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "will use this information to connect vSphere  account for its operations.";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxPassword.LabelWidth = 159;
            this.textBoxPassword.Location = new System.Drawing.Point(5, 79);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Password = "";
            this.textBoxPassword.Size = new System.Drawing.Size(392, 93);
            this.textBoxPassword.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(165, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "root";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Username:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this._gbManagementNetwork);
            this.splitContainer1.Size = new System.Drawing.Size(709, 684);
            this.splitContainer1.SplitterDistance = 195;
            this.splitContainer1.TabIndex = 7;
            // 
            // TocNetworkSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocNetworkSettingsPage";
            this.Size = new System.Drawing.Size(709, 684);
            this._gbManagementNetwork.ResumeLayout(false);
            this._gbManagementNetwork.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Leaves the title, subtitle, host and wizard unset. Only the two-argument constructor
        /// makes the page usable in a wizard.
        /// </summary>
        public TocNetworkSettingsPage()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the parameterless constructor first, so the controls exist before the texts and
        /// host are stored.
        /// </summary>
        public TocNetworkSettingsPage(TocWizard myBoss, ESXHost lhost)
            : this()
        {
            mTitle = "Network & Password Settings";
            mSubtitle = "Set the network settings and the password";
            mTocEntry = "General";
            Host = lhost;
            mWizard = myBoss;
        }


        #region Properties
        /// <summary>
        /// The checkbox is labelled "Use static IP address", so its checked state is the inverse of
        /// DHCP; the getter and setter both negate to keep that mapping.
        /// </summary>
        public bool DHCP
        {
            get
            {
                // With the box checked (static), DHCP is false. With it unchecked, DHCP is true.
                return !_chkDHCP.Checked;
            }
            set
            {
                _chkDHCP.Checked = !value;
            }
        }
        public String DNS1
        {
            get
            {
                return textBoxDNS1.AddressString;
            }
            set
            {
                textBoxDNS1.AddressString = value;
            }
        }
        public String DNS2
        {
            get
            {
                return textBoxDNS2.AddressString;
            }
            set
            {
                textBoxDNS2.AddressString = value;
            }
        }
        public String GW
        {
            get
            {
                return textBoxGW.AddressString;
            }
            set
            {
                textBoxGW.AddressString = value;
            }
        }

        /// <summary>
        /// Read-only in effect: assignments are discarded, so the password only ever comes from
        /// what the user typed.
        /// </summary>
        public String Password
        {
            get
            {
                // Can be null; ValidateData returns Invalid for null before it measures the
                // length.
                return textBoxPassword.Password;
            }
            set
            {
            }
        }
        #endregion

        public override void OnActivate()
        {
            // For example, an empty gateway triggers a load of both the host's defaultGateway and
            // its dhcp flag. A typed gateway leaves the checkbox as the user set it.
            if (GW == "0.0.0.0")
            {
                // The DHCP flag is loaded only together with the gateway, so it is taken from the
                // host on the first activation and left alone afterwards.
                GW = Host.networkConfig.defaultGateway;
                DHCP = Host.networkConfig.dhcp;
            }

            // Each DNS field is checked and loaded on its own, so one can be reloaded while the
            // other keeps the user's value.
            if (DNS1 == "0.0.0.0")
            {
                DNS1 = Host.networkConfig.server0;
            }
            if (DNS2 == "0.0.0.0")
            {
                DNS2 = Host.networkConfig.server1;
            }

            {
                // This block has no condition, so the network group is made visible on every
                // activation.
                _gbManagementNetwork.Visible = true;
            }
        }

        /// <summary>
        /// Returns Success only when the password passes and the gateway and both DNS fields
        /// validate, checked in that order; the first failure shows one warning and the page
        /// returns Warning.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            // A null password cannot be measured, so it fails without a message.
            if (textBoxPassword.Password==null) return PageValidationResult.Invalid;
                    // The password is accepted if it is longer than 8 characters, or if any one
                    // character-class rule passes: most rules use a minimum of 7, the last four
                    // use 6, and all use a maximum of 40.
                    if(
                        textBoxPassword.Password.Length > 8 ||
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 7, 40, pxeutil.utility.PasswordRules.isAlphaUpper) ||
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 7, 40, pxeutil.utility.PasswordRules.isBackslash) || // \
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 7, 40, pxeutil.utility.PasswordRules.isAlphaLower) ||
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 7, 40, pxeutil.utility.PasswordRules.isDigits) ||
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 7, 40, pxeutil.utility.PasswordRules.isOtherPunct) ||
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 7, 40, pxeutil.utility.PasswordRules.isDQuote)  ||

                        // for 6 class
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 6, 40, pxeutil.utility.PasswordRules.isSquareBracket) ||
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 6, 40, pxeutil.utility.PasswordRules.isSpaceOrTab) ||
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 6, 40, pxeutil.utility.PasswordRules.isStandardPunct) ||
                        pxeutil.utility.ValidatePasswordComplexity(textBoxPassword.Password, 6, 40, pxeutil.utility.PasswordRules.isQuestionmark) 
                    )
                    {
                        //gateway
                        bool ipValid = textBoxGW.ipAddressValidate() && textBoxGW.noZero();
                        // The gateway must parse and must not be zero, unlike the DNS fields,
                        // which are only checked for format.
                        if (ipValid == false)
                        {
                            // After this warning, control falls through to the final return, so
                            // the DNS fields are not checked.
                            Dialogs.ShowWarning("Defaul Gateway is missing or wrong", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                        }

                        else
                        {
                            // primary dns
                            ipValid = textBoxDNS1.ipAddressValidate();
                            // Reached only when the gateway is valid. A bad preferred DNS is
                            // reported here, and the secondary DNS is not checked.
                            if (ipValid == false)
                            {
                                Dialogs.ShowWarning("Preferred DNS is wrong", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                            }

                            else
                            {
                                // sec dns
                                ipValid = textBoxDNS2.ipAddressValidate();
                                // Reached only after the gateway and preferred DNS have both
                                // passed.
                                if (ipValid == false)
                                {
                                    Dialogs.ShowWarning("Secondary DNS is wrong", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    // The only return of Valid. The password, the gateway and both
                                    // DNS fields must all have passed to get here.
                                    return PageValidationResult.Valid;

                                }

                            }
                        }

                    }
                    else
                    {
                        // Shown when the password has 8 or fewer characters and no complexity rule
                        // passes. A 9-character password skips this branch without any rule being
                        // checked.
                        Dialogs.ShowWarning("Weak password: not enough different characters or classes for this length.", "Weak password", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    }

            // Reached by every failure path, including the weak-password branch.
            return PageValidationResult.Invalid;
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            _gbManagementNetwork.Visible = true;
        }
    }
}
