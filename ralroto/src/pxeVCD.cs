/*
 * Record of a cloud director connection: spec, state, flag, GUID, note.
 */
using System;

using VimApi;

public class pxeVCD
{
    public HostSystemConnectionState ConnectionState;

    public pxeVCDConnectSpec connectSpec;

    public bool Enabled;

    public Guid GUID;

    public string Note;
}
