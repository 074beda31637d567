/*
 * Defines the data objects the PXE service passes around: agent, vCenter, folder and blade
 * records, plus a task record that carries a call's status, result and error. pxeAgentSettings and
 * pxevCenterFolder turn themselves into XML and back through pxeSerializer, which runs
 * XmlSerializer over a UTF-8 byte buffer held in memory. pxeTask starts as running. abort and the
 * two taskInError overloads switch it to aborted or failed, fill in an error code and message, and
 * log through Globals.log.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using VimApi;
using System.DirectoryServices;
using Nini.Config;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using log4net;
using System.Data;
using System.Data.SQLite;
using ralroto;


#region misc classes
/// <summary>
/// Plain field holder for an IP address, a name and a net mask; no checks are made on the strings.
/// </summary>
public class pxeHostProfileNetworkSettings
{
    public string ipAddress;
    public string name;
    public string netMask;
}
#endregion

#region serializer

/// <summary>
/// XmlRoot fixes the root element name, so XML read by DeserializeObject must use pxeAgentSettings
/// as its root element or XmlSerializer rejects it.
/// </summary>
[XmlRoot(ElementName = "pxeAgentSettings", IsNullable = false)]
public class pxeAgentSettings : pxeSerializer
{
    #region properties

    public int DDHostPort { get; set; }
    public bool GPXEvsPXE { get; set; }
    public int HTTPPort { get; set; }
    public UInt32 LeaseTime { get; set; }
    public string Note { get; set; }
    public int PBHostPort { get; set; }
    public bool PXEDisabledOnBootNoneHost { get; set; }
    #endregion

    #region misc methods

    /// <summary>
    /// The cast holds because pxeSerializer builds its XmlSerializer for exactly this type; bad or
    /// mismatched XML throws before the cast is reached.
    /// </summary>
    public static pxeAgentSettings DeserializeObject(string pXmlizedString)
    {
        return (pxeAgentSettings)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeAgentSettings));
    }

    /// <summary>
    /// Passing the type explicitly makes pxeSerializer build a serializer for this class rather
    /// than for the object's runtime type.
    /// </summary>
    public static string SerializeObject(pxeAgentSettings pObject)
    {
        return (string)pxeSerializer.SerializeObject(pObject, typeof(pxeAgentSettings));
    }

    #endregion

}

/// <summary>
/// Root element is named pxevCenterFolder; the public fields below are written as child elements,
/// which is XmlSerializer's default for public fields.
/// </summary>
[XmlRoot(ElementName = "pxevCenterFolder", IsNullable = false)]
public class pxevCenterFolder
{
    #region properties
    public string datacenterName;
    public string Name;
    public string path;
    public pxevCenterFolderType Type;
    public Guid vCenterGuid;
    #endregion

    #region misc methods
    public static pxevCenterFolder DeserializeObject(string pXmlizedString)
    {
        return (pxevCenterFolder)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxevCenterFolder));
    }
    public static string SerializeObject(pxevCenterFolder pObject)
    {
        return (string)pxeSerializer.SerializeObject(pObject, typeof(pxevCenterFolder));
    }
    #endregion
}

/// <summary>
/// Connection record for one vCenter instance; the properties only wrap the private fields, with no
/// checks or side effects.
/// </summary>
public class pxevCenter
{
    public pxevCenterConnectSpec connectSpec;

    private HostSystemConnectionState mConnectionState;
    private Guid mGuid;
    private string mInstanceName;
    private bool _Enabled;
    private string _Note;


    public HostSystemConnectionState ConnectionState
    {
        get
        {
            return this.mConnectionState;
        }
        set
        {
            this.mConnectionState = value;
        }
    }
    public bool Enabled
    {
        get
        {
            return this._Enabled;
        }
        set
        {
            this._Enabled = value;
        }
    }
    public Guid GUID
    {
        get
        {
            return this.mGuid;
        }
        set
        {
            this.mGuid = value;
        }
    }
    public string InstanceName
    {
        get
        {
            return this.mInstanceName;
        }
        set
        {
            this.mInstanceName = value;
        }
    }
    public string Note
    {
        get
        {
            return this._Note;
        }
        set
        {
            this._Note = value;
        }
    }
    
}

/// <summary>
/// Holds an agent's identity, settings, network config and the LastBeat and logonTime timestamps;
/// every member is an auto-property with no logic.
/// </summary>
public class pxeAgent
{
    #region properties
    public bool DownloaderAgent {get;set;}
    public pxeAgentDownloaderSettings DownloaderSettings {get;set;}
    public bool Enabled {get;set;}
    public Guid GUID {get;set;}
    public string hostname {get;set;}
    public pxeHostTemplate hostTemplate {get;set;}
    public DateTime LastBeat {get;set;}
    public DateTime logonTime {get;set;}
    public pxeHostNetworkConfig networkConfig {get;set;}
    public bool Operative {get;set;}
    public PlatformID OS {get;set;}
    public string scratchExport {get;set;}
    public pxeAgentStatus Status {get;set;}
    public int build { get; set; }

    #endregion

}

public class pxeSerializer
{
    #region misc methods

    /// <summary>
    /// Encodes the XML string to UTF-8 bytes and lets XmlSerializer read them from a MemoryStream;
    /// malformed XML or a root that does not match ltype makes Deserialize throw
    /// InvalidOperationException.
    /// </summary>
    public static object DeserializeObject(string pXmlizedString, Type ltype)
    {
        XmlSerializer xs = new XmlSerializer(ltype);
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        return xs.Deserialize(memoryStream);
    }

    /// <summary>
    /// Writes the object through an XmlTextWriter into a MemoryStream using UTF-8, then decodes the
    /// written bytes back into a string.
    /// </summary>
    public static string SerializeObject(object pObject, Type ltype)
    {
        try
        {
            String XmlizedString = null;
            MemoryStream memoryStream = new MemoryStream();
            XmlSerializer xs = new XmlSerializer(ltype);
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
            xs.Serialize(xmlTextWriter, pObject);
            // BaseStream is the same MemoryStream handed to the writer, and ToArray copies all
            // bytes written so far whatever the stream position.
            memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
            XmlizedString = UTF8ByteArrayToString(memoryStream.ToArray());
            return XmlizedString;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    private static byte[] StringToUTF8ByteArray(String pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;
    }

    private static String UTF8ByteArrayToString(Byte[] characters)
    {

        UTF8Encoding encoding = new UTF8Encoding();
        String constructedString = encoding.GetString(characters);
        return (constructedString);
    }

    #endregion
}

#endregion

#region SQL Blade objects

#region UCS

/// <summary>
/// One blade record located by chassisId and slotId, with its two MAC strings, UUID, dn and service
/// profile dn, and a HostGuid.
/// </summary>
public class pxeBladeObjects
{
    public uint chassisId;
    public string dn;
    public pxeUCSelement element;
    public Guid HostGuid;
    public string MAC0;
    public string MAC1;
    public string serviceProfileDn;
    public uint slotId;
    public string UUID;
    public string vendor;

}

#endregion
#endregion

namespace ralroto
{
    #region misc classes
    /// <summary>
    /// Error code and message attached to a pxeTask; pxeTask itself sets 999 on abort and 998 for
    /// exceptions, and other codes come from callers of taskInError(int, string).
    /// </summary>
    public class pxeError
    {
        public int id;
        public string message;
    }
    #endregion

    #region Task 

    public class pxeTask
    {
        public Guid client;
        public pxeError error;
        public int id;
        /// <summary>
        /// Result of the operation, typed as object; callers cast it to what the worker stored,
        /// such as bool, byte[] or an array of tools.
        /// </summary>
        public object ret;
        public pxeTaskStatus status;

        /// <summary>
        /// New tasks start as running with no error; workers change status to success only while it
        /// is still running, so a failure or abort already set is kept.
        /// </summary>
        public pxeTask()
        {
            status = pxeTaskStatus.running;
            this.error = null;
        }
        /// <summary>
        /// Chains to the parameterless constructor so the running status is set first, then records
        /// the owning client Guid.
        /// </summary>
        public pxeTask(Guid lclient):this()
        {
            this.client = lclient;
        }

        #region methods

        /// <summary>
        /// Marks the task aborted, clears any result and logs error 999 with the task id; it
        /// returns true every time.
        /// </summary>
        public bool abort()
        {
            this.status = pxeTaskStatus.aborted;
            this.error = new pxeError();
            this.error.id = 999;
            this.error.message = "user aborted";
            ret = null;
            Globals.log.ErrorFormat("{0} task id:{1}", error.message, this.id);
            return true;
        }
        /// <summary>
        /// Records a caller-supplied error id and message and logs the message; ret is left as it
        /// was, unlike the exception overload.
        /// </summary>
        public void taskInError(int id, string message)
        {
            this.error = new pxeError();
            this.error.id = id;
            this.error.message = message;
            status = pxeTaskStatus.failed;
            Globals.log.Error(message);
        }
        /// <summary>
        /// Uses the fixed code 998 with the exception's message, clears ret and hands the whole
        /// exception to Globals.LogException.
        /// </summary>
        public void taskInError(Exception ex)
        {
            this.error = new pxeError();
            this.error.id = 998;
            this.error.message = ex.Message;
            status = pxeTaskStatus.failed;
            ret = null;
            Globals.LogException(ex);
        }
 
        #endregion
    }

    #endregion
}
