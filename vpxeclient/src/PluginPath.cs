/*
 * An assembly-level attribute, allowed once per assembly, that carries a path string returned by
 * getPath and is empty by default.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly, 
    AllowMultiple = false)]
public class PluginPath : Attribute
{
    private string path;

    public string getPath()
    {
        return this.path;
    }

    public PluginPath()
    {
        this.path = string.Empty;
    }
    public PluginPath(string txt)
    {
        this.path = txt;
    }
}
