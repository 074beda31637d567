/*
 * Wraps a list of API client records for XML, turning a string into the list and back through the
 * shared pxeSerializer helpers.
 */
using System.Web;
using System.Web.Security;
using System.Xml.Serialization;
using System.Collections.Generic;


/// <summary>
/// The root element is named pxeApiClient.
/// </summary>
[XmlRoot("pxeApiClient", IsNullable = false)]
public class pxeApiClients
{
    public List<pxeApiClient> clients;

    public static pxeApiClients DeserializeObject(string pXmlizedString)
    {
        return (pxeApiClients)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeApiClients)); ;
    }

    public static string SerializeObject(pxeApiClients pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeApiClients));
    }
}
