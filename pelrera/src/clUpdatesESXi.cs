/*
 * Keeps a list of ESXi host update descriptors from the PXE manager and puts each update's file in
 * a per-pool folder under the repository. loadUpdatesESXi fills the list, and loadUpdateESXiFiles
 * then runs AddFile for each entry on a thread-pool thread, setting loaded when the pass ends.
 * AddFile either copies the file locally or downloads it in blocks, and checks its MD5. It then
 * unzips the file or writes the metadata beside it. While downloading it waits on and then sets
 * the shared Globals.loading flag. RemoveAt deletes an entry's file, or its whole pool folder when
 * no other entry uses that pool.
 */
using System;
using System.Collections.Generic;
using vimPXE;
using System.IO;
using System.Threading;
using pxeutil;
using pelrera.Utility;
using System.Security.Cryptography;
using log4net.Core;

namespace pelrera {
    /// <summary>
    /// Contains all ESXi host updates
    /// </summary>
    public class clUpdatesESXi : System.Collections.CollectionBase {
        /// <summary>
        /// Folder under Settings.RepositoryDirectory that holds one subfolder per pool.
        /// </summary>
        private const string updateESXiDirectory = "hostupdates";
        /// <summary>
        /// Set to false when loadUpdateESXiFiles starts and back to true when its background pass
        /// ends, even if the pass throws.
        /// </summary>
        public bool loaded;

        public clUpdatesESXi() {
            this.loaded = false;
        }

        public virtual vimPXE.pxeUpdateESXi this[int Index] {
            get {
                return (vimPXE.pxeUpdateESXi)this.List[Index];
            }
            set {
                this.List[Index] = value;
            }
        }

