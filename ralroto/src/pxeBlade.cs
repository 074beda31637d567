/*
 * Holds a blade's identity (distinguished names, UUID, vendor, GUID) as an XML record. The static
 * pair passes this type to pxeSerializer, so text from SerializeObject is what DeserializeObject
 * expects.
 */
using System;

using System.Xml.Serialization;

[XmlRootAttribute("pxeBlade", IsNullable = false)]
public class pxeBlade
{
    public pxeBlade()
    {
        // Empty strings and Guid.Empty keep every field non-null on a fresh blade, so
        // XmlSerializer still writes each element.
        GUID = Guid.Empty;
        serviceProfileDn = string.Empty;
        UUID = string.Empty;
        vendor = string.Empty;
        DN = string.Empty;
    }

    public static pxeBlade DeserializeObject(string pXmlizedString)
    {
        return (pxeBlade)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeBlade));
    }

    public static string SerializeObject(pxeBlade pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeBlade));
    }

    public string DN;

   

    public Guid GUID;

    public string serviceProfileDn;

    public string UUID;
    public string vendor;
}
