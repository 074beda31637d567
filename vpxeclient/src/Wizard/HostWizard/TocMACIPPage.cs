/*
 * Edits a host's two MAC addresses and its management network, reading the values from the shared
 * host object and checking them against the other hosts. The constructor and the first OnActivate
 * each fill the controls through LoadHost. The wizards read the results through the properties.
 * ValidateData runs Check, and PageLayout.Result shows the first error message Check returns.
 * ForcedMacFromBlade locks the MAC boxes and changes how Check treats an empty vmnic0.
 */
using System;
using System.Net;
using System.Windows.Forms;
using pxeutil;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// Wizard page for the MAC addresses of the host's two network cards and its management
    /// network. The mode decides what can be edited: everything (Standalone, editable), the MACs
    /// with the network shown read-only (Addhost), the MACs only (MacOnly), or the MACs and the
    /// static address without DHCP and DNS (Clone).
    /// </summary>
    public class TocMACIPPage : TocWzPage
    {
        /// <summary>
        /// Check validates the network fields only in Standalone, editable and Clone; in MacOnly
        /// and Addhost they are skipped.
        /// </summary>
        public enum TocMACIPPageMode { Standalone, Addhost, MacOnly, editable, Clone }

        private System.ComponentModel.IContainer components = null;
        private TextBox _txtMAC0;
        private TextBox _txtMAC1;
        private GroupBox _gbNetwork;
        private CheckBox _chkDHCP;
        private IPAddressEdit _ipeIP;
        private IPAddressEdit _ipeMASK;
        private IPAddressEdit _ipeGW;
        private IPAddressEdit _ipeDNS1;
        private IPAddressEdit _ipeDNS2;
        private ESXHost Host;
        private TocMACIPPageMode Mode;
        private bool initDone;
        private bool forcedMac;

        public TocMACIPPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are loaded from the host here already, because the wizards read them even
        /// when the page is never shown.
        /// </summary>
        public TocMACIPPage(TocWizard myBoss, ESXHost lHost, TocMACIPPageMode lMode)
            : this()
        {
            mTitle = "Network";
            mSubtitle = "MAC addresses and management network of the host";
            mTocEntry = "Network";
            mWizard = myBoss;
            Host = lHost;
            Mode = lMode;
            // In Clone only the DHCP checkbox and the DNS fields are locked, so the DHCP choice
            // loaded from the host cannot change, while the address fields still follow that
            // loaded checkbox state.
            _gbNetwork.Visible = Mode != TocMACIPPageMode.MacOnly;
            _gbNetwork.Enabled = Mode != TocMACIPPageMode.Addhost;
            _chkDHCP.Enabled = _ipeDNS1.Enabled = _ipeDNS2.Enabled = Mode != TocMACIPPageMode.Clone;
            // Setting DHCP here can fire _chkDHCP_CheckedChanged, so the address fields end up
            // enabled exactly when the host uses a static address.
            LoadHost();
        }

        #region Properties
        public MacAddr MAC0
        {
            // Text that fails MacAddr.validate, including an empty box, yields MacAddr.Empty
            // instead of throwing, so the wizards can read this at any time.
            get { return toMac(_txtMAC0.Text); }
            set { _txtMAC0.Text = (value == null) ? string.Empty : value.ToString(); }
        }

        public MacAddr MAC1
        {
            get { return toMac(_txtMAC1.Text); }
            set { _txtMAC1.Text = (value == null) ? string.Empty : value.ToString(); }
        }

        /// <summary>
        /// A selected blade supplies the MACs: they can no longer be typed, and an empty one is
        /// accepted because the blade fills it in.
        /// </summary>
        public bool ForcedMacFromBlade
        {
            get { return forcedMac; }
            set
            {
                forcedMac = value;
                _txtMAC0.ReadOnly = _txtMAC1.ReadOnly = value;
            }
        }

        /// <summary>
        /// The checkbox reads "Use static IP address", so DHCP is its inverse.
        /// </summary>
        public bool DHCP
        {
            get { return !_chkDHCP.Checked; }
            set { _chkDHCP.Checked = !value; }
        }

        public string ipAddress
        {
            get { return _ipeIP.AddressString; }
        }

        public string subnetMask
        {
            get { return _ipeMASK.AddressString; }
        }

        public string defaultGateway
        {
            get { return _ipeGW.AddressString; }
        }

        /// <summary>
        /// An empty DNS field reads as 0.0.0.0, which the wizards store as no server.
        /// </summary>
        public string DNS1
        {
            get { return blank(_ipeDNS1) ? "0.0.0.0" : _ipeDNS1.AddressString; }
        }

        public string DNS2
        {
            get { return blank(_ipeDNS2) ? "0.0.0.0" : _ipeDNS2.AddressString; }
        }
        #endregion

        /// <summary>
        /// The first showing reloads the host, which a wizard may have refreshed since the page
        /// was built; MACs forced by a blade are kept.
        /// </summary>
        public override void OnActivate()
        {
            if (initDone)
            {
                return;
            }
            LoadHost();
            initDone = true;
        }

        public override PageValidationResult ValidateData()
        {
            string error = Check();
            return PageLayout.Result(error);
        }

        /// <summary>
        /// Returns the first fault found, or null. The network is checked only where the page lets
        /// it be edited, and the static address only without DHCP.
        /// </summary>
        private string Check()
        {
            string mac0 = _txtMAC0.Text.Trim();
            string mac1 = _txtMAC1.Text.Trim();
            // An empty vmnic0 passes only while a blade forces the MACs; any typed text, and any
            // value without a blade, must pass MacAddr.validate. vmnic1 may always stay empty.
            if (!(forcedMac && mac0 == string.Empty) && !MacAddr.validate(mac0))
            {
                return "MAC address of vmnic0 is missing or wrong";
            }
            if (mac1 != string.Empty && !MacAddr.validate(mac1))
            {
                return "MAC address of vmnic1 is wrong";
            }
            // The parsed values are compared only when vmnic1 is valid, so an unset second card is
            // not reported as a duplicate of the first.
            if (MAC1.IsValid() && MAC0 == MAC1)
            {
                return "vmnic0 and vmnic1 have the same MAC address";
            }
            bool network = Mode != TocMACIPPageMode.MacOnly && Mode != TocMACIPPageMode.Addhost;
            if (network && !DHCP)
            {
                // Each static field must parse and pass noZero; only then is the gateway tested
                // against the address and mask in sameSubnet.
                if (!(_ipeIP.ipAddressValidate() && _ipeIP.noZero()))
                {
                    return "IP address is missing or wrong";
                }
                if (!(_ipeMASK.ipAddressValidate() && _ipeMASK.noZero()))
                {
                    return "Subnet mask is missing or wrong";
                }
                if (!(_ipeGW.ipAddressValidate() && _ipeGW.noZero()))
                {
                    return "Default Gateway is missing or wrong";
                }
                if (!sameSubnet(_ipeIP.ipAddress, _ipeGW.ipAddress, _ipeMASK.ipAddress))
                {
                    return "Default Gateway is not in the subnet of the IP address";
                }
            }
            // DNS is skipped in Clone, where its fields are locked; an empty field is allowed here
            // and reads back as 0.0.0.0.
            if (network && Mode != TocMACIPPageMode.Clone)
            {
                if (!blank(_ipeDNS1) && !_ipeDNS1.ipAddressValidate())
                {
                    return "Preferred DNS is wrong";
                }
                if (!blank(_ipeDNS2) && !_ipeDNS2.ipAddressValidate())
                {
                    return "Secondary DNS is wrong";
                }
            }
            // Two hosts with one MAC would boot each other's configuration, and two with one
            // static address would clash on the network.
            if (Globals.Hosts != null && Host != null)
            {
                for (int i = 0; i < Globals.Hosts.Count; i++)
                {
                    ESXHost other = Globals.Hosts[i];
                    // The edited host is itself in Globals.Hosts, so it is skipped by GUID;
                    // otherwise it would clash with its own MACs.
                    if (other == null || other.GUID == Host.GUID)
                    {
                        continue;
                    }
                    foreach (MacAddr mac in new MacAddr[] { MAC0, MAC1 })
                    {
                        // Only MACs that pass IsValid are compared, each against both cards of the
                        // other host.
                        if (mac.IsValid() && (other.MACvmnic0 == mac || other.MACvmnic1 == mac))
                        {
                            return string.Format("MAC address {0} is already used by host {1}", mac, other.hostName);
                        }
                    }
                    // An address clash counts only when both hosts use a static address; the
                    // addresses are compared as text.
                    if (network && !DHCP && other.networkConfig != null && !other.networkConfig.dhcp && other.networkConfig.ipAddress == ipAddress)
                    {
                        return string.Format("IP address {0} is already used by host {1}", ipAddress, other.hostName);
                    }
                }
            }
            return null;
        }

        private void LoadHost()
        {
            if (Host == null)
            {
                return;
            }
            // MACs forced by a blade must survive a reload, so they are not overwritten from the
            // host.
            if (!forcedMac)
            {
                MAC0 = Host.MACvmnic0;
                MAC1 = Host.MACvmnic1;
            }
            if (Host.networkConfig != null)
            {
                DHCP = Host.networkConfig.dhcp;
                _ipeIP.AddressString = Host.networkConfig.ipAddress;
                _ipeMASK.AddressString = Host.networkConfig.subnetMask;
                _ipeGW.AddressString = Host.networkConfig.defaultGateway;
                _ipeDNS1.AddressString = Host.networkConfig.server0;
                _ipeDNS2.AddressString = Host.networkConfig.server1;
            }
        }

        private static MacAddr toMac(string text)
        {
            return MacAddr.validate(text) ? new MacAddr(text) : MacAddr.Empty;
        }

        private static bool blank(IPAddressEdit edit)
        {
            // A field counts as blank when nothing but dots and spaces remain, so the separators
            // of an empty edit do not make it look filled.
            return edit.AddressString.Replace(".", string.Empty).Trim() == string.Empty;
        }

        private static bool sameSubnet(IPAddress a, IPAddress b, IPAddress mask)
        {
            byte[] x = a.GetAddressBytes(), y = b.GetAddressBytes(), m = mask.GetAddressBytes();
            for (int i = 0; i < 4; i++)
            {
                if ((x[i] & m[i]) != (y[i] & m[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private void _chkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means a static address, so only then are the address, mask and gateway
            // fields enabled; the DNS fields are left alone.
            _ipeIP.Enabled = _ipeMASK.Enabled = _ipeGW.Enabled = _chkDHCP.Checked;
        }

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
            this.SuspendLayout();
            PageLayout.Page(this, "TocMACIPPage");
            GroupBox gbMAC = PageLayout.Group(this, "Network Cards", 8, 84);
            PageLayout.Label(gbMAC, "vmnic0 MAC address:", 12, 22);
            this._txtMAC0 = PageLayout.Add(gbMAC, new TextBox(), 168, 22, 140);
            PageLayout.Label(gbMAC, "vmnic1 MAC address:", 12, 50);
            this._txtMAC1 = PageLayout.Add(gbMAC, new TextBox(), 168, 50, 140);
            this._gbNetwork = PageLayout.Group(this, "Management Network", 100, 236);
            this._chkDHCP = PageLayout.Add(this._gbNetwork, new CheckBox { AutoSize = true }, 12, 22, 0, "Use static IP address");
            this._chkDHCP.CheckedChanged += new EventHandler(this._chkDHCP_CheckedChanged);
            PageLayout.Label(this._gbNetwork, "IP Address:", 12, 52);
            this._ipeIP = PageLayout.Add(this._gbNetwork, new IPAddressEdit(), 168, 52);
            PageLayout.Label(this._gbNetwork, "Subnet Mask:", 12, 82);
            this._ipeMASK = PageLayout.Add(this._gbNetwork, new IPAddressEdit { Mask = true }, 168, 82);
            PageLayout.Label(this._gbNetwork, "Default Gateway:", 12, 112);
            this._ipeGW = PageLayout.Add(this._gbNetwork, new IPAddressEdit(), 168, 112);
            PageLayout.Label(this._gbNetwork, "Preferred DNS:", 12, 150);
            this._ipeDNS1 = PageLayout.Add(this._gbNetwork, new IPAddressEdit(), 168, 150);
            PageLayout.Label(this._gbNetwork, "Alternate DNS:", 12, 180);
            this._ipeDNS2 = PageLayout.Add(this._gbNetwork, new IPAddressEdit(), 168, 180);
            this._ipeIP.Enabled = this._ipeMASK.Enabled = this._ipeGW.Enabled = false;
            this.ResumeLayout(false);
        }
    }
}