        /// <summary>
        /// Linear search on GUID. The getter returns and the setter replaces the first match, and
        /// both throw IndexOutOfRangeException when nothing matches.
        /// </summary>
        public virtual vimPXE.pxeUpdateESXi this[Guid lguid] {
            get {
                for(int loopCounter = 0; (loopCounter < this.Count); loopCounter++) {
                    if((this[loopCounter].GUID == lguid)) {
                        return (vimPXE.pxeUpdateESXi)this.List[loopCounter];
                    }
                }
                throw new IndexOutOfRangeException();
            }
            set {
                for(int loopCounter = 0; (loopCounter < this.Count); loopCounter++) {
                    if((this[loopCounter].GUID == lguid)) {
                        this.List[loopCounter] = value;
                        return;
                    }
                }
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Gives RepositoryDirectory/hostupdates/&lt;poolGuid&gt;, so updates of one pool share a
        /// folder. Any exception, such as a null update, is logged and yields null.
        /// </summary>
        public string AbsolutePath(pxeUpdateESXi lupdateESXi) {
            try {
                return (Path.Combine(Path.Combine(Settings.RepositoryDirectory, updateESXiDirectory), lupdateESXi.poolGuid.ToString()));
            } catch(Exception ex) {
                Globals.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the other overload, this one names the folder by the entry's own GUID, not its
        /// poolGuid.
        /// </summary>
        public string AbsolutePath(int i) {
            try {
                return (Path.Combine(Path.Combine(Settings.RepositoryDirectory, updateESXiDirectory), this[i].GUID.ToString()));
            } catch(Exception ex) {
                Globals.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the new index, or -1 after logging if the add throws.
        /// </summary>
        public int Add(pxeUpdateESXi lvmtool) {
            try {
                return this.List.Add(lvmtool);
            } catch(Exception ex) {
                Globals.LogException(ex);
                return -1;
            }
        }

        public virtual void AddFile(pxeUpdateESXi lupdateESXi) {
            try {
                string updateESXiFileName = Path.Combine(this.AbsolutePath(lupdateESXi),
                        lupdateESXi.property.relativePath);
                // Rejects a relativePath that leads out of the pool folder, such as
                // "../other/file", before anything is written.
                if(!IsInsideDirectory(this.AbsolutePath(lupdateESXi), updateESXiFileName)) {
                    Globals.log.ErrorFormat("UpdateESXi version:{0} Guid:{1} invalid relative path {2}", lupdateESXi.property.version, lupdateESXi.GUID.ToString(), lupdateESXi.property.relativePath);
                    return;
                }

                string absFilePath = (new FileInfo(updateESXiFileName)).Directory.FullName;
                string metadataFileName = Path.Combine(this.AbsolutePath(lupdateESXi), "metadata.zip");
                // The update is skipped only when all three hold: the file exists, its MD5
                // matches, and metadata.zip is present.
                if((File.Exists(updateESXiFileName) && (md5.MD5Hash(updateESXiFileName) == lupdateESXi.property.MD5) && File.Exists(metadataFileName))) {
                    Globals.log.InfoFormat("UpdateESXi version:{0} Guid:{1} already present", lupdateESXi.property.version, lupdateESXi.GUID.ToString(), lupdateESXi.property.MD5);
                    return;
                }
                if(Settings.AllInOne) {
                    Globals.log.InfoFormat("UpdateESXi:{0}  Version:{1} starting local copy ", lupdateESXi.GUID.ToString(), lupdateESXi.property.version);
                    Settings.CheckDir(absFilePath);
                    // In all-in-one mode the source file is named by the update GUID under
                    // pathHostUpdates, and an existing target is overwritten.
                    string source = Path.Combine(Settings.pathHostUpdates, lupdateESXi.GUID.ToString());
                    File.Copy(source, updateESXiFileName, true);
                    Globals.log.DebugFormat("UpdateESXi:{0} Version:{1} Copy File {2} to {3} ",
                        lupdateESXi.GUID.ToString(), lupdateESXi.property.version, source, updateESXiFileName);
                    Globals.log.InfoFormat("UpdateESXi:{0} Version:{1} finished local copy", lupdateESXi.GUID.ToString(), lupdateESXi.property.version);
                } else {
                    // The loop always sleeps at least once. It then polls every 5 seconds while
                    // Globals.loading is set, and returns without downloading if the connection
                    // drops.
                    do {
                        Thread.Sleep(5000);
                        if(!Globals.connected) {
                            return;
                        }
                    } while(Globals.loading);


                    Globals.loading = true;
                    Globals.log.InfoFormat("UpdateESXi version:{0} Guid:{1} missing - Downloading ", lupdateESXi.property.version, lupdateESXi.GUID.ToString());
                    pxeFileSplitInfo lsplitFileInfo = new pxeFileSplitInfo();
                    lsplitFileInfo.blockSize = pelrera.Settings.GlobalSettings.DownloadBlockSize;
                    // Float division rounded up. For example, Size 10,000,000 with blockSize
                    // 4,194,304 gives 2.38, so 3 splits, and the last split is shorter.
                    lsplitFileInfo.totalNumberSplit = System.Convert.ToInt32(System.Math.Ceiling(lupdateESXi.property.Size / (float)lsplitFileInfo.blockSize));
                    Settings.CheckDir(absFilePath);

                    // Download  updateESXi
                    if((Globals.PXEManager.getUpdateESXiFile(lupdateESXi, lsplitFileInfo) == true)) {
                        FileStream ufs = new FileStream(updateESXiFileName, FileMode.Create);
                        // Splits 0 to totalNumberSplit-1 are fetched in order and appended, so the
                        // file is their concatenation.
                        for(int counter = 0; (counter < lsplitFileInfo.totalNumberSplit); counter += 1) {
                            lsplitFileInfo.split = counter;
                            byte[] updateESXiSplit;
                            updateESXiSplit = Globals.PXEManager.getUpdateESXiFileSplit(lupdateESXi, lsplitFileInfo);
                            ufs.Write(updateESXiSplit, 0, updateESXiSplit.Length);
                            Globals.log.InfoFormat("UpdateESXi Part{1}/{2} version:{0} Downloaded  ", lupdateESXi.property.version, counter + 1, lsplitFileInfo.totalNumberSplit);
                            updateESXiSplit = null;
                        }
                        ufs.Close();
                    }
                    GC.Collect();

                    Globals.log.InfoFormat("UpdateESXi version:{0} Guid:{1} Downloaded  ", lupdateESXi.property.version, lupdateESXi.GUID.ToString());
                    // A hash mismatch deletes the file, and nothing here retries.
                    if(md5.MD5Hash(updateESXiFileName) != lupdateESXi.property.MD5) {
                        Globals.log.ErrorFormat("UpdateESXi version:{0} Guid:{1} MD5 check failed  ", lupdateESXi.property.version, lupdateESXi.GUID.ToString());
                        if(File.Exists(updateESXiFileName)) {
                            File.Delete(updateESXiFileName);
                        }
                    }
                    GC.Collect();
                }
                // Upgrade releases are archives unpacked beside the file. Other release types get
                // metadata.zip written from the manager instead.
                if(lupdateESXi.property.releaseType == pxeUpdateESXiReleaseType.upgrade) {
                    if(!MyUntar.UnzipFile(updateESXiFileName, absFilePath)) {
                        Globals.log.ErrorFormat("UpdateESXi version:{0} Guid:{1} unizp failed  ", lupdateESXi.property.version, lupdateESXi.GUID.ToString());
                        if(File.Exists(updateESXiFileName)) {
                            File.Delete(updateESXiFileName);
                        }
                    }
                } else {
                    byte[] metadata = Globals.PXEManager.getUpdateMetadata(lupdateESXi.GUID);
                    FileStream ufs = new FileStream(metadataFileName, FileMode.Create);
                    ufs.Write(metadata, 0, metadata.Length);
                    ufs.Close();
                    ufs = null;
                }
                GC.Collect();
            } catch(Exception ex) {
                // Any exception is logged, and the whole pool folder is then deleted, including
                // files of other updates in the same pool. Errors during that cleanup are
                // swallowed.
                Globals.LogException(ex);
                try {
                    if((this.AbsolutePath(lupdateESXi) != null)
                                && Directory.Exists(this.AbsolutePath(lupdateESXi))) {
                        Settings.deleteDirectory(this.AbsolutePath(lupdateESXi));
                    }
                } catch {
                }
            } finally {
                // Runs on every exit, including the early returns, so Globals.loading is cleared
                // whichever branch ran.
                Globals.loading = false;
            }
        }

        /// <summary>
        /// The base gets exactly one trailing separator, so "/repo/ab" does not count as containing
        /// "/repo/abc/x". The comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string baseDirectory, string path) {
            string fullBase = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Same test as exist.
        /// </summary>
        public bool Contain(Guid lguid) {
            return !(this.IndexOf(lguid) == -1);
        }

        public pxeUpdateESXi[] ConvertToArray() {
            pxeUpdateESXi[] ar = new pxeUpdateESXi[this.Count];
            for(int i = 0; i < this.Count; i++) {
                ar[i] = this[i];
            }
            return ar;
        }


        /// <summary>
        /// Only empties the list; no files or folders are deleted.
        /// </summary>
        public void Dispose() {
            Globals.log.Info("Dispose Update ESXi  ");
            while(Count > 0) {
                this.List.RemoveAt(0);
            }
        }

        public bool exist(Guid lguid) {
            return !(this.IndexOf(lguid) == -1);
        }

        /// <summary>
        /// Matches property.version, not the GUID, and returns the first match or -1.
        /// </summary>
        public int IndexOf(string lbuild) {
            int loopCounter;
            int result;
            result = -1;
            for(loopCounter = 0; (loopCounter < this.Count); loopCounter++) {
                if((this[loopCounter].property.version == lbuild)) {
                    result = loopCounter;
                    break;
                }
            }
            return result;
        }

        public int IndexOf(Guid lguid) {
            int loopCounter;
            int result;
            result = -1;
            for(loopCounter = 0; (loopCounter < this.Count); loopCounter++) {
                if((this[loopCounter].GUID == lguid)) {
                    result = loopCounter;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns at once, and callers should poll loaded. The worker reads Count and entries
        /// live, so entries added during the pass are also handled.
        /// </summary>
        public void loadUpdateESXiFiles() {
            this.loaded = false;
            // Download host updates in a thread
            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate(object arg) {
                try {
                    for(int counter = 0; (counter < this.Count); counter++) {
                        this.AddFile(this[counter]);
                    }
                } catch {
                } finally {
                    this.loaded = true;
                }
            }));
        }

        /// <summary>
        /// CollectionBase.Clear does not go through this class's RemoveAt, so clearing leaves files
        /// on disk. A null result from the manager leaves the list empty and logs 0.
        /// </summary>
        public void loadUpdatesESXi() {
            this.Clear();
            pxeUpdateESXi[] lupdates = Globals.PXEManager.getUpdatesESXi();
            if(lupdates != null) {
                foreach(pxeUpdateESXi updatesESXi in lupdates) {
                    this.List.Add(updatesESXi);
                }
            }
            Globals.log.InfoFormat("Loaded {0} Updates ", lupdates != null ? lupdates.Length : 0);
        }

        /// <summary>
        /// Removes the first entry with this version. It throws when none matches.
        /// </summary>
        public void Remove(string lupdateESXi) {
            int index;
            index = this.IndexOf(lupdateESXi);
            if((index != -1)) {
                this.RemoveAt(index);
            } else {
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Throws IndexOutOfRangeException when no entry has this GUID.
        /// </summary>
        public void Remove(Guid guid) {
            int index;
            index = this.IndexOf(guid);
            if((index != -1)) {
                this.RemoveAt(index);
            } else {
                throw new IndexOutOfRangeException();
            }
        }

        public void RemoveAt(int index) {
            try {
                // The updates of one pool share its folder, so only the last one removes it.
                pxeUpdateESXi lupdateESXi = this[index];
                bool shared = false;
                // For example, with entries A and B in pool P and C in pool Q: removing A deletes
                // only A's file, then removing B deletes the P folder, and removing C deletes the
                // Q folder.
                for(int i = 0; i < this.Count; i++)
                    shared |= (i != index) && (this[i].poolGuid == lupdateESXi.poolGuid);
                if(shared)
                    File.Delete(Path.Combine(this.AbsolutePath(lupdateESXi), lupdateESXi.property.relativePath));
                else
                    Settings.deleteDirectory(this.AbsolutePath(lupdateESXi));
                // The entry leaves the list only after its deletion succeeds. An exception, such
                // as a bad index, is logged and the entry stays.
                this.List.RemoveAt(index);
            } catch(Exception ex) {
                Globals.LogException(ex);
            }
        }


    }
}
