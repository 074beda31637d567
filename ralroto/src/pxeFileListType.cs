/// <summary>
/// XML-serializable record of one file: its build and own GUIDs, MD5 checksum, name, size and
/// state, with static helpers that turn whole arrays of these records into an XML string and back
/// through pxeSerializer.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("pxeFileListType", IsNullable=false)]
public class pxeFileListType {
    
    public System.Guid buildGuid;
    
    public System.Guid GUID;
    
    public string MD5;
    
    public string Name;
    
    public int Size;
    
    public pxefileListState State;

    public static pxeFileListType[] DeserializeObject(string pXmlizedString) {
        return (pxeFileListType[])pxeSerializer.DeserializeObject(pXmlizedString, typeof(pxeFileListType[]));
    }

    public static string SerializeObject(pxeFileListType[] pObject) {
        return pxeSerializer.SerializeObject(pObject, typeof(pxeFileListType[]));
    }   
}
