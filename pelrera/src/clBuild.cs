/*
 * Holds one build's metadata and mirrors its files into a folder under
 * Settings.RepositoryDirectory that is named by the build's GUID. loadBuildFiles fills that folder
 * in one of two ways. In all-in-one mode it copies each file from Settings.pathBuildFile, using
 * the file's GUID as the source name. Otherwise it waits to take the shared Globals.loading flag,
 * checks each file's MD5 and fetches missing or mismatched files block by block through
 * Globals.PXEManager. The private _Downloaded flag records success and makes later calls return
 * early, while unload deletes the folder and clears that flag.
 */
using System;
using System.IO;
using vimPXE;
using pxeutil;
using log4net;

namespace pelrera
{
    /// <summary>
    /// Build to be used inside the TFTP Server
    /// </summary>
    public class clBuild : pxeHostBuild
    {
   
        
        
        /// <summary>
        /// Set only after every file in FileList has been copied or verified; read through
        /// Downloaded and reset by unload.
        /// </summary>
        private bool _Downloaded = false;

        public clBuild()
        {
            // A fresh GUID keeps a new build from looking empty to loadBuildFiles, which skips
            // Guid.Empty; FrompxeHostBuild overwrites it.
            this.GUID = Guid.NewGuid();
        }
        /// <summary>
        /// Download all file of the Build
        /// </summary>
        public void loadBuildFiles()
        {
            // Records whether this call set Globals.loading, so the finally block releases only a
            // flag this call owns.
            bool loadingTaken = false;
            try
            {
                // Builds already downloaded or with an empty GUID are left alone; finally still
                // runs, but loadingTaken is false.
                if (_Downloaded || this.GUID == Guid.Empty)
                    return;
                // if it's All_In_one copy the files from build local dir
                if (Settings.AllInOne)
                {
                    Globals.log.InfoFormat("Build :{0}  Name:{1} starting local copy ", GUID.ToString(), name);
                    foreach (pxeFileListType file in this.FileList)
                    {
                        string LocalFilePath = BuildFilePath(file.Name);
                        Settings.CheckDir(AbsolutePath);
                        // Source files are named by each entry's GUID, not its name; overwrite
                        // true replaces any older local copy.
                        string fn = Path.Combine(Settings.pathBuildFile, file.GUID.ToString());
                        File.Copy(fn, LocalFilePath, true);
                        Globals.log.DebugFormat("Build :{0}  Name:{1} Copy File {2} to {3} ", GUID.ToString(), name, fn, LocalFilePath);
                    }
                    Globals.log.InfoFormat("Build :{0}  Name:{1} finished local copy", GUID.ToString(), name);
                    // This branch makes no MD5 check and never takes Globals.loading.
                    _Downloaded = true;
                    return;
                }
                // If is splitted wait for the load of build files
                // The flag is tested and taken in one step, so two threads never load at once.
                while (true)
                {
                    lock (typeof(clBuild))
                        if (!Globals.loading) { Globals.loading = loadingTaken = true; break; }
                    // Polls once per second; if Globals.connected becomes false while waiting, the
                    // method returns without downloading or taking the flag.
                    System.Threading.Thread.Sleep(1000);
                    if (!Globals.connected)
                        return;
                }
                Globals.log.InfoFormat("Build :{0}  Name:{1} starting check ", GUID.ToString(), name);
                foreach (pxeFileListType file in this.FileList)
                {
                    string LocalFilePath = BuildFilePath(file.Name);
                    
                    // A file is fetched when it is absent or its hash differs from file.MD5; a
                    // matching file is skipped.
                    if (!File.Exists(LocalFilePath) || (File.Exists(LocalFilePath) && md5.MD5Hash(LocalFilePath) != file.MD5))
                    {

                        Settings.CheckDir(AbsolutePath);
                        int retry = 0;
                        do
                        {
                            pxeFileSplitInfo splitFile = new pxeFileSplitInfo();
                            splitFile.blockSize = Settings.GlobalSettings.DownloadBlockSize;
                            // Example: Size 2500 with blockSize 1000 gives ceil(2.5) = 3 splits,
                            // the last one shorter; Size 0 gives 0 splits, so nothing is
                            // requested.
                            splitFile.totalNumberSplit = Convert.ToInt32(Math.Ceiling((float)file.Size / (float)splitFile.blockSize));
                            // When getBuildFile returns false, nothing is written in this attempt
                            // and the MD5 check below decides whether to retry.
                            if (Globals.PXEManager.getBuildFile(file, splitFile))
                            {
                                Settings.CheckDir(AbsolutePath);
                                // FileMode.Create truncates any earlier partial or mismatched copy
                                // before the splits are appended.
                                FileStream _FileStream = new FileStream(LocalFilePath, FileMode.Create, FileAccess.Write);

                                for (int t = 0; t < splitFile.totalNumberSplit; t++)
                                {
                                    // The split index is set on the shared splitFile before each
                                    // request, so parts are written in order 0 to
                                    // totalNumberSplit-1.
                                    splitFile.split = t;
                                    byte[] rbuffer = Globals.PXEManager.getBuildFileSplit(file, splitFile);
                                    _FileStream.Write(rbuffer, 0, rbuffer.Length);
                                    if (splitFile.totalNumberSplit > 1)
                                        Globals.log.InfoFormat("Build:{0} File:{1} Part{2}/{3} dowloaded", GUID.ToString(), file.Name, t + 1, splitFile.totalNumberSplit);
                                    
                                    rbuffer = null;
                                    
                                }
                                _FileStream.Close();
                                _FileStream = null;
                            }
                            Globals.log.InfoFormat("Build:{0} File:{1} MD5:{2}  dowloaded", GUID.ToString(), file.Name, file.MD5);
                            splitFile = null;
                            // md5 check
                            string FileMD5 = md5.MD5Hash(LocalFilePath);
                            if (FileMD5 == file.MD5)
                            {
                                // md5 ok
                                GC.Collect();
                                Globals.log.InfoFormat("Build:{0} File:{1} MD5:{2}  dowloaded", GUID.ToString(), file.Name, file.MD5);
                                break;
                            }
                            else
                            {
                                Globals.log.ErrorFormat("Build:{0} File:{1} MD5:{2} instead of {3}  MD5 Check Error", GUID.ToString(), file.Name, FileMD5, file.MD5);
                                // retry
                                ++retry;
                            }
                        } while (retry <= 3);
                        // The loop runs while retry <= 3, so each file gets up to four attempts;
                        // after that the build is disabled and the method returns with _Downloaded
                        // still false.
                        if (retry > 3)
                        {
                            //impossibile to recover
                            Globals.log.ErrorFormat("Build:{0} File:{1} MD5 Check Error disabling Build", GUID.ToString(), file.Name);
                            // Disables the build by GUID and stops processing the remaining files.
                            Globals.PXEManager.buildDisable(this.GUID);
                            GC.Collect();
                            return;
                        }
                    }
                    else
                    {
                        
                        Globals.log.DebugFormat("File:{0} MD5:{1} already exist skipped", file.Name, file.MD5);
                    }

                }
                Globals.log.InfoFormat("End dowload Build:{0} Name:{1} ", GUID, name);
                _Downloaded = true;
            }
            catch (Exception e)
            {
                // Any exception, including the IOException from BuildFilePath, ends the load with
                // _Downloaded unchanged.
                Globals.LogException(e);
                Globals.log.ErrorFormat("Error to load build:{0} Name:{1} ", GUID, name);
            }
            finally
            {
                // Only the call that took the flag clears it; an early return leaves another
                // call's download marked as running.
                if (loadingTaken) Globals.loading=false;
            }
        }
        /// <summary>
        /// Remove all file and directory
        /// </summary>
        public void unload()
        {
            Globals.log.InfoFormat("Remove build directory {0}", this.AbsolutePath);
            // Clearing _Downloaded lets the next loadBuildFiles call fetch or copy every file
            // again.
            Settings.deleteDirectory(this.AbsolutePath);
            _Downloaded = false;
        }
        /// <summary>
        /// Copy the data of a host build into this build, return null if it fails
        /// </summary>
        /// <param name="lbuild"></param>
        /// <returns></returns>
        public clBuild FrompxeHostBuild(pxeHostBuild lbuild)
        {
            // Returns this instance on success so the call can be chained; an exception during the
            // assignments yields null instead.
            try
            {
                build = lbuild.build;
                FileList = lbuild.FileList;
                GUID = lbuild.GUID;
                MinorVersion = lbuild.MinorVersion;
                name = lbuild.name;
                note = lbuild.note;
                MajorVersion = lbuild.MajorVersion;
                stateless = lbuild.stateless;
                enabled = lbuild.enabled;
                return this;
            }
            catch
            {
                return null;
            }
        }
        public string DiskPath()
        {
            // Relative path builds plus the GUID, joined with the platform separator; HTTPDiskPath
            // builds the same path with '/'.
            return "builds" + Path.DirectorySeparatorChar + GUID.ToString();
        }
        private string BuildFilePath(string fileName)
        {
            // Resolves fileName against the build folder and throws unless the result starts with
            // that folder plus a separator; e.g. "../x" resolves beside the folder and is
            // rejected, and the comparison ignores case.
            string basePath = Path.GetFullPath(AbsolutePath);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            // The trailing separator stops a sibling folder whose name merely starts with the
            // build folder's name from matching.
            string prefix = basePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                throw new IOException(String.Format("Build file name {0} is outside the build directory", fileName));
            return fullPath;
        }
        public string AbsolutePath
        {
            get
            {
                // Example: a repository directory R gives R, then builds, then the GUID, joined
                // with the platform separator.
                return Settings.RepositoryDirectory + Path.DirectorySeparatorChar + DiskPath();
            }
        }
        public string HTTPDiskPath()
        {
            return "builds" + "/" + GUID.ToString();
        }

        /// <summary>
        /// Toegle by readonly propierty Downloaded if the build is completly downloaded
        /// </summary>
        public bool Downloaded
        {
            get {
                return _Downloaded;
            }
            
        }
        public override string ToString()
        {
            // Fixed label followed by MajorVersion.MinorVersion and build, e.g. 6, 7 and 1234 give
            // "6.7 build-1234" after the label.
            return String.Format("VMware ESXi {0}.{1} build-{2}",MajorVersion,MinorVersion,build);
        }
        public string ToString(bool shortForm)
        {
            // Short form, e.g. "6.7 v1234"; otherwise it falls back to ToString().
            if (shortForm)
                return String.Format("{0}.{1} v{2}", MajorVersion, MinorVersion, build);
            else
                return this.ToString();
        }

        public bool Embeded
        {
            // Constant true for every instance.
            get { return true; }
        }

        
    }
}
