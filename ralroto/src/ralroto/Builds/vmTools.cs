/*
 * Keeps VMware tools packages in memory in step with the database. pxeVMwareTool is a plain record
 * of GUID, MD5 string, note, size and version, and vmTools holds these records in order after
 * loadVMwareTools fills it. Adding writes to the database first. Removing deletes the database
 * entry and then the package file named by the GUID, and the list changes only when the database
 * call succeeds. Update writes in-memory changes back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using ralroto.Agents;
using Nini.Config;
using System.Collections.Generic;
using log4net;

/// <summary>
/// Plain property bag with no validation; lookups in vmTools match on its GUID and version.
/// </summary>
public class pxeVMwareTool
{
    private Guid _guid;
    private string _MD5;
    private string _note;
    private int _Size;
    private string _version;

    public Guid GUID
    {
        get { return _guid; }
        set { _guid = value; }
    }

    public string MD5
    {
        get { return _MD5; }
        set { _MD5 = value; }
    }

    public string Note
    {
        get { return _note; }
        set { _note = value; }
    }

    public int Size
    {
        get { return _Size; }
        set { _Size = value; }
    }

    public string version
    {
        get { return _version; }
        set { _version = value; }
    }
}

namespace ralroto.Builds
{
    public class vmTools : CollectionBase
    {
        public vmTools()
        {

        }

        public virtual pxeVMwareTool this[int Index]
        {
            get { return (pxeVMwareTool)List[Index]; }
            set { List[Index] = value; }
        }

        /// <summary>
        /// An unknown GUID gives index -1, so both accessors throw from the inner list.
        /// </summary>
        public virtual pxeVMwareTool this[Guid lguid]
        {
            get { return (pxeVMwareTool)List[IndexOf(lguid)]; }
            set { List[IndexOf(lguid)] = value; }
        }
        /// <summary>
        /// Add Tools
        /// </summary>
        /// <param name="lvmtool">vm Tool</param>
        /// <param name="buffer">vm bytes from file</param>
        /// <returns>-1 on error, otherwise the index of the added tool</returns>
        public virtual int Add(pxeVMwareTool lvmtool, byte[] buffer)
        {
            // The database write, which is passed the file bytes, comes first, so a failed write
            // leaves the list unchanged and returns -1.
            if (Globals.DBSQL.AddVMwareTools(lvmtool, buffer))
            {
                return List.Add(lvmtool);
            }

            return -1;
        }

        public bool Contain(Guid lguid)
        { return (IndexOf(lguid) != -1); }

        /// <summary>
        /// Copies references into a new array in list order; an empty collection gives an empty
        /// array.
        /// </summary>
        public pxeVMwareTool[] ConvertToArray()
        {
            pxeVMwareTool[] lvm = new pxeVMwareTool[Count];
            for (int i = 0; i < Count; i++)
            {
                lvm[i] = this[i];
            }
            return lvm;
        }

        public bool exist(Guid lguid)
        { return (IndexOf(lguid) != -1); }

        /// <summary>
        /// Matches on the version string, with the first equal entry winning; Remove(string) relies
        /// on this.
        /// </summary>
        public int IndexOf(string lbuild)
        {
            int myindex = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].version == lbuild)
                {
                    myindex = i;
                    break;
                }
            }
            return myindex;

        }

        public int IndexOf(Guid lguid)
        {
            int myindex = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid)
                {
                    myindex = i;
                    break;
                }
            }
            return myindex;

        }

        /// <summary>
        /// Replaces the whole contents; a null database result leaves the collection empty instead
        /// of failing.
        /// </summary>
        public void loadVMwareTools()
        {
            Clear();
            System.Collections.ArrayList a  = Globals.DBSQL.LoadVMwareTools();
            
            if (a != null)
            { 
                for (int i = 0; i < a.Count; i++)
                {
                    List.Add(a[i]);                
                }          
            }            
        }

        /// <summary>
        /// Unlike clAgents.Remove, a missing entry throws IndexOutOfRangeException here.
        /// </summary>
        public void Remove(string build)
        {
            int myindex = IndexOf(build);
            if (myindex != -1)
                this.RemoveAt(myindex);
            else
                throw new IndexOutOfRangeException();
        }

        public void Remove(Guid guid)
        {
            int myindex = IndexOf(guid);
            if (myindex != -1)
                this.RemoveAt(myindex);
            else
                throw new IndexOutOfRangeException();
        }

        /// <summary>
        /// Hides CollectionBase.RemoveAt, and a return of -1 from the database delete leaves both
        /// the file and the list untouched.
        /// </summary>
        public new void RemoveAt(int index)
        {
            try
            {
                if (Globals.DBSQL.DeleteVMwareTool(this[index]) != -1)
                {
                    
                    try
                    {
                        // The package file is named by the tool's GUID under
                        // Settings.pathVMwareTools; a failure deleting it is logged, and the list
                        // entry is still removed.
                        if (File.Exists(Path.Combine(Settings.pathVMwareTools, this[index].GUID.ToString())))
                        {
                            File.Delete(Path.Combine(Settings.pathVMwareTools, this[index].GUID.ToString()));
                        }
                    }
                    catch (Exception e)
                    {
                        Globals.LogException(e);
                    }
                    List.RemoveAt(index);
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                // IndexOutOfRangeException is logged and rethrown as a new instance, while any
                // other exception, including ArgumentOutOfRangeException from a bad index into the
                // list, is only logged.
                Globals.LogException(ex);
                throw new IndexOutOfRangeException();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }


        /// <summary>
        /// Writes every tool back in list order through Update(int).
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < Count; i++)
            {
                Update(i);
            }
        }

        public void Update(int index)
        {
            // The return value of the database call is discarded, so nothing is reported to the
            // caller.
            Globals.DBSQL.UpdateVMwareTool(this[index]);
        }


    }
}
