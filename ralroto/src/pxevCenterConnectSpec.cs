using System;
using System.Xml.Serialization;

/// <summary>
/// Where and as whom a vCenter is reached; the URI travels as text.
/// </summary>
public class pxevCenterConnectSpec
{
    [XmlIgnore]
    public Uri Uri { get; set; }

    [XmlElement("URI")]
    public string UriText
    {
        get { return Uri == null ? null : Uri.ToString(); }
        set { Uri = string.IsNullOrEmpty(value) ? null : new Uri(value); }
    }

    public string userName { get; set; }

    public string password { get; set; }
}
