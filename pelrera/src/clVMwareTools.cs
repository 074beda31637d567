/*
 * Keeps an in-memory list of tool package descriptors and mirrors each one into its own GUID-named
 * folder under the repository's vmtools directory. loadVMwareTools fills the list from
 * Globals.PXEManager. loadVMToolsFiles then runs AddFile for each entry on a pool thread, which
 * copies or downloads the package in chunks and then unpacks it or checks its MD5. Globals.loading
 * is the shared flag that downloads wait on and set, and RemoveAt deletes a tool's folder along
 * with its entry.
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
    /// Contains all VMware Tools
    /// </summary>
    public class clVMwareTools : System.Collections.CollectionBase {
        /// <summary>
        /// Folder name placed between Settings.RepositoryDirectory and each tool's GUID folder.
        /// </summary>
        private const string vmtoolsDirectory = "vmtools";
        /// <summary>
        /// Set false when loadVMToolsFiles starts and true only after its background loop has run
        /// AddFile on every entry.
        /// </summary>
        public bool loaded;

        public clVMwareTools() {
            this.loaded = false;
        }

        public virtual vimPXE.pxeVMwareTool this[int Index] {
            get {
                return (vimPXE.pxeVMwareTool)this.List[Index];
            }
            set {
                this.List[Index] = value;
            }
        }

        /// <summary>
        /// Linear search for the first entry whose GUID matches; getter and setter both throw
        /// IndexOutOfRangeException when none does, so AbsolutePath(Guid) checks exist first.
        /// </summary>
        public virtual vimPXE.pxeVMwareTool this[Guid lguid] {
            get {
                for(int loopCounter = 0; (loopCounter < this.Count); loopCounter++) {
                    if((this[loopCounter].GUID == lguid)) {
                        return (vimPXE.pxeVMwareTool)this.List[loopCounter];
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
        /// Returns null both when the GUID is not in the list and, after logging, when lookup or
        /// path building throws.
        /// </summary>
        public string AbsolutePath(Guid lguid) {
            try {
                if((this.exist(lguid))) {
                    return AbsolutePath(this[lguid]);
                }
                return null;
            } catch(Exception ex) {
                Globals.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds RepositoryDirectory\vmtools\&lt;GUID&gt;; the tool need not be in this list.
        /// </summary>
        public string AbsolutePath(pxeVMwareTool lvmtool) {
            try {
                return (Path.Combine(Path.Combine(Settings.RepositoryDirectory, vmtoolsDirectory), lvmtool.GUID.ToString()));
            } catch(Exception ex) {
                Globals.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the new index from the underlying list, or -1 after logging if adding fails.
        /// </summary>
        public int Add(pxeVMwareTool lvmtool) {
            try {
                return this.List.Add(lvmtool);
            } catch(Exception ex) {
                Globals.LogException(ex);
                return -1;
            }
        }

        public virtual void AddFile(pxeVMwareTool lvmtool) {
            // The package always lives as vmtools.tgz inside the tool's GUID folder.
            string vmtoolsTgzFileName = Path.Combine(this.AbsolutePath(lvmtool), "vmtools.tgz");
            try {
                // Skips the tool when it is already in place: in junction mode the folder only has
                // to exist, otherwise the tgz must exist and its MD5 must equal lvmtool.MD5.
                if((Settings.useJunctionPoint &&
                            Directory.Exists(AbsolutePath(lvmtool))) ||
                    ((!Settings.useJunctionPoint)
                                && File.Exists(vmtoolsTgzFileName) &&
                                (md5.MD5Hash(vmtoolsTgzFileName) == lvmtool.MD5))) {
                    Globals.log.InfoFormat("vmtools version:{0} Guid:{1} MD5:{2} already present", lvmtool.version, lvmtool.GUID.ToString(), lvmtool.MD5);
                    return;
                }
                // In all-in-one mode the package is copied, overwriting, from a local file named
                // by the GUID under Settings.pathEvteToTools.
                if(Settings.AllInOne) {
                    Globals.log.InfoFormat("VMtools :{0}  Version:{1} starting local copy ", lvmtool.GUID.ToString(), lvmtool.version);
                    Settings.CheckDir(this.AbsolutePath(lvmtool));
                    string source = Path.Combine(Settings.pathEvteToTools, lvmtool.GUID.ToString());
                    File.Copy(source, vmtoolsTgzFileName, true);
                    Globals.log.InfoFormat("VMtools :{0}  Version:{1} finished local copy", lvmtool.GUID.ToString(), lvmtool.version);
                } else {
                    // Waits in 5-second steps, at least once, until Globals.loading is clear, and
                    // returns without downloading if the connection drops meanwhile.
                    do {
                        Thread.Sleep(5000);
                        if(!Globals.connected) {
                            return;
                        }
                    } while(Globals.loading);
                    Globals.loading = true;
                    Globals.log.InfoFormat("vmtools version:{0} Guid:{1} missing - Downloading ", lvmtool.version, lvmtool.GUID.ToString());
                    pxeFileSplitInfo lsplitFileInfo = new pxeFileSplitInfo();
                    lsplitFileInfo.blockSize = pelrera.Settings.GlobalSettings.DownloadBlockSize;
                    // Chunk count rounds up: Size 2,500,000 with block size 1,000,000 gives
                    // ceil(2.5) = 3 chunks, the last partial; Size 2,000,000 gives exactly 2.
                    lsplitFileInfo.totalNumberSplit = System.Convert.ToInt32(Math.Ceiling(lvmtool.Size / (float)lsplitFileInfo.blockSize));
                    Settings.CheckDir(this.AbsolutePath(lvmtool));

                    // Download  
                    if((Globals.PXEManager.getvmToolsFile(lvmtool, lsplitFileInfo) == true)) {
                        FileStream ufs = new FileStream(vmtoolsTgzFileName, FileMode.Create);
                        // Chunks are fetched one at a time in index order and appended, so the
                        // file is rebuilt in sequence.
                        for(int counter = 0; (counter < lsplitFileInfo.totalNumberSplit); counter += 1) {
                            lsplitFileInfo.split = counter;
                            byte[] vmtoolsSplit;
                            vmtoolsSplit = Globals.PXEManager.getvmToolsFileSplit(lvmtool, lsplitFileInfo);
                            ufs.Write(vmtoolsSplit, 0, vmtoolsSplit.Length);
                            Globals.log.InfoFormat("vmtools Part {2}/{3} version:{0} Guid:{1}  Downloaded  ", lvmtool.version, lvmtool.GUID.ToString(), counter + 1, lsplitFileInfo.totalNumberSplit);
                            vmtoolsSplit = null;
                        }
                        ufs.Close();
                    }
                    GC.Collect();
                    Globals.log.InfoFormat("vmtools version:{0} Guid:{1} Downloaded  ", lvmtool.version, lvmtool.GUID.ToString());
                }
                //Extract !!
                Settings.CheckDir(AbsolutePath(lvmtool));

                // Junction mode unpacks the tgz into the tool's folder; otherwise the tgz is kept
                // and only its MD5 is checked, a mismatch being just logged.
                if(Settings.useJunctionPoint) {
                    MyUntar.untar(vmtoolsTgzFileName, AbsolutePath(lvmtool));
                } else {
                    if(md5.MD5Hash(vmtoolsTgzFileName) != lvmtool.MD5) {
                        Globals.log.ErrorFormat("vmtools version:{0} Guid:{1} MD5 check failed  ", lvmtool.version, lvmtool.GUID.ToString());
                        GC.Collect();
                    }
                }
                GC.Collect();
            } catch(Exception ex) {
                Globals.LogException(ex);
                // On error the tool's folder is removed so the skip test at the top will not take
                // a partial copy as present; errors during removal are ignored.
                try {
                    if((this.AbsolutePath(lvmtool) != null)
                                && Directory.Exists(this.AbsolutePath(lvmtool))) {
                        Settings.deleteDirectory(this.AbsolutePath(lvmtool));
                    }
                } catch {
                }
            } finally {
                // Clears the shared download flag on every exit from the try block, including the
                // early returns.
                Globals.loading = false;
            }
        }

        public bool Contain(Guid lguid) {
            return !(this.IndexOf(lguid) == -1);
        }

        public pxeVMwareTool[] ConvertToArray() {
            pxeVMwareTool[] ar = new pxeVMwareTool[this.Count];
            for(int i = 0; i < this.Count; i++) {
                ar[i] = this[i];
            }
            return ar;
        }


        /// <summary>
        /// Clears entries through List.RemoveAt rather than this class's RemoveAt, so tool folders
        /// on disk are left in place.
        /// </summary>
        public void Dispose() {
            Globals.log.Info("Dispose VMWare Tools ");
            while(Count > 0) {
                this.List.RemoveAt(0);
            }
        }

        public bool exist(Guid lguid) {
            return !(this.IndexOf(lguid) == -1);
        }

        /// <summary>
        /// Matches on version string, not GUID, returning the first match or -1.
        /// </summary>
        public int IndexOf(string lbuild) {
            int loopCounter;
            int result;
            result = -1;
            for(loopCounter = 0; (loopCounter < this.Count); loopCounter++) {
                if((this[loopCounter].version == lbuild)) {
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
        /// Returns at once; the work runs on a thread-pool thread, so callers poll loaded to learn
        /// when every entry has been processed.
        /// </summary>
        public void loadVMToolsFiles() {
            this.loaded = false;
            // Download vmTools in a thread
            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate(object arg) {
                for(int counter = 0; (counter < this.Count); counter++) {
                    this.AddFile(this[counter]);
                }
                this.loaded = true;
                // Runs only after the loop, so links are created once all packages have been
                // handled.
                Globals.Hosts.CreateVMtoolsLink();
            }));
        }

        /// <summary>
        /// Appends the server's tools without clearing existing entries; a null reply adds nothing
        /// and logs a count of 0.
        /// </summary>
        public void loadVMwareTools() {
            pxeVMwareTool[] lvmTools = Globals.PXEManager.getvmTools();
            if(lvmTools != null) {
                foreach(pxeVMwareTool vmTools in lvmTools) {
                    this.List.Add(vmTools);
                }
            }
            Globals.log.InfoFormat("Loaded {0} vmTools", lvmTools != null ? lvmTools.Length : 0);
        }

        /// <summary>
        /// Removes the first entry with this version, deleting its folder too; throws
        /// IndexOutOfRangeException if no version matches.
        /// </summary>
        public void Remove(string vmTool) {
            int index;
            index = this.IndexOf(vmTool);
            if((index != -1)) {
                this.RemoveAt(index);
            } else {
                throw new IndexOutOfRangeException();
            }
        }

        public void Remove(Guid guid) {
            int index;
            index = this.IndexOf(guid);
            if((index != -1)) {
                this.RemoveAt(index);
            } else {
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// The folder is deleted before the list entry, so if deletion throws the entry stays and
        /// the exception is only logged.
        /// </summary>
        public void RemoveAt(int index) {
            try {
                Settings.deleteDirectory(this.AbsolutePath(this[index]));
                this.List.RemoveAt(index);
            } catch(Exception ex) {
                Globals.LogException(ex);
            }
        }


    }
}
