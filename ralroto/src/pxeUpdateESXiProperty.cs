/*
 * Describes one update package: identity (GUID, id, release name, version, vendor), file data
 * (filename, relative path, size, MD5 and sha256 strings, metadata text and the raw metadata
 * bytes) and flags such as maintenanceMode, rebootRequired and groupOnly. Instances are read from
 * and written to XML with root element pxeUpdateESXiProperty through the two static helpers, which
 * pass this type to pxeSerializer's static methods; the class also derives from pxeSerializer.
 */
#region Using directives

using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using log4net;
using pxeutil;
using VimApi;
using System.Xml.Serialization;

#endregion
#region pxeUpdateMetaData_xml

[System.Xml.Serialization.XmlRootAttribute("pxeUpdateESXiProperty", IsNullable = false)]
public class pxeUpdateESXiProperty : pxeSerializer
{
    public string category { get; set; }
    public string description { get; set; }
    public string filename { get; set; }
    public Guid GUID { get; set; }
    public string id { get; set; }
    public string kbUrl { get; set; }
    public bool maintenanceMode { get; set; }
    public string MD5 { get; set; }
    public string Metadata { get; set; }

    /// <summary>
    /// Valued during database load, it's the meta.zip file
    /// </summary>
    public byte[] MetadataBin { get; set; }

    public string Note { get; set; }
    public Guid poolGuid { get; set; }
    public Boolean rebootRequired { get; set; }
    public string relativePath { get; set; }
    public DateTime releaseDate { get; set; }
    public string releaseName { get; set; }
    public pxeUpdateESXiReleaseType releaseType { get; set; }
    public string severity { get; set; }
    public Int32 Size { get; set; }

    public string summary { get; set; }
    public pxeUpdateESXiType updateType { get; set; }
    public string vendor { get; set; }
    public string version{ get; set; }

    public string sha256 { get; set; }
    public Boolean groupOnly { get; set; }

    /// <summary>
    /// Deserializes a Allow pxeUpdateESXiProperty objects
    /// </summary>
    /// <param name="pXmlizedString"></param>
    /// <returns></returns>
    public static pxeUpdateESXiProperty DeserializeObject(string pXmlizedString)
    {
        // The cast requires pxeSerializer to return an instance of the requested type; any other
        // object makes it throw InvalidCastException.
        return (pxeUpdateESXiProperty)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeUpdateESXiProperty));
    }

    public static string SerializeObject(pxeUpdateESXiProperty pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeUpdateESXiProperty));
    }

}

#endregion
