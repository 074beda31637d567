/*
 * Serializable settings types for vCloud Director connections, provider VDCs and host profiles;
 * the last two have static helpers that turn them into or out of XML through pxeSerializer.
 */
using System;
using System.Xml.Serialization;

public class pxeVCDConnectSpec
{
    public string hostName { get; set; }

    /// <summary>
    /// Left out of the XML, so a spec read back from XML has a null password.
    /// </summary>
    [XmlIgnore]
    public string password { get; set; }

    /// <summary>
    /// Placed directly into the API URI after the host name.
    /// </summary>
    public uint port { get; set; }

    public bool SSL { get; set; }

    public string userName { get; set; }
}


[XmlRoot("pxePVDC", IsNullable = false)]
public class pxePVDC
{
    public bool agentInstall;
    public Guid GUID;
    public string name;

    public static pxePVDC DeserializeObject(string pXmlizedString)
    {
        return (pxePVDC)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxePVDC));
    }

    public static string SerializeObject(pxePVDC pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxePVDC));
    }
}



[XmlRoot("pxeHostProfile", IsNullable = false)]
public class pxeHostProfile
{
    public bool authRequired;
    public pxeHostProfileNetworkSettings[] hostProfileNetworkSettings;
    public string name;
    /// <summary>
    /// Unlike pxeVCDConnectSpec.password, this has no XmlIgnore, so it is written into the XML.
    /// </summary>
    public string password;

    public string user;

    public static pxeHostProfile DeserializeObject(string pXmlizedString)
    {
        return (pxeHostProfile)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeHostProfile));
    }

    public static string SerializeObject(pxeHostProfile pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeHostProfile));
    }
}
