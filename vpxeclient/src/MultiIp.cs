/*
 * Exposes one host's name, IP address and network mask for editing under a titled group box, and
 * displays two MAC addresses. Each property reads or writes a child control built by
 * InitializeComponent, so the constructor must run before any property is used.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace vpxeclient
{
    public partial class MultiIp : UserControl
    {
        public MultiIp()
        {
            InitializeComponent();
        }

        #region properties
        public String hostname
        {
            get { return _txtHostName_.Text; }
            set { _txtHostName_.Text = value; }
        }

        public IPAddress ip
        {
            get { return _ipAddressEditHost_.ipAddress; }
            // The address is passed to the editor as text from ToString, so a null value throws
            // here.
            set { _ipAddressEditHost_.AddressString = value.ToString(); }
        }

        public String macEth0
        {
            // Write-only: the MAC text is only displayed and cannot be read back.
            set { _macEth0_.Text = value; }
        }

        public String macEth1
        {
            set { _macEth1_.Text = value; }
        }

        public IPAddress mask
        {
            get { return _ipAddressEditMask_.ipAddress; }
            set { _ipAddressEditMask_.AddressString = value.ToString(); }
        }

        public String title
        {
            get
            {
                return _groupBoxHost_.Text;
            }
            set
            {
                // Replaces the group box caption, which defaults to "Host1".
                _groupBoxHost_.Text = value;
            }
        }
        #endregion //properties

    }
}
