/*
 * Keeps a host's pxeBackupFile entries in a CollectionBase list and ties each entry to a file
 * named by its GUID under Settings.pathHostStates. Every lookup by GUID goes through IndexOf, a
 * linear scan that returns -1 when the GUID is absent. Remove, RemoveAt and RemoveAll also delete
 * the matching file from disk, whereas Dispose only disposes the entries and drops them. Retention
 * trims automatic (non-Manual) entries to a given count and leaves manual ones alone.
 * Settings.LoadSettingsFromDB must have set pathHostStates before any removal, because the file
 * paths are built from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.IO;

using System.Data.SqlClient;

namespace ralroto
{
    public class BackupFiles : CollectionBase
    {
        #region Constructors

        public BackupFiles()
        {
        }

		public BackupFiles(pxeBackupFileArray bk)
		{
            // Copies each entry of bk.backupFiles, in order, straight into the list without the
            // logging that Add does; bk and its array must be non-null.
            foreach (pxeBackupFile bcf in bk.backupFiles)
			{
                List.Add(bcf);
			}
		}

        #endregion

        #region Properties

        public virtual pxeBackupFile this[int Index]
        {
            get { return (pxeBackupFile)List[Index]; }
            set { List[Index] = value; }

        }

        public virtual pxeBackupFile this[Guid lguid]
        {
            // An unknown GUID makes IndexOf return -1, and the list rejects that index with an
            // exception on both get and set; Update relies on this to fail.
            get { return (pxeBackupFile)List[IndexOf(lguid)]; }
            set { List[IndexOf(lguid)] = value;  }

        }

        #endregion

        #region Methods

        public virtual int Add(pxeBackupFile BckFile)
        {
            // Returns the new item's index, or -1 after logging if the list throws.
            try
            {
                return List.Add(BckFile);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return -1;
            }
        }

        public bool Contain(Guid lguid)
        {
            // Same check as exist: true when some entry has this GUID.
            return (IndexOf(lguid) == -1)?false:true;
        }
        public pxeBackupFile[] ConvertToArray()
        {
            pxeBackupFile[] result = new pxeBackupFile[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                result[i] = this[i];

            }
            return result;
        }

        public void Dispose()
        {
            try
            {
                // Walks from the end so that each RemoveAt leaves the indices still to visit
                // unchanged. Items leave only the list and no files are deleted. If a Dispose call
                // throws, the loop stops and the remaining entries stay.
                for (int i = Count - 1; i >= 0; i--)
                {
                    this[i].Dispose();
                    List.RemoveAt(i);
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// Return if Guid backup Exist
        /// </summary>
        /// <param name="lguid"></param>
        /// <returns></returns>
        public bool exist(Guid lguid)
        {
            return (IndexOf(lguid) == -1) ? false : true;
        }

        /// <summary>
        /// Return index of guid
        /// </summary>
        /// <param name="lguid"></param>
        /// <returns></returns>
        public int IndexOf(Guid lguid)
        {
            int result = -1;
            // The first match wins, so with duplicate GUIDs only the lowest index is ever found.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].GUID == lguid)
                {
                    result = i;
                    break;
                }                
            }
            return result;
        }

        public virtual void Insert(int index, pxeBackupFile lbck)
        {
            List.Insert(index, lbck);
        }

        /// <summary>
        /// Remove pxeBackupFile from Object and Disk
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public bool Remove(Guid guid)
        {
            try
            {
                // Returns true once the GUID is found and RemoveAt has run; RemoveAt logs its own
                // failures other than IndexOutOfRangeException.
                int index = IndexOf(guid);
                if (index != -1)
                {
                    RemoveAt(index);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Remove All Backup File
        /// </summary>
        /// <returns></returns>
        public bool RemoveAll()
        {
            try
            {
                // Deletes every file first and only then clears the list. If a delete throws, the
                // method logs, returns false and keeps all entries, even though some files may
                // already be gone.
                for (int i = 0; i < Count; i++)
                {
                    string filepath = System.IO.Path.Combine(Settings.pathHostStates, this[i].GUID.ToString());
                    if (File.Exists(filepath))
                    {
                        File.Delete(filepath);
                    }
                }
                Clear();
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Remove pxeBackupFile and Remove from Disk
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            try
            {
                // The file is named by Guid.ToString(), the 36-character hyphenated form, inside
                // pathHostStates. The list entry is dropped only after the delete has succeeded.
                string filepath = System.IO.Path.Combine(Settings.pathHostStates, this[index].GUID.ToString());
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                List.RemoveAt(index);
            }
            catch (IndexOutOfRangeException Inde)
            {
                Globals.LogException(Inde);
                throw new IndexOutOfRangeException();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }

        }

        /// <summary>
        /// Make History of backup for a Host
        /// </summary>
        /// <param name="nretention">Number of automatic backups to keep</param>
        /// <returns>Number of deleted Backup</returns>
        public int Retention(int nretention)
        {
            try
            {
                if (this.Count > 0)
                {
                   
                    // nAuto counts the automatic entries seen so far and nManual the manual ones;
                    // nRetention keeps the count from before trimming for the log line.
                    int nAuto = 0;
                    int nDeleted = 0;
                    int nManual = 0;
                    int nRetention = this.Count;
                    int nTotalAfter;
                    // The host name is read from the first entry before anything is removed, for
                    // use in the log message.
                    string Hostname = this[0].Hostname;
                    // Walking from the end keeps the last nretention automatic entries in list
                    // order and removes the earlier ones; removing index i shifts only entries
                    // already visited. Example with [A1, M, A2, A3, A4] and nretention 2: A4 and
                    // A3 are kept, A2 is removed, M is counted as manual, A1 is removed, and the
                    // method returns 2. An nretention of 0 or less removes every automatic entry.
                    for (int i = this.Count - 1; i >= 0; i--)
                    {
                        if (!this[i].Manual)
                        {
                            //Non è manuale
                            nAuto++;
                            if (nAuto > nretention)
                            {
                                if (this.Remove(this[i].GUID)) nDeleted++;
                            }
                        }
                        else
                        {
                            nManual++;
                        }
                    }
                    nTotalAfter = this.Count;
                    
                    // Manual entries are never removed here, so the same value is logged as their
                    // before and after counts.
                    Globals.log.InfoFormat("Host:{0} - Saved State:(Before/Now) Total:{1}/{2} Manual:{3}/{4} Auto:{5}/{6}", Hostname, nRetention, nTotalAfter, nManual, nManual, nAuto, nAuto-nDeleted);

                    return nDeleted;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return 0;
            }
        }

        /// <summary>
        /// Update underling pxebackupfile
        /// </summary>
        /// <param name="lbck"></param>
        /// <returns></returns>
        public bool Update(pxeBackupFile lbck)
        {
            try
            {
                // Only Description and Name are copied. The GUID must already be in the list;
                // otherwise the indexer throws and the method returns false.
                this[lbck.GUID].Description = lbck.Description;
                this[lbck.GUID].Name = lbck.Name;
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
            
        }
        #endregion
    }
}
