/*
 * Holds small helpers for the PXE manager screens. myIpGrid groups a name label with an address
 * editor and a netmask editor, so one row of network settings can be filled, cleared, hidden or
 * shown together. BladeObjects extends pxeBladeObjects with a blade GUID.
 */
using System;
using System.Net;
using System.Windows.Forms;
using vimPXE;
using VpxClientCommon;

namespace vpxeclient
{
    class myIpGrid
    {
        public IPAddressEdit ipAddressEdit;
        public Label lblvmkName;
        public IPAddressEdit netMask;

        public void assign(string name, string ip, string mask)
        {
            lblvmkName.Text = name;
            netMask.AddressString = mask;
            ipAddressEdit.AddressString = ip;
        }
        public void clear()
        {
            lblvmkName.Text = string.Empty;
            // Clearing sets both editors to IPAddress.None rather than to an empty string.
            netMask.ipAddress = IPAddress.None;
            ipAddressEdit.ipAddress = IPAddress.None;
        }
        public void Hide()
        {
            lblvmkName.Hide();
            ipAddressEdit.Hide();
            netMask.Hide();
        }
        public void Show()
        {
            lblvmkName.Show();
            ipAddressEdit.Show();
            netMask.Show();
        }
    }

    public class BladeObjects : pxeBladeObjects
    {
        public Guid bladeGuid;
    }
}
