/*
 * Keeps an in-memory list of clBuild objects in step with the database through Globals.DBSQL. Add
 * and Insert write the build to the database first, and change the list only when that call does
 * not return -1. RemoveAt deletes the database row, then each build file under
 * Settings.pathBuildFile, then the list entry. load rebuilds the list from the database without
 * writing back, Update pushes every build back, and Dispose empties only the list. Lookups scan
 * linearly by GUID or build number and return the first match or -1.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace ralroto.Builds
{
    public class clBuilds
    : System.Collections.CollectionBase
    {
        public clBuilds() { }
        public virtual clBuild this[Int32 Index]
        {
            get
            {
                return ((clBuild)List[Index]);
            }
            set
            {
                List[Index] = value;
            }
        }

        /// <summary>
        /// An unknown GUID makes IndexOf return -1, and the underlying list rejects index -1 with
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual clBuild this[Guid lguid]
        {
            get
            {
                return ((clBuild)List[IndexOf(lguid)]);
            }
            set
            {
                List[IndexOf(lguid)] = value;
            }
        }

        /// <summary>
        /// Returns the new list index, or -1 when the database insert reports -1; in that case the
        /// list is unchanged.
        /// </summary>
        public virtual int Add(clBuild lBuild)
        {
            if (Globals.DBSQL.AddBuild(lBuild) != -1)
            {
                return List.Add(lBuild);
            }
            else { return -1; }
        }

        public bool Contain(Guid lguid)
        {
            return (IndexOf(lguid) != -1);
        }

        public pxeHostBuild[] ConvertToArray()
        {
            pxeHostBuild[] builds = new pxeHostBuild[Count];
            for (int i = 0; i < Count; i++)
            {
                // The array keeps list order, with one ToWebHostBuild result per entry.
                builds[i] = this[i].ToWebHostBuild();
            }
            return builds;
        }

        public void Dispose()
        {

            Globals.log.Info("Dispose Builds ");
            // Walks backwards so each List.RemoveAt leaves the lower indices valid. It bypasses
            // this class's RemoveAt, so database rows and build files are kept.
            for (int i = Count - 1; i >= 0; i--)
            {
                this[i].Dispose();
                List.RemoveAt(i);
            }
        }

        public bool exist(Guid lguid)
        {
            return (IndexOf(lguid) != -1);
        }


        public int IndexOf(long lbuild)
        {
            int i;
            int index=-1;
            for (i = 0; i < Count; i++)
            {
                if (this[i].build == lbuild)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        public int IndexOf(Guid lguid)
        {
            int i;
            int index=-1;
            for (i = 0; i < Count; i++)
            {
                if (this[i].GUID == lguid)
                {
                    index = i;
                    break;
                    
                }
            }
            return index;
        }

        /// <summary>
        /// Unlike Add, gives no result, so a failed database insert leaves the list unchanged
        /// without notice.
        /// </summary>
        public virtual void Insert(Int32 index, clBuild lBuild)
        {
            if (Globals.DBSQL.AddBuild(lBuild) != -1) { 
            List.Insert(index, lBuild);
            }
        }

        public void load()
        {
            // Clear empties only the list. The loaded builds then go in through List.Add rather
            // than Add, so they are not inserted into the database again. A null result from
            // LoadBuilds leaves the list empty.
            Clear();

            List<clBuild> builds = Globals.DBSQL.LoadBuilds();
            if (builds != null)
            {
                for (int i = 0; i < builds.Count; i++)
                {
                    List.Add(builds[i]);
                }
            }


        }
        /// <summary>
        /// Removes the first build with that number; a number that is not present throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void Remove(long build)
        {
            int index = IndexOf(build);
            if (index != -1) { RemoveAt(index); }
            else { throw new IndexOutOfRangeException(); }
        }

        public void Remove(Guid guid)
        {
            int index = IndexOf(guid);
            if (index != -1) { RemoveAt(index); }
            else { throw new IndexOutOfRangeException(); }
        }


        public void RemoveAt(Int32 index)
        {
            try
            {
                
                // Nothing changes when the database delete returns -1. Each file is named by its
                // file entry's GUID. Errors while deleting the files are only logged, so the list
                // entry is still removed once the row is gone.
                if (Globals.DBSQL.DeleteBuild(this[index]) != -1)
                {
                    try
                    {
                        for (int i = 0; i < this[index].FileList.Length; i++)
                        {
                            if (File.Exists(Path.Combine(Settings.pathBuildFile, this[index].FileList[i].GUID.ToString())))
                            {
                                File.Delete(Path.Combine(Settings.pathBuildFile, this[index].FileList[i].GUID.ToString()));
                            }
                        }

                    }
                    catch (Exception err)
                    {
                        Globals.LogException(err);

                    }
                    List.RemoveAt(index);

                }
            }
            catch (IndexOutOfRangeException r_err)
            {
                Globals.LogException(r_err);
                throw new IndexOutOfRangeException();
            }
            catch (Exception err)
            {
                // Any other exception is logged and not rethrown, leaving the list as it stood at
                // that point.
                Globals.LogException(err);
            }
        }

        /// <summary>
        /// Writes every build back with UpdateBuild, one call per entry in list order; the results
        /// are not checked.
        /// </summary>
        public void Update() {
            for (int i = 0; i < Count; i++)
            {
                Update(i);
            }
        }

        public void Update(Int32 index) {
            Globals.DBSQL.UpdateBuild(this[index]);
        }

        
    }

}
