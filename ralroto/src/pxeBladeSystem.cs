/*
 * Plain field record for a blade enclosure: its blade tree, connect spec and state, product,
 * enable flag, GUID, name and note.
 */
using System;

using VimApi;


public class pxeBladeSystem
{
    public pxeBladeSystem()
    {
    }

    public pxeBladeClassObjects BladeTree;

    public HostSystemConnectionState ConnectionState;

    public pxeBladeConnectSpec connectSpec;

    public bool Enabled;

    public Guid GUID;

    public string name;

    public string Note;

    public pxeBladeEnclosureProducts product;
}
