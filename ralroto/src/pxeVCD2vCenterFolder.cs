/// <summary>
/// Holds one provider VDC's name, enabled flag, datastore count and mapped vCenter folder.
/// </summary>
public class pxeVCD2vCenterFolder
{
    public int Datastores;
    public bool isEnabled;
    public int orgVDC;
    public string provideVDC;
    public pxevCenterFolder vCenterFolder;
}
