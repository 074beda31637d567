/*
 * Data holders for host setup: a network template with gateway, mask, DHCP flag and two server
 * addresses, a subclass that adds the host's own IP address, and a user name and password pair.
 * Every constructor sets the strings to String.Empty, so values read before any set are never
 * null.
 */
using System;
using pxeutil;
public class pxeHostNetworkConfigTemplate
{
    private string _defaultGateway;
    private bool _dhcp;
    private string _server0;
    private string _server1;
    private string _subnetMask;

    public pxeHostNetworkConfigTemplate()
    {
        _defaultGateway = string.Empty;
        _dhcp = false;
        _server0 = string.Empty;
        _server1 = string.Empty;
        _subnetMask = string.Empty;
    }

    public string defaultGateway
    {
        get { return _defaultGateway; }
        set
        {
            try
            {
                _defaultGateway = value;
            }
            catch
            {
                _defaultGateway = String.Empty;
            }
        }
    }

    public bool dhcp
    {
        get { return _dhcp; }
        set { _dhcp = value; }
    }

    public string server0
    {
        get { return _server0; }
        set { _server0 = value; }
    }

    public string server1
    {
        get { return _server1; }
        set { _server1 = value; }
    }
    

    public string subnetMask
    {
        get { return _subnetMask; }
        set { _subnetMask = value; }
    }
}

/// <summary>
/// One per-host object carries both the template fields and its own address. HostFields fills all
/// of them with its placeholder.
/// </summary>
public class  pxeHostNetworkConfig : pxeHostNetworkConfigTemplate

{	
    
    private string _ipAddress;

    public pxeHostNetworkConfig()
    {
        _ipAddress = String.Empty;
    }

    public string ipAddress
    {
        get { return _ipAddress; }
        set { _ipAddress = value; }
    }
}


/// <summary>
/// This data object type represents user account for a host.
/// </summary>
public class pxeHostConnectSpec
{
    private string _password;
    private string _userName;

    public pxeHostConnectSpec()
    {
        // An empty password is what HostFields.PasswordIsClean tests for, so a new spec counts as
        // having no password.
        _password = String.Empty;
        _userName = String.Empty;
    }

    public string password
    {
        get { return _password; }
        set { _password = value; }
    }

    public string userName
    {
        get { return _userName; }
        set { _userName = value; }
    }

}
