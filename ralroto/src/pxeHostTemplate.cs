/*
 * Host template record that is serialized as XML under the root element pxeHostTemplate. The
 * constructor creates empty networkConfig and ntpConfig objects and sets DomainName to an empty
 * string, so a new template has those members non-null. Note and syslogConfig start as null and
 * the two flags start as false. DeserializeObject and SerializeObject pass the string and this
 * type to pxeSerializer, which does the conversion in both directions.
 */
using System.Xml;
using System.Xml.Serialization;

[System.Xml.Serialization.XmlRootAttribute("pxeHostTemplate", IsNullable = false)]
public class pxeHostTemplate
{

    private string _DomainName;
    private bool _Lockdown;
    private string _Note;
    private bool _SwapEnable;

    public string DomainName
    {
        get
        {
            return _DomainName;
        }
        set
        {
            this._DomainName = value;
        }
    }

    public bool Lockdown
    {
        get
        {
            return _Lockdown;
        }
        set
        {
            this._Lockdown = value;
        }
    }

    public pxeHostNetworkConfigTemplate networkConfig { get; set; }

    public string Note
    {
        get
        {
            return _Note;
        }
        set
        {
            this._Note = value;
        }
    }
    
    public pxeHostNtpConfig ntpConfig { get; set; }

    public bool SwapEnable
    {
        get
        {
            return _SwapEnable;
        }
        set
        {
            this._SwapEnable = value;
        }
    }

    public string syslogConfig { get; set; }

    public pxeHostTemplate()
	{
        this.networkConfig = new pxeHostNetworkConfigTemplate();
        this.ntpConfig = new pxeHostNtpConfig();
        this._DomainName = string.Empty;
	}

    public static pxeHostTemplate DeserializeObject(string pXmlizedString)
    {
        return (pxeHostTemplate)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeHostTemplate));
    }

    public static string SerializeObject(pxeHostTemplate pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeHostTemplate));
    }
}
