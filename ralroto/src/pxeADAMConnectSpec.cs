/*
 * Connection values for an ADAM/LDAP server; starts with empty strings and port 389, and
 * Settings.LoadSettings fills it from config.
 */
using System.Xml.Serialization;

public class pxeADAMConnectSpec 
{
	public pxeADAMConnectSpec()
	{
        this.password = string.Empty;
        this.userName = string.Empty;
        this.hostName = string.Empty;
        this.port = 389;
		
	}

    

    public string hostName { get; set; }

    public string password { get; set; }
    
    public int port { get; set; }

    public string userName { get; set; }

    
}
