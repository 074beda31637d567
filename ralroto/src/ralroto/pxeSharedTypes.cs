using System;

/// <summary>
/// Kickstart options of a host, kept as XML inside the host record by HostFields.saveAnaconda and
/// loadAnaconda.
/// </summary>
public class pxeAnaconda
{
    public pxeAnaconda()
    {
        BootDisk = "Default";
        DeviceDrivers = string.Empty;
        keyboard = string.Empty;
        post = string.Empty;
    }

    public static pxeAnaconda DeserializeObject(string pXmlizedString)
    {
        return (pxeAnaconda)pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeAnaconda));
    }

    public static string SerializeObject(pxeAnaconda pObject)
    {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeAnaconda));
    }

    public bool AddDefaultVMPortGroup;
    public string BootDisk;
    public string DeviceDrivers;
    public bool enabled;
    public bool FirstDiskOverwriteVMFS;
    public string keyboard;
    public string post;
}

/// <summary>
/// Element tree of one blade enclosure, filled by Blade.getTree.
/// </summary>
public class pxeBladeClassObjects
{
    public Guid GUID;
    public pxeBladeObjects[] treeElements;
}
