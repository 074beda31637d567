/*
 * Application-wide settings held as public read/write properties, so XmlSerializer writes each one
 * under the pxeGlobalSettings root. The static pair turns an instance into XML text and back
 * through pxeSerializer.
 */
using System.Xml.Serialization;

[XmlRootAttribute("pxeGlobalSettings", IsNullable = false)]
public class pxeGlobalSettings
{
    public bool evacuatePoweredOffVms { get; set; }
    public int AgentCheckTimeout { get; set; }
    public int APICheckTimeout { get; set; }
    public int AgentTimeout { get; set; }

    public int DownloadBlockSize { get; set; }

    public int MantenainceModeTimeout { get; set; }

    public int MaxSimultaneousTask { get; set; }

    public bool OnlineFailOnProfileFailure { get; set; }

    public bool removeHostOnFail { get; set; }

    public string ScratchExport { get; set; }

    public bool shutdownHostOnFail { get; set; }

    public bool Statefull { get; set; }

    public bool Stateless { get; set; }

    public pxeHostStateSchedule StateSchedule { get; set; }
    public int UploadTimeout { get; set; }

    public bool useVmomi { get; set; }

    public string startMAC { get; set; }

    public string endMAC { get; set; }

    public string lastMAC { get; set; }

    public int vimTimeout { get; set; }

    public bool hostStateOnStart { get; set; }

    public static pxeGlobalSettings DeserializeObject(string pXmlizedString)
    {
        // The cast throws InvalidCastException if pxeSerializer hands back an object of another
        // type. A null result passes through as null.
        return (pxeGlobalSettings)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeGlobalSettings));
    }

    public static string SerializeObject(pxeGlobalSettings pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeGlobalSettings));
    }

}
