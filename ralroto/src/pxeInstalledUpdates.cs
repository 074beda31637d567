/*
 * Record of the updates installed on a host, with a scan flag, a scan time and an update array,
 * serialized as XML under the root pxeInstalledUpdates. Both static methods pass the string and
 * this type to pxeSerializer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

[System.Xml.Serialization.XmlRootAttribute("pxeInstalledUpdates", IsNullable = false)]
public class pxeInstalledUpdates
{
   public bool IsScan { get; set; }
   public DateTime scanTime { get; set; }
   public pxeInstalledUpdate[] updates { get; set; }

   public static pxeInstalledUpdates DeserializeObject(string pXmlizedString)
   {
      return (pxeInstalledUpdates)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeInstalledUpdates));
   }

   public static string SerializeObject(pxeInstalledUpdates pObject)
   {
      return pxeSerializer.SerializeObject(pObject, typeof(pxeInstalledUpdates));
   }
}
