using System;
using System.Collections;
using vimPXE;
using VpxClientCommon;


namespace vpxeclient.Builds
{
    /// <summary>
    /// Coolectionclass for clBuild
    /// Based on the generic .Net-Collectionbase
    /// </summary>
    public class clBuilds : CollectionBase
    {
        /// <summary>
        /// Running counts kept beside the list; every add or remove must change exactly one of them
        /// so that statefull + stateless equals Count.
        /// </summary>
        private int mstatefull;
        private int mstateless;


        public clBuilds()
        {
            this.mstateless = 0;
            this.mstatefull = 0;
        }
        /// <summary>
        /// Numbers of statefule Builds
        /// </summary>
        public int statefull
        {
            get { return mstatefull; }
        }
        /// <summary>
        /// Numbers of stateles Builds
        /// </summary>
        public int stateless
        {
            get { return mstateless; }
        }


        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="Index">Index number of an object in the Builds-List</param>
        /// <returns></returns>
        public virtual clBuild this[int Index]
        {
            // Returns null and logs the error on a bad index instead of throwing.
            get
            {
                try
                {
                    return (clBuild)List[Index];
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return null;
                }
            }
            set
            {
                try
                {
                    List[Index] = value;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="lguid">GUID of a searched build</param>
        /// <returns>[clBuild]Requested Build</returns>
        public virtual clBuild this[Guid lguid]
        {
            get
            {
                try
                {
                    // An unknown GUID gives IndexOf -1, the list access fails, and null comes
                    // back.
                    return (clBuild)List[this.IndexOf(lguid)];
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return null;
                }
            }
            set
            {
                try
                {
                    List[this.IndexOf(lguid)] = value;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                }
            }
        }
        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="lguid">GUID of a searched build</param>
        /// <returns>[clBuild]Requested Build</returns>
        public virtual clBuild this[string lguid]
        {
            get
            {
                try
                {
                    // A string that is not a valid GUID is also logged and gives null.
                    return (clBuild)List[this.IndexOf(new Guid(lguid))];
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return null;
                }
            }
            set
            {
                try
                {
                    List[this.IndexOf(new Guid(lguid))] = value;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Aborts build of an Host
        /// </summary>
        /// <param name="guid">GUID of the affected host</param>
        public void Abort(Guid guid)
        {
            // Removes only the local entry; the server is not told, unlike RemoveAt.
            int i = this.IndexOf(guid);

            if (i != -1)
            {
                if (this[i].stateless)
                    this.mstateless -= 1;
                else
                    this.mstatefull -= 1;
                List.RemoveAt(i);
            }
            else
                throw new IndexOutOfRangeException();
        }
        /// <summary>
        /// Local Add
        /// </summary>
        /// <param name="lbuild"></param>
        /// <returns></returns>
        public virtual int Add(clBuild lbuild)
        {
            // The server add comes first; its errors are logged and passed on to the caller, so
            // the local entry and counter are only added when the server call succeeded.
            this.stdAdd(lbuild);
            int res = List.Add(lbuild);
            if (res != -1)
            {
                if (lbuild.stateless)
                    this.mstateless += 1;
                else
                    this.mstatefull += 1;
            }
            return res;

        }


        /// <summary>
        /// Clear all
        /// </summary>
        public new void Clear()
        {
            // base.Clear already empties the list, so the later List.Clear has nothing left to do;
            // the counters have to be reset here, because base.Clear does not change them.
            base.Clear();
            this.mstateless = 0;
            this.mstatefull = 0;
            List.Clear();
        }
        /// <summary>
        /// Checks if for a GUID a build exist
        /// </summary>
        /// <param name="lguid">GUID of the build to check</param>
        /// <returns>True if build found</returns>
        public bool Exist(Guid lguid)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the index number of the object that contains the 
        /// requested build number
        /// </summary>
        /// <param name="lbuild">Build number of the searched Build</param>
        /// <returns>The index number of a build, if no build was found -1</returns>
        public int IndexOf(long lbuild)
        {
            int idx = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].build == lbuild)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }
        /// <summary>
        /// Returns the index number of the object that contains the 
        /// requested guid
        /// </summary>
        /// <param name="lguid">GUID of the Builds that you wand to know the index</param>
        /// <returns>The index number of a build, if no build was found -1</returns>
        public int IndexOf(Guid lguid)
        {
            int idx = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }
        /// <summary>
        /// load all Builds from the webservice pxeserver
        /// </summary>
        public void load()
        {
            try
            {
                // The counters are rebuilt from scratch, so the local list matches the server
                // after every load.
                this.Clear();

                Globals.log.InfoFormat("Load Builds from {0}", Globals.PXEManager.Url);

                pxeHostBuild[] myBuilds = Globals.PXEManager.getBuilds();
                // A null result from the server leaves the collection empty.
                if (myBuilds != null)
                {
                    for (int i = 0; i < myBuilds.Length; i++)
                    {
                        clBuild hostbuild = new clBuild().FromWebHostBuild(myBuilds[i]);
                        if (this.List.Add(hostbuild) != -1)
                        {
                            if (hostbuild.stateless)
                                this.mstateless++;
                            else
                                this.mstatefull++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                // Rethrowing with "throw ex" resets the stack trace; Refresh catches it anyway.
                throw ex;
            }
        }
        /// <summary>
        /// Refreshes a Build
        /// </summary>
        /// <param name="guid">Guid of the host</param>
        public void Refresh(Guid guid)
        {
           // An unknown GUID makes the indexer return null, so this call throws
           // NullReferenceException.
           this[guid].FromWebHostBuild(Globals.PXEManager.getBuild(guid));
            
        }
        /// <summary>
        /// Reloads Builds from the server
        /// </summary>
        public void Refresh()
        {
            try
            {
                this.load();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }

        }
        /// <summary>
        /// Remove an Build by guid from the managed Builds
        /// </summary>
        /// <param name="guid">Guid of the Build</param>
        public void Remove(Guid guid)
        {
            int i = this.IndexOf(guid);
            if (i != -1)
                this.RemoveAt(i);
            else
                throw new IndexOutOfRangeException();
        }
        /// <summary>
        /// Remove an object at an index from the List object
        /// </summary>
        /// <param name="index">Index number of the Build</param>
        public new void RemoveAt(int index)
        {
            try
            {
                // The local entry and its counter are only removed when the server confirms the
                // delete; a false result leaves both as they are.
                if (Globals.PXEManager.buildRemove(this[index].GUID))
                {
                    if (this[index].stateless)
                        this.mstateless -= 1;
                    else
                        this.mstatefull -= 1;
                    List.RemoveAt(index);
                }
            }
            catch (IndexOutOfRangeException ioore)
            {
                Globals.LogException(ioore);
                // On any failure the whole list is reloaded from the server to get back in step;
                // only an out-of-range index is thrown again to the caller.
                Refresh();
                throw new IndexOutOfRangeException();
            }

            catch (Exception ex)
            {
                Globals.LogException(ex);
                Refresh();
            }


        }
        public void Update()
        {
            // Sends one update per build; if one call fails, the builds after it are not sent.
            for (int i = 0; i < Count; i++)
            {
                Globals.PXEManager.buildUpdate(this[i].ToWebHostBuild());
            }
        }
        public void Update(int index)
        {
            Globals.PXEManager.buildUpdate(this[index].ToWebHostBuild());
        }






        private void stdAdd(clBuild lbuild)
        {
            try
            {
                Globals.PXEManager.buildAdd(lbuild.ToWebHostBuild());
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw;
            }
        }



    }
}
