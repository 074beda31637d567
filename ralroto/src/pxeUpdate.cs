/*
 * Change notice with a sequence ID, the kind of object and change, the affected object's GUID and
 * an optional payload. Globals.updateAll builds one for each change.
 */
using System;

public class pxeUpdate
{
    public object blob;

    public Guid Guid;

    public ulong ID;

    public pxeUpdateObject obj;

    public pxeUpdateType type;

    public pxeUpdate()
    {
        Guid = Guid.Empty;
    }

    public pxeUpdate(ulong _ID, pxeUpdateObject lobj, pxeUpdateType ltype, Guid lGuid)
    {
        ID = _ID;
        obj = lobj;
        type = ltype;
        Guid = lGuid;
        blob = null;
    }

    public pxeUpdate(ulong _ID, pxeUpdateObject lobj, pxeUpdateType ltype, Guid lGuid, object lblob)
    {
        ID = _ID;
        obj = lobj;
        type = ltype;
        Guid = lGuid;
        blob = lblob;
    }
}
