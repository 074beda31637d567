/*
 * Metadata for one standard ISO, as read from standardISO.xml by Settings.getStandardESXiISOs.
 */
using System.Xml.Serialization;

public class pxeStandardIso
{

    public string MD5 { get; set; }

    public long build { get; set; }

    public bool customInstall { get; set; }

    public int MajorVersion { get; set; }

    public int MinorVersion { get; set; }

    public string name { get; set; }

    public string note { get; set; }
}
