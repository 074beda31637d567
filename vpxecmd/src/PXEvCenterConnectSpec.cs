/*
 * Holds the host, credentials and port for a directory or vCenter connection; the strings start
 * empty and the port defaults to 389, the standard LDAP port.
 */
using System;

public class PXEvCenterConnectSpec
{
    public PXEvCenterConnectSpec()
    {
        this.password = String.Empty;
        this.userName = String.Empty;
        this.hostName = String.Empty;
        this.port = 389;
    }

    public string hostName { get; set; }

    public string password { get; set; }

    public string userName { get; set; }

    public int port { get; set; }
}
