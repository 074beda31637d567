/*
 * Holds two integers (hours, minutes), a proxy string, a user name and three on/off flags, and
 * converts the whole object to and from XML text whose root element is pxeAgentDownloaderSettings;
 * both conversions pass this type to pxeSerializer.
 */
using System.Xml.Serialization;
using pxeutil;
[System.Xml.Serialization.XmlRootAttribute("pxeAgentDownloaderSettings", IsNullable = false)]
public class pxeAgentDownloaderSettings
{
    public int hours { get; set; }
    public int minutes {get; set;}
    public string proxy { get; set; }
    public string userName { get; set; }
    public bool cisco { get; set; }
    public bool vmware { get; set; }
    public bool emc{ get; set; }

    /// <summary>
    /// Deserializes a xml string in a pxeAgentDownloaderSettings objects
    /// </summary>
    /// <param name="pXmlizedString">The string to deserialize</param>
    /// <returns></returns>
    public static pxeAgentDownloaderSettings DeserializeObject(string pXmlizedString)
    {
        return (pxeAgentDownloaderSettings)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeAgentDownloaderSettings));
    }

    /// <summary>
    /// Produces the XML text that DeserializeObject reads back, both going through pxeSerializer
    /// with the same type.
    /// </summary>
    public static string SerializeObject(pxeAgentDownloaderSettings pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeAgentDownloaderSettings));
    }
}
