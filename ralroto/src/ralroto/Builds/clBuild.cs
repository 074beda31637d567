/*
 * Adds conversion and file-list helpers to the build record. FromWebHostBuild copies every field
 * of a received record into this instance, and ToWebHostBuild copies them into a new record. The
 * two mirror each other and must be edited together when a field is added. The file list
 * round-trips through XML with loadFilesList and saveFilesList, and startUpload marks every entry
 * as waiting to upload.
 */
using System;


namespace ralroto.Builds
{
    /// <summary>
    /// Classe che rappresenta il build
    /// </summary>
    public class clBuild : pxeHostBuild
    {
        public clBuild()
        {
            // A new build gets a fresh random GUID; the other constructors reuse an existing
            // identity.
            GUID = Guid.NewGuid();
        }

        public clBuild(Guid g)
        {
            GUID = g;
        }

        public clBuild(string g)
        {
            // new Guid(string) throws FormatException on text that is not a GUID.
            GUID = new Guid(g);
        }

        /// <summary>
        /// Distrugge il build
        /// </summary>
        public void Dispose()
        {
            Globals.log.Info("Dispose Build " + name);
        }

        /// <summary>
        /// The GUID is overwritten too, so this instance takes the source's identity whichever
        /// constructor made it. A null source throws inside the try and yields null.
        /// </summary>
        public clBuild FromWebHostBuild(pxeHostBuild lbuild)
        {
            try
            {
                build = lbuild.build;
                name = lbuild.name;
                // The array reference is shared, not copied, so file state changes show in both
                // objects.
                FileList = lbuild.FileList;
                GUID = lbuild.GUID;
                MinorVersion = lbuild.MinorVersion;
                name = lbuild.name;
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
        /// Carica i file del build a partire dalla codifica XML
        /// </summary>
        /// <param name="st">Codifica XML</param>
        public void loadFilesList(string st)
        {
            try
            {
                // Empty text leaves the current list untouched. A failure is only logged, and the
                // assignment never runs, so the list also stays unchanged.
                if (st == String.Empty)
                    return;

                FileList = pxeFileListType.DeserializeObject(st);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public string saveFilesList()
        {

            return pxeFileListType.SerializeObject(FileList);
        }

        public void startUpload()
        {
            // FileList must be set first; a null array throws here.
            for (int i = 0; i < FileList.Length; i++)
            {
                FileList[i].State = pxefileListState.waiting_uploading;
            }
        }

        public override string ToString()
        {
            // For MajorVersion 5 and build 123456 this gives "ESX5i Build 123456".
            return String.Format("ESX{0}i Build {1}", MajorVersion, build.ToString());
        }

        public pxeHostBuild ToWebHostBuild()
        {
            try
            {
                pxeHostBuild lbuild = new pxeHostBuild();

                lbuild.build = build;
                lbuild.name = name;
                // The new record shares this build's array rather than a copy.
                lbuild.FileList = FileList;
                lbuild.GUID = GUID;
                lbuild.MinorVersion = MinorVersion;
                lbuild.name = name;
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
