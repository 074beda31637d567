using System.Xml.Serialization;
using pxeutil;
/// <summary>
/// The XML root is "ISO", not the class name, so existing documents depend on this attribute.
/// </summary>
[System.Xml.Serialization.XmlRootAttribute("ISO", IsNullable = false)]
public class pxeStandardIsos
{
    /// <summary>
    /// A public field is serialized the same as a property; a null array is left out of the output.
    /// </summary>
    public pxeStandardIso[] standardIso;

    /// <summary>
    /// Deserializes a xml string in a pxeStandardIsos objects
    /// </summary>
    /// <param name="pXmlizedString">The string to deserialize</param>
    /// <returns></returns>
    public static pxeStandardIsos DeserializeObject(string pXmlizedString)
    {
        return (pxeStandardIsos)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeStandardIsos));
    }


    public static string SerializeObject(pxeStandardIsos pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeStandardIsos));
    }
}
