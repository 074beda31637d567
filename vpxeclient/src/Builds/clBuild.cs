using System;
using System.IO;
using vimPXE;

namespace vpxeclient.Builds
{
    /// <summary>
    /// A build in the repository, with its file list and the upload of its files to the manager.
    /// </summary>
    public class clBuild : pxeHostBuild
    {
        public clBuild()
        {
            GUID = Guid.NewGuid();
        }

        public clBuild(Guid g)
        {
            GUID = g;
        }

        public clBuild(string g)
        {
            GUID = new Guid(g);
        }

        public void Dispose()
        {
            Globals.log.Info("Dispose Build " + name);
        }

        /// <summary>
        /// A scripted (kickstart) install needs a stateful build of version 4.1 or later.
        /// </summary>
        public bool AnacondaSupport
        {
            get { return !stateless && (MajorVersion > 4 || (MajorVersion == 4 && MinorVersion > 0)); }
        }

        /// <summary>
        /// Copies every field from lbuild onto this object and returns it. FileList is shared by
        /// reference, not copied. A null lbuild returns null instead of throwing.
        /// </summary>
        public clBuild FromWebHostBuild(pxeHostBuild lbuild)
        {
            try
            {
                build = lbuild.build;
                name = lbuild.name;
                FileList = lbuild.FileList;
                GUID = lbuild.GUID;
                MinorVersion = lbuild.MinorVersion;
                note = lbuild.note;
                MajorVersion = lbuild.MajorVersion;
                stateless = lbuild.stateless;
                customInstall = lbuild.customInstall;
                enabled = lbuild.enabled;
                return this;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Marks every file as waiting for upload. Throws if FileList is null.
        /// </summary>
        public void startUpload()
        {
            for (int i = 0; i < FileList.Length; i++)
            {
                FileList[i].State = pxefileListState.waiting_uploading;
            }
        }

        /// <summary>
        /// Sends every file of FileList from ldir to the manager: buildFileAdd opens the upload,
        /// then buildFileAddSplit carries it in blocks of the global block size. Stops at the
        /// first file the manager refuses and returns false.
        /// </summary>
        public bool upload(string ldir)
        {
            try
            {
                startUpload();
                foreach (pxeFileListType file in FileList)
                {
                    pxeFileSplitInfo split = new pxeFileSplitInfo();
                    split.blockSize = Settings.GlobalSettings.DownloadBlockSize;
                    split.totalNumberSplit = Math.Max(1, (int)Math.Ceiling(file.Size / (double)split.blockSize));
                    file.State = pxefileListState.uploading;
                    if (!Globals.PXEManager.buildFileAdd(file, split))
                        return false;
                    using (FileStream fs = File.OpenRead(Path.Combine(ldir, file.Name)))
                    {
                        for (split.split = 0; split.split < split.totalNumberSplit; split.split++)
                        {
                            byte[] block = new byte[Math.Min(split.blockSize, file.Size - split.split * split.blockSize)];
                            int read = 0;
                            while (read < block.Length)
                                read += fs.Read(block, read, block.Length - read);
                            Globals.log.InfoFormat("Upload build:{0} file:{1} Part {2}/{3}", name, file.Name, split.split + 1, split.totalNumberSplit);
                            if (!Globals.PXEManager.buildFileAddSplit(block, file, split))
                            {
                                Globals.log.ErrorFormat("{0} failed to upload", file.Name);
                                return false;
                            }
                        }
                    }
                    file.State = pxefileListState.present;
                }
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                // frees the manager's upload slot, else every later upload is refused
                try { Globals.PXEManager.abortUpload(); } catch (Exception) { }
                return false;
            }
        }

        /// <summary>
        /// For example, major version 5 and build 799733 give "ESX5i Build 799733".
        /// </summary>
        public override string ToString()
        {
            return String.Format("ESX{0}i Build {1}", MajorVersion, build.ToString());
        }

        /// <summary>
        /// Builds a plain pxeHostBuild for web callers. FileList is shared with this object.
        /// </summary>
        public pxeHostBuild ToWebHostBuild()
        {
            try
            {
                pxeHostBuild lbuild = new pxeHostBuild();
                lbuild.build = build;
                lbuild.name = name;
                lbuild.FileList = FileList;
                lbuild.GUID = GUID;
                lbuild.MinorVersion = MinorVersion;
                lbuild.note = note;
                lbuild.MajorVersion = MajorVersion;
                lbuild.stateless = stateless;
                lbuild.customInstall = customInstall;
                lbuild.enabled = enabled;
                return lbuild;
            }
            catch
            {
                return null;
            }
        }
    }
}
