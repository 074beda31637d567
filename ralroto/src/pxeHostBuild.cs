using System;

/// <summary>
/// Web-facing build description. clBuild extends it, and FileList can be null until files are
/// loaded.
/// </summary>
public class pxeHostBuild
{
    /// <summary>
    /// Build Number
    /// </summary>
    public Int64 build;
    public bool customInstall;
    public bool enabled;
    /// <summary>
    /// Build Files
    /// </summary>
    public pxeFileListType[] FileList;
    public string name;

    /// <summary>
    /// Guid
    /// </summary>
    public Guid GUID;

    public Int32 MajorVersion;

    public Int32 MinorVersion;

    public string note;

    public bool stateless;
}
