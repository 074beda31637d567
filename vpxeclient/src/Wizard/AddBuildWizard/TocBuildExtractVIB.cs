/*
 * Unpacks a package chosen earlier in the wizard into a fresh temp folder on a worker thread,
 * reads its descriptor or metadata and shows the build details, with every UI change marshalled
 * through Invoke or BeginInvoke. OnActivate resets the page and starts ExtractVMware, which picks
 * a route from the file extension and the files it finds: a single .vib, an image with
 * metadata.zip, an image with the profile metadata zip, or one with metadata.xml. On the profile
 * route ESXi5profilesManagement fills a grid, and Next then reaches ValidateData. ValidateData
 * runs ESXi5profilesPostManagement, which unpacks the chosen profile's boot VIBs, writes an imgdb
 * tar.gz through CreateTar and registers the file list in Build.PXEFiles. The aborted flag is set
 * by abort before the thread is killed, and it tells the worker, the progress handlers and the
 * catch blocks to skip UI work and delete the temp folder.
 */
namespace vpxeclient.Wizard.AddBuildWizard
{
   using ICSharpCode.SharpZipLib.GZip;
   using ICSharpCode.SharpZipLib.Tar;
   using pxeutil;
   using SevenZip;
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.IO;
   using System.Resources;
   using System.Threading;
   using System.Windows.Forms;
   using System.Xml;
   using VMware.CustomControls;
   using VMware.CustomControls.GridViewEx;
   using VMware.CustomControls.GridViewEx.Columns;
   using VMware.CustomControls.GridViewEx.Painters;
   using VpxClientCommon;
   using VpxClientCommon.Util;
   using VpxClientCommon.WizardFramework;
   using vpxeclient;
   using vpxeclient.Build;
   using vpxeclient.Controls.GridView;
   using vimPXE;

   /// <summary>
   /// Wizard page that unpacks the chosen package on a worker thread, shows its metadata and, for
   /// images with profiles, builds the boot file list from the profile the user picks.
   /// </summary>
   public class TocBuildExtractVIB : TocWzPage
   {

      # region Private Fields

      /// <summary>Thread for batch extraction.</summary>
      private Thread worker;

      /// <summary>Indicates if the extraction was aborted by the user.</summary>
      private bool aborted = false;

      /// <summary>Indicates if the Wizard was validated .</summary>
      private bool IsValidate = false;

      private delegate void SetOverwriteDelegate(FileOverwriteEventArgs args);
      /// <summary>
      /// Typed delegate so FileInfoEventArgs can be passed through Invoke's argument array to the
      /// UI thread.
      /// </summary>
      private delegate void SetInfoDelegate(FileInfoEventArgs args);
      /// <summary>
      /// Typed delegate used by extr_Extracting to pass ProgressEventArgs through Invoke's argument
      /// array.
      /// </summary>
      private delegate void SetProgressDelegate(ProgressEventArgs args);

      /// <summary>
      /// Created once with the page and reused on every visit. It holds vmware.xml from the profile
      /// metadata zip between ESXi5profilesManagement and the later ESXi5profilesPostManagement
      /// call.
      /// </summary>
      MemoryStream streamVMwareXML = new MemoryStream();

      /// <summary>
      /// The constructor sets it false, and ExtractVMware sets it true at the end of each run that
      /// was not aborted. It is one of the three flags First_extr_ExtractionFinished requires.
      /// </summary>
      bool vmwextract = false;

      /// <summary>
      /// One of the three flags First_extr_ExtractionFinished checks. The constructor sets it
      /// false.
      /// </summary>
      bool ciscoExtract = false;

      /// <summary>
      /// One of the three flags First_extr_ExtractionFinished checks. The constructor sets it
      /// false.
      /// </summary>
      bool emcExtract = false;

      /// <summary>
      /// True while the page is waiting for a profile choice, and it routes ValidateData to
      /// ESXi5profilesPostManagement. OnActivate clears it and ESXi5profilesManagement sets it.
      /// </summary>
      bool ESXi5ProfileManagement = false;

      bool metadataESXi5 = false;

      #endregion Private Fields

      #region Public Fields

      /// <summary>List of esx5 files names</summary>
      public List<VIB5File> ESX5BootFileList;

      public string ciscoDirectory = "";

      public string emcDirectory = "";

      /// <summary>
      /// Temp folder for the current run. ExtractVMware assigns it on the UI thread. It is the base
      /// for all extraction and for the CombineWithinDirectory checks, and it is deleted when a run
      /// is aborted.
      /// </summary>
      public string vmwDirectory = "";

      /// <summary>
      /// Set only in ESXi5profilesPostManagement, from the text after the last dot of a vibID.
      /// </summary>
      public string lblBuild;

      /// <summary>
      /// Comes from buildDate in a descriptor, releaseDate in metadata.xml, or the creation time of
      /// the selected profile row, depending on the route.
      /// </summary>
      public string lblBuildDate;

      /// <summary>
      /// Set to "5" together with lblBuild in ESXi5profilesPostManagement.
      /// </summary>
      public string lblESXVersion;

      /// <summary>
      /// ExtractVMware sets it to the matched entry name, and ESXi3Management sets it to a fixed
      /// string. The final UI step of ExtractVMware treats null as no build found.
      /// </summary>
      public string lblProduct;

      /// <summary>
      /// For metadata.xml it becomes "version-releaseBuild". In ExtractVMware it is read from the
      /// descriptor. ESXi5profilesPostManagement reads it only to decide whether to fill lblBuild.
      /// </summary>
      public string lblVersion;

      /// <summary>
      /// Shown as the VIB file name. It comes from vibID in a descriptor or from the package name
      /// in metadata.xml.
      /// </summary>
      public string lblVibID;

      public string lblVibType;

      public string lblVibVersion;

      /// <summary>
      /// Parsed profile documents, one per file in the profiles folder. The grid row index selects
      /// the entry in ESXi5profilesPostManagement.
      /// </summary>
      public XmlDocument[] xmlProfiles = null;

      #endregion Public Fields

      #region Public Constructors

      /// <summary>Used by the visual designer.</summary>

      public TocBuildExtractVIB()
      {
         // No wizard is attached here. OnActivate and the worker cast mWizard to
         // FormAddBuildWizard, so pages in real use come from the other constructor.
         InitializeComponent();
      }

      /// <summary>
      /// mWizard must be a FormAddBuildWizard, because every later use casts it to that type.
      /// </summary>
      public TocBuildExtractVIB(VpxClientCommon.WizardFramework.TocWizard myBoss)
      {
         InitializeComponent();
         mTitle = "VMware Version";
         mSubtitle = "Extracting Files";
         mTocEntry = "Extracting Files";
         // The extraction flags start cleared, so the view switch in First_extr_ExtractionFinished
         // stays off until they are all set.
         vmwextract = false;
         ciscoExtract = false;
         emcExtract = false;
         mWizard = myBoss;
      }

      #endregion Public Constructors

      #region Public Methods

      /// <summary>
      /// Sets the flag before aborting the thread so the catch and finally blocks in ExtractVMware
      /// and the progress handlers see it and skip UI updates.
      /// </summary>
      public void abort()
      {
         // Must come before Abort. The ThreadAbortException can land in any catch or finally
         // block, and those blocks read this flag to decide whether to touch the UI or delete the
         // temp folder.
         aborted = true;
         if (worker != null)
         {
            // Thread.Abort raises ThreadAbortException inside the worker. The exception is
            // rethrown at the end of each catch, so the finally in ExtractVMware still runs and
            // removes vmwDirectory. A null worker means the page was never activated.
            worker.Abort();
         }
      }

      /// <summary>
      /// Runs on each visit to the page: resets the view and state and starts a new extraction
      /// thread. Next and Back stay disabled until the worker re-enables them.
      /// </summary>
      public override void OnActivate()
      {
         // The page always opens in the extraction view, with the result group and the profile
         // grid hidden, whatever the previous visit left visible.
         _grpVibName.Visible = false;
         _pnlESXi5.Visible = false;
         _grpExtract.Visible = true;
         _grpExtract.Dock = DockStyle.Fill;
         _pnlESXi5.Dock = DockStyle.None;
         // Cleared so a profile list from a previous visit is never used for this package.
         this.xmlProfiles = null;


         // Shows the package path the worker will open. The worker reads the same DiskPathVMware
         // value again through Invoke.
         _lblDiskPath.Text = ((FormAddBuildWizard)mWizard).DiskPathVMware;
         ((FormAddBuildWizard)mWizard).NextEnabled = false;
         ((FormAddBuildWizard)mWizard).BackEnabled = false;
         // The page counts as validated from activation on. Next stays disabled until the worker
         // enables it, so a premature Next is blocked by the button and not by this flag.
         IsValidate = true;
         // Cleared so the handlers and the worker act normally after an abort on an earlier visit.
         aborted = false;
         // ESXi5profilesManagement sets this again only when a profile-based image is found, which
         // routes ValidateData to the profile step.
         this.ESXi5ProfileManagement = false;
         // A new thread is created on every visit and replaces the previous reference. abort only
         // reaches the most recent one.
         worker = new Thread(new ThreadStart(ExtractVMware));
         // A Thread is foreground by default, so an extraction in progress keeps the process alive
         // until it finishes or is aborted.
         worker.Start();
      }

      #endregion Public Methods

      #region Protected Methods

      /// <summary>
      /// While a profile is being chosen, Next builds the boot files for the selected profile and
      /// passes only if that succeeds. Otherwise the page passes once it has been activated.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         // Takes priority over IsValidate. Once a profile-based image was found, Next only passes
         // if the boot files for the selected row are built.
         if (ESXi5ProfileManagement)
         {
            // The whole build of boot files runs inside this call, so Next blocks until extraction
            // and copying finish. A false result keeps the wizard on this page.
            if (ESXi5profilesPostManagement())
            {
               return PageValidationResult.Valid;
            }
            else
            {
               return PageValidationResult.Invalid;
            }
         }
         // Reached for single VIBs and images without profiles. It is true after any OnActivate.
         if (IsValidate)
         {
            ((FormAddBuildWizard)mWizard).CancelEnabled = true;
            // Re-enables Cancel before leaving, since the worker may have left it in either state.
            return PageValidationResult.Valid;
         }
         else return PageValidationResult.Invalid;
      }

      #endregion Protected Methods

      #region Private Methods

      /// <summary>
      /// Joins relativePath to baseDirectory but throws if the resolved result falls outside the
      /// base, for example "..\x" or an absolute path. An empty or null base stands for the current
      /// directory. The check uses resolved full paths, but the unresolved combination is returned.
      /// </summary>
      private static string CombineWithinDirectory(string baseDirectory, string relativePath)
      {
         // A relative base is resolved against the process current directory. This is why the code
         // that changes the current directory restores it afterwards.
         string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
         // Example: a base of C:\tmp\x with "vibs\a.vib" resolves to C:\tmp\x\vibs\a.vib and
         // passes. With "..\y" it resolves to C:\tmp\y, fails the prefix test and throws.
         string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
         // The trailing separator stops "C:\tmp\a" from counting as inside "C:\tmp\ab" by plain
         // prefix match.
         string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
         // Compared without case because Windows paths are case-insensitive.
         if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
         {
            // Callers do not catch this themselves. In ESXi5profilesPostManagement it ends in the
            // catch and returns false, and in ExtractVMware it shows the exception dialog.
            throw new InvalidDataException(string.Format("The path {0} is outside of {1}", relativePath, baseDirectory));
         }
         // If relativePath is rooted but still resolves inside the base, Path.Combine returns it
         // as given.
         return Path.Combine(baseDirectory, relativePath);
      }

      /// <summary>
      /// Writes the vibs directory entry, then every top-level file of sourceDirectory under
      /// "var/db/esximg/vibs" with root ownership.
      /// </summary>
      void AddDirectoryFilesToTar(TarArchive tarArchive, string sourceDirectory, bool recurse)
      {
         //ESXi 5.0
         // Optionally, write an entry for the directory itself.
         TarEntry tarEntry = TarEntry.CreateTarEntry("var/db/esximg/vibs/");
         // Root owner and group names with uid and gid 0 make the unpacked tree root-owned on the
         // target system.
         tarEntry.UserName = "root";
         tarEntry.GroupName = "root";
         tarEntry.SetIds(0, 0);
         // 493 decimal is 0755 octal.
         tarEntry.TarHeader.Mode = 493; //8 754
         // 53 is the character '5', the tar type flag for a directory.
         tarEntry.TarHeader.TypeFlag = 53;
         // A directory entry carries no data, so size and device numbers are zero.
         tarEntry.TarHeader.DevMajor = 0;
         tarEntry.TarHeader.DevMinor = 0;
         tarEntry.TarHeader.Size = 0;
         // The standard ustar magic marks the header format for readers of the archive.
         tarEntry.TarHeader.Magic = TarHeader.TMAGIC;
         // Written without recursion, so only the directory header goes in here and its files are
         // added one by one below.
         tarArchive.WriteEntry(tarEntry, false);
         // Applied to the file entries written below, which are created from bare names.
         tarArchive.PathPrefix = "var/db/esximg/vibs";
         // Write each file to the tar.
         string currDir = Directory.GetCurrentDirectory();
         // The file list is taken before the current directory changes. Only top-level files are
         // included, and subfolders of sourceDirectory are left out.
         string[] filenames = Directory.GetFiles(sourceDirectory);
         // Entries are created from bare file names, so the process-wide current directory must
         // point at the source folder. It is restored afterwards. An exception before then leaves
         // it changed.
         Directory.SetCurrentDirectory(sourceDirectory);
         foreach (string filename in filenames)
         {
            // Built from the bare name relative to the new current directory, so the entry name is
            // only the file name. PathPrefix then places it under var/db/esximg/vibs.
            TarEntry entry = TarEntry.CreateEntryFromFile(Path.GetFileName(filename));
            entry.UserName = "root";
            entry.GroupName = "root";
            entry.SetIds(0, 0);
            // Each VIB file gets the same 0755 mode as the directories.
            entry.TarHeader.Mode = 493;
            tarArchive.WriteEntry(entry, true);
         }
         // Restores the directory so that later relative path work, including
         // CombineWithinDirectory with an empty base, is not affected.
         Directory.SetCurrentDirectory(currDir);
      }



      /// <summary>
      /// Writes a gzip-compressed tar named outputTarFilename with the var/db/esximg tree, all
      /// files from the "vibs" subfolder and, if present, the chosen profile file.
      /// </summary>
      private void CreateTar(string outputTarFilename, string sourceDirectory, string profileName)
      {
         // The usings close in reverse order: tar, then gzip, then file. This flushes the gzip
         // trailer before the file is closed.
         using (FileStream outputFilestream = new FileStream(outputTarFilename, FileMode.Create,
            FileAccess.Write, FileShare.None))
         using (Stream outStream = new GZipOutputStream(outputFilestream))
         using (TarArchive tarArchive = TarArchive.CreateOutputTarArchive(outStream))
         {
            // Set to the metadata folder. The entries written below use bare names or explicit
            // paths.
            tarArchive.RootPath = sourceDirectory;

            // Parent directory entries are written before their children so the tree is created in
            // order when unpacked.
            TarEntry tarEntry = TarEntry.CreateTarEntry("var/");
            tarEntry.UserName = "root";
            tarEntry.GroupName = "root";
            tarEntry.SetIds(0, 0);
            tarEntry.TarHeader.Mode = 493; //8 754
            tarEntry.TarHeader.TypeFlag = 53;
            tarEntry.TarHeader.DevMajor = 0;
            tarEntry.TarHeader.DevMinor = 0;
            tarEntry.TarHeader.Magic = TarHeader.TMAGIC;
            tarEntry.TarHeader.Size = 0;
            tarArchive.WriteEntry(tarEntry, false);

            TarEntry tarEntry2 = TarEntry.CreateTarEntry("var/db/");
            tarEntry2.UserName = "root";
            tarEntry2.GroupName = "root";
            tarEntry2.SetIds(0, 0);
            tarEntry2.TarHeader.Mode = 493; //8 754
            tarEntry2.TarHeader.TypeFlag = 53;
            tarEntry2.TarHeader.DevMajor = 0;
            tarEntry2.TarHeader.DevMinor = 0;
            tarEntry2.TarHeader.Size = 0;
            tarEntry2.TarHeader.Magic = TarHeader.TMAGIC;
            tarArchive.WriteEntry(tarEntry2, false);


            TarEntry tarEntry3 = TarEntry.CreateTarEntry("var/db/esximg/");
            tarEntry3.UserName = "root";
            tarEntry3.GroupName = "root";
            tarEntry3.SetIds(0, 0);
            tarEntry3.TarHeader.Mode = 493; //8 754
            tarEntry3.TarHeader.TypeFlag = 53;
            tarEntry3.TarHeader.DevMajor = 0;
            tarEntry3.TarHeader.DevMinor = 0;
            tarEntry3.TarHeader.Size = 0;
            tarEntry3.TarHeader.Magic = TarHeader.TMAGIC;
            tarArchive.WriteEntry(tarEntry3, false);

            TarEntry tarEntry4 = TarEntry.CreateTarEntry("var/db/esximg/profiles/");
            tarEntry4.UserName = "root";
            tarEntry4.GroupName = "root";
            tarEntry4.SetIds(0, 0);
            tarEntry4.TarHeader.Mode = 493; //8 754
            tarEntry4.TarHeader.TypeFlag = 53;
            tarEntry4.TarHeader.DevMajor = 0;
            tarEntry4.TarHeader.DevMinor = 0;
            tarEntry4.TarHeader.Size = 0;
            tarEntry4.TarHeader.Magic = TarHeader.TMAGIC;
            tarArchive.WriteEntry(tarEntry4, false);

            // Writes the vibs directory entry and every file in the vibs folder. It leaves
            // PathPrefix set to the vibs path, so the profile section below must set its own
            // prefix.
            AddDirectoryFilesToTar(tarArchive, Path.Combine(sourceDirectory, "vibs"), false);

            // The profile is looked up by the file name stored in the grid row's Tag, not by its
            // display name.
            string sourceProfileData = Path.Combine(sourceDirectory, "profiles");

            // A missing profile file is skipped silently, and the archive then holds no profile.
            if (File.Exists(Path.Combine(sourceProfileData, profileName)))
            {
               string currDir = Directory.GetCurrentDirectory();
               // The current directory is changed here for the same reason as in
               // AddDirectoryFilesToTar: the entry is built from a bare file name.
               Directory.SetCurrentDirectory(sourceProfileData);

               // Overrides the vibs prefix still set on the archive, so the profile lands under
               // var/db/esximg/profiles.
               tarArchive.PathPrefix = "var/db/esximg/profiles";
               TarEntry entry = TarEntry.CreateEntryFromFile(profileName);
               entry.UserName = "root";
               entry.GroupName = "root";
               entry.SetIds(0, 0);
               // 420 decimal is 0644 octal: a plain file readable by everyone and writable by the
               // owner.
               entry.TarHeader.Mode = 420;
               // A single file, written without recursion.
               tarArchive.WriteEntry(entry, false);

               // Restored only on success. If WriteEntry throws, the current directory stays
               // inside the profiles folder.
               Directory.SetCurrentDirectory(currDir);
            }
         }
      }

      # region ESXi3

      /// <summary>
      /// Reads metadata.xml from an older package. Only the first package with summary "Updates
      /// Firmware" or no summary whose contents file exists is unpacked and shown; the method
      /// returns after it.
      /// </summary>
      private void ESXi3Management(string metadataXML)
      {
         // Parses the older metadata.xml layout, where each package element lists its fields as
         // child elements.
         XmlDocument xmlInfo = new XmlDocument();
         string releaseVersion = string.Empty;
         string releaseBuild = string.Empty;
         string messageName = string.Empty;
         string packageContentsUrl = string.Empty;
         string messageSumary = string.Empty;

         // Load throws on a missing or malformed file. The exception propagates to the catch in
         // ExtractVMware, which shows the dialog.
         xmlInfo.Load(metadataXML);
         // Packages are processed in document order, and fields from each package overwrite the
         // label fields as they are read.
         var packages = xmlInfo.GetElementsByTagName("package");
         for (int i = 0; i < packages.Count; i++)
         {
            // Any package with child elements takes part. Packages whose summary is neither empty
            // nor "Updates Firmware" are read but not unpacked.
            if (packages[i].ChildNodes != null)
            {
               // Reset per package so a summary from an earlier package does not carry over. Name,
               // version and date fields are not reset and keep the last value seen.
               messageSumary = string.Empty;
               foreach (XmlNode childPackage in packages[i].ChildNodes)
               {
                  switch (childPackage.Name)
                  {
                     case "name":
                        lblVibID = childPackage.InnerText;
                        break;
                     case "summary":
                        messageSumary = childPackage.InnerText;
                        break;
                     case "version":
                        lblProduct = "ESXi";
                        lblVersion = childPackage.InnerText;
                        break;
                     case "packageContentsUrl":
                        packageContentsUrl = childPackage.InnerText;
                        break;
                     case "releaseDate":
                        lblBuildDate = childPackage.InnerText;
                        break;
                     case "releaseBuild":
                        releaseBuild = childPackage.InnerText;
                        break;
                  }
               }
               // Example: a package with summary "Updates Firmware" qualifies, while one with
               // summary "Tools" only updates the label fields and the loop moves on.
               if (messageSumary == "Updates Firmware" || messageSumary == string.Empty)
               {
                  // Only the file name of packageContentsUrl is used; the file is looked up in the
                  // extraction folder.
                  string file = Path.Combine(Path.Combine(vmwDirectory), Path.GetFileName(packageContentsUrl));
                  // If the contents file is missing, the loop continues with the next package. If
                  // no package qualifies, the method ends without changing the view, and only Back
                  // and Cancel are enabled afterwards by ExtractVMware.
                  if (File.Exists(file))
                  {
                     using (var extr = new SevenZipExtractor(file))
                     {
                        // Flattens the archive, so VMware-image.tar.gz lands directly in
                        // vmwDirectory, where the next step opens it by name.
                        extr.PreserveDirectoryStructure = false;
                        extr.Extracting += extr_Extracting;
                        extr.FileExtractionStarted += extr_FileExtractionStarted;
                        extr.ExtractionFinished += extr_ExtractionFinished;
                        // This is the file named by packageContentsUrl, unpacked with the shared
                        // progress handlers so the bar and message box follow each file.
                        extr.ExtractArchive(vmwDirectory);
                     }
                     // The image is unpacked in two passes, .tar.gz to .tar and then .tar into the
                     // "bank" folder, since each pass removes one layer.
                     using (var extrBank = new SevenZipExtractor(Path.Combine(vmwDirectory, "VMware-image.tar.gz")))
                     {
                        extrBank.Extracting += extr_Extracting;
                        extrBank.FileExtractionStarted += extr_FileExtractionStarted;
                        extrBank.ExtractionFinished += extr_ExtractionFinished;
                        extrBank.ExtractArchive(vmwDirectory);
                     }
                     // The .tar produced by the previous pass is unpacked into the bank subfolder.
                     using (var extrBank = new SevenZipExtractor(Path.Combine(vmwDirectory, "VMware-image.tar")))
                     {
                        extrBank.Extracting += extr_Extracting;
                        extrBank.FileExtractionStarted += extr_FileExtractionStarted;
                        // The last pass uses the handler that can switch the view, but that
                        // handler only acts when all three flags are set.
                        extrBank.ExtractionFinished += First_extr_ExtractionFinished;
                        extrBank.ExtractArchive(Path.Combine(vmwDirectory, "bank"));
                     }
                     GC.Collect();
                     // Invoke blocks the worker until the labels are filled and Next, Back and
                     // Cancel are enabled, and only then does the method return.
                     Invoke((SetNoArgsDelegate)delegate
                     {
                        pb_ExtractProgress.Value = 0;

                        _lblVibName.Text = lblVibID;
                        _lblBuildDate.Text = lblBuildDate;
                        _lblProduct.Text = lblProduct;
                        _lblVibType.Text = lblVibType;
                        // Produces, for example, "3.5.0-123456" from version "3.5.0" and
                        // releaseBuild "123456".
                        lblVersion = string.Format("{0}-{1}", lblVersion, releaseBuild);
                        _lblVersion.Text = lblVersion;
                        _lblVibVersion.Text = lblVibVersion;
                        _grpVibName.Location = _grpExtract.Location;
                        _grpVibName.Visible = true;
                        _grpExtract.Visible = false;

                        ((FormAddBuildWizard)mWizard).NextEnabled = true;
                        ((FormAddBuildWizard)mWizard).BackEnabled = true;
                        ((FormAddBuildWizard)mWizard).CancelEnabled = true;
                     });
                     // Returns after the first unpacked package. Later packages in the list are
                     // ignored.
                     return;
                  }
               }

            }
         }
      }
      # endregion

      # region EXXi5.0
      /// <summary>
      /// Handles images that carry the profile metadata zip. Unpacks it, keeps vmware.xml in memory
      /// for ESXi5profilesPostManagement and fills the grid with one row per profile file that has
      /// a name.
      /// </summary>
      private void ESXi5profilesManagement()
      {
         // Stays empty if an exception happens before the folder path is built.
         string metadataZIPDirectory = "";

         try
         {
            try
            {
               // Set first so ValidateData calls the profile step even if loading below fails.
               ESXi5ProfileManagement = true;
               // Metadata is unpacked into a folder named after the zip, next to it in
               // vmwDirectory.
               metadataZIPDirectory = Path.Combine(vmwDirectory, "vmw-ESXi-5.0.0-metadata");
               using (var extractMain = new SevenZipExtractor(Path.Combine(vmwDirectory, "vmw-ESXi-5.0.0-metadata.zip")))
               {
                  // The name must match a root entry exactly. Otherwise nothing is unpacked and
                  // the user sees an error line.
                  if (extractMain.ArchiveFileNames.Contains("vmware.xml"))
                  {
                     extractMain.Extracting += extr_Extracting;
                     extractMain.FileExtractionStarted += extr_FileExtractionStarted;
                     extractMain.ExtractionFinished += extr_ExtractionFinished;
                     // Unpacks the whole zip, including profiles and vibs, which CreateTar later
                     // reads from this folder.
                     extractMain.ExtractArchive(metadataZIPDirectory);
                     // Kept in streamVMwareXML because ESXi5profilesPostManagement rereads it
                     // after the user picks a profile.
                     streamVMwareXML.SetLength(0);
                     // The stream was emptied just above because the field outlives each visit.
                     // Shortening a MemoryStream also moves its position back to 0, so this copy
                     // starts at the front.
                     extractMain.ExtractFile("vmware.xml", streamVMwareXML);
                  }
                  else
                  {
                     // After an abort no message is written, since the page may be closing.
                     if (aborted)
                     {
                        return;
                     }
                     // The early return still passes through the finally below, so all three
                     // buttons are enabled even though no profile was loaded.
                     BeginInvoke((SetNoArgsDelegate)delegate()
                     {
                        _tb_Messages.Text += "Error: The file not contains descriptor.xml";
                     });
                     return;
                  }
               }
               string profileDirectory = Path.Combine(metadataZIPDirectory, "profiles");
               var directory = new DirectoryInfo(profileDirectory);

               // If there is no profiles folder, the grid is never shown and Next still becomes
               // enabled through the finally.
               if (directory.Exists)
               {
                  FileInfo[] FilesProfile;
                  // Invoke switches to the grid view on the UI thread before any rows are added.
                  Invoke((SetNoArgsDelegate)delegate()
                  {
                     _gridRepository.Rows.Clear();
                     _grpExtract.Hide();
                     _grpExtract.Dock = DockStyle.None;

                     _pnlESXi5.Dock = DockStyle.Fill;
                     _pnlESXi5.Show();
                  });
                  FilesProfile = directory.GetFiles();
                  // Index j of this array is matched to grid row j when the profile is later
                  // selected.
                  xmlProfiles = new XmlDocument[FilesProfile.Length];
                  for (int j = 0; j < FilesProfile.Length; j++)
                  {
                     XmlNodeList name = null, creator = null, creationtime = null, modifiedtime = null, description, viblist, acceptancelevel, readonlyt;
                     // Load throws on a malformed profile. The catch below then shows the error,
                     // and any rows already added stay in the grid.
                     xmlProfiles[j] = new XmlDocument();
                     xmlProfiles[j].Load(FilesProfile[j].FullName);
                     xmlProfiles = ((FormAddBuildWizard)mWizard).xmlProfiles;
                     {
                        name = xmlProfiles[j].GetElementsByTagName("name");
                        creator = xmlProfiles[j].GetElementsByTagName("creator");
                        creationtime = xmlProfiles[j].GetElementsByTagName("creationtime");
                        modifiedtime = xmlProfiles[j].GetElementsByTagName("modifiedtime");
                        description = xmlProfiles[j].GetElementsByTagName("description");
                        viblist = xmlProfiles[j].GetElementsByTagName("viblist");
                        acceptancelevel = xmlProfiles[j].GetElementsByTagName("acceptancelevel");
                        readonlyt = xmlProfiles[j].GetElementsByTagName("readonly");
                     }
                     // Profiles without a name element get no row.
                     if (name.Count != 0)
                     {
                        // Copied so the delegate captures this iteration's index rather than the
                        // shared loop variable.
                        int count = j;

                        // Invoke blocks per row, so the rows are added in loop order.
                        Invoke((SetNoArgsDelegate)delegate()
                        {
                           {
                              _gridRepository.Rows.Add();
                              // Only the first matching element of each tag is shown. The other
                              // lists are read here but not displayed.
                              _gridRepository.Rows[count].Cells["_ColName"].Value = name[0].InnerText;
                              // The Tag keeps the profile's file name, which CreateTar later looks
                              // up in the profiles folder.
                              _gridRepository.Rows[count].Cells["_ColName"].Tag =
                                  Path.GetFileName(FilesProfile[count].FullName);
                              _gridRepository.Rows[count].Cells["_colCreator"].Value = creator[0].InnerText;
                              _gridRepository.Rows[count].Cells["_colCreationtime"].Value = creationtime[0].InnerText;
                              _gridRepository.Rows[count].Cells["_colDescription"].Value = description[0].InnerText;
                           }
                        });
                     }
                  }
               }
            }
            catch (Exception ex)
            {
               // A ThreadAbortException from abort also lands here. It is rethrown automatically
               // at the end of this block, after the cleanup below.
               Globals.LogException(ex);
               BeginInvoke((SetNoArgsDelegate)delegate()
               {
                  Dialogs.ShowException(ex);
               });
               if (aborted)
               {
                  // The whole temp folder, with anything already unpacked, is removed on abort.
                  Settings.deleteDirectory(vmwDirectory);
               }
               else
               {
                  // Only Back and Cancel are enabled here. The finally then enables Next as well.
                  BeginInvoke((SetNoArgsDelegate)delegate()
                  {
                     ((FormAddBuildWizard)mWizard).BackEnabled = true;
                     ((FormAddBuildWizard)mWizard).CancelEnabled = true;
                  });
               }
            }
         }
         finally
         {
            // Runs on every exit, including the early returns above, so all three buttons end up
            // enabled.
            BeginInvoke((SetNoArgsDelegate)delegate()
            {
               ((FormAddBuildWizard)mWizard).BackEnabled = true;
               ((FormAddBuildWizard)mWizard).CancelEnabled = true;
               ((FormAddBuildWizard)mWizard).NextEnabled = true;
            });
         }
      }

      /// <summary>
      /// Builds the boot file list for the selected profile. It writes the imgdb archive, unpacks
      /// each bootbank VIB named in the profile, copies its boot payloads into "bank" and registers
      /// the set as a new PXE file list. It returns false on any failure.
      /// </summary>
      private bool ESXi5profilesPostManagement()
      {
         try
         {
            XmlDocument doc = new XmlDocument();
            // Maps each vibID in vmware.xml to the path of its VIB archive inside vmwDirectory.
            Dictionary<string, string> vibfilepath = new Dictionary<string, string>();
            MemoryStream vibxml = new MemoryStream();

            // Rebuilt from scratch on each call, so a second Next after a failure starts with an
            // empty list.
            ESX5BootFileList = new List<VIB5File>();


            // Requires a selected row. With MultiSelect off there is at most one.
            int dex = _gridRepository.SelectedRows[0].Index;
            // A Value of null in this cell would throw here. That ends in the catch, and the page
            // stays on the grid.
            lblBuildDate = _gridRepository.Rows[dex].Cells["_colCreationtime"].Value.ToString();

            ((FormAddBuildWizard)mWizard).BuildName = _gridRepository.Rows[dex].Cells["_colName"].Value.ToString();
            ((FormAddBuildWizard)mWizard).VibNote = _gridRepository.Rows[dex].Cells["_colDescription"].Value.ToString();

            // Returns to the extraction view so progress and messages are visible while the VIBs
            // unpack.
            Invoke((SetNoArgsDelegate)delegate()
            {
               _grpExtract.Dock = DockStyle.Fill;
               _grpExtract.Show();

               _pnlESXi5.Dock = DockStyle.None;
               _pnlESXi5.Hide();
            });

            // imgdb is written before the VIB loop so its checksum can be taken below.
            CreateTar(Path.Combine(vmwDirectory, "imgdb"),
                Path.Combine(vmwDirectory, "vmw-ESXi-5.0.0-metadata"),
                _gridRepository.Rows[dex].Cells["_colName"].Tag.ToString());

            // Read through the same row index used to fill the grid, which keeps row and profile
            // document aligned.
            XmlNodeList viblist = xmlProfiles[dex].GetElementsByTagName("viblist");

            // The stream was written to by extraction, so it is rewound before loading.
            streamVMwareXML.Seek(0, SeekOrigin.Begin);
            // Load throws if vmware.xml was never extracted into the stream, and the method then
            // returns false.
            doc.Load(streamVMwareXML);

            var xnList = doc.GetElementsByTagName("vib");
            for (int i = 0; i < xnList.Count; i++)
            {
               XmlDocument docvib = new XmlDocument();
               // Each vib element is loaded as its own document, so the tag lookups below search
               // only inside that element.
               docvib.LoadXml(xnList[i].OuterXml);

               XmlNodeList nodevibid = docvib.GetElementsByTagName("vibID");

               // The first entry wins when a vibID appears more than once.
               if (!vibfilepath.ContainsKey(nodevibid[0].InnerText))
               {
                  XmlNodeList nodepath = docvib.GetElementsByTagName("relativePath");

                  // A relativePath that escapes vmwDirectory makes CombineWithinDirectory throw,
                  // so the method fails before anything is unpacked.
                  vibfilepath.Add(nodevibid[0].InnerText, CombineWithinDirectory(vmwDirectory, nodepath[0].InnerText));
                  // lblVersion does not change inside this loop. When it starts empty, lblBuild is
                  // overwritten for each new vibID and ends with the suffix of the last distinct
                  // one.
                  if ((lblVersion == string.Empty) || (lblVersion == null))
                  {
                     // Takes the text after the last dot, for example "469512" from
                     // "esx-base_5.0.0-0.0.469512". If there is no dot, the whole ID is taken,
                     // because LastIndexOf returns -1.
                     lblBuild = nodevibid[0].InnerText.Substring(nodevibid[0].InnerText.LastIndexOf('.') + 1);
                     lblESXVersion = "5";
                  }
               }
            }
            // Only VIBs listed in the profile and found in vmware.xml are handled. Others are
            // skipped without notice.
            foreach (XmlNode vibid in viblist[0].ChildNodes)
            {
               // Every child of the profile's viblist is treated as a vibID.
               if (vibfilepath.ContainsKey(vibid.InnerText))
               {
                  // Each VIB is unpacked into its own folder named after its vibID, and the check
                  // rejects IDs that resolve outside the extraction folder.
                  string vibfileout = CombineWithinDirectory(vmwDirectory, vibid.InnerText);
                  Globals.log.DebugFormat("VIB {0}", vibid.InnerText);
                  // Opens the VIB archive at the path recorded for this vibID.
                  using (var extrBank = new SevenZipExtractor(vibfilepath[vibid.InnerText]))
                  {
                     if (extrBank.ArchiveFileNames.Contains("descriptor.xml"))
                     {
                        extrBank.Extracting += extr_Extracting;
                        extrBank.FileExtractionStarted += extr_FileExtractionStarted;
                        extrBank.ExtractionFinished += extr_ExtractionFinished;

                        // Unpacks into vmwDirectory\vibID, and descriptor.xml is then read from
                        // that folder.
                        extrBank.ExtractArchive(vibfileout);
                     }
                     else
                     {
                        if (aborted)
                        {
                           return false;
                        }
                        BeginInvoke((SetNoArgsDelegate)delegate()
                        {
                           _tb_Messages.Text += "Error: The file not contains descriptor.xml";
                        });
                        // One VIB without a descriptor fails the whole build. Any files already
                        // unpacked stay where they are.
                        return false;
                     }
                  }
                  XmlDocument docdescripcion = new XmlDocument();
                  // Reads the descriptor from disk after extraction, not from the archive.
                  docdescripcion.Load(Path.Combine(vibfileout, "descriptor.xml"));
                  var payload = docdescripcion.GetElementsByTagName("payloads");
                  var typepackage = docdescripcion.GetElementsByTagName("type");
                  var namepackage = docdescripcion.GetElementsByTagName("name");
                  // Only VIBs of type "bootbank" contribute boot files, and of their payloads only
                  // types "vgz" and "boot".
                  if ((typepackage.Count > 0) && (typepackage[0].InnerXml == "bootbank"))
                  {
                     // Only the first payloads element is read. Each of its children is one
                     // payload file.
                     foreach (var child in payload[0].ChildNodes)
                     {
                        VIB5File nameFile = new VIB5File();

                        // A payload without a type attribute makes this throw, which ends in the
                        // catch and returns false.
                        nameFile.type = ((XmlNode)child).Attributes["type"].Value;
                        switch (nameFile.type)
                        {
                           case "vgz":
                           case "boot":
                              foreach (XmlAttribute att in ((XmlNode)child).Attributes)
                              {
                                 switch (att.Name)
                                 {
                                    case "name":
                                       nameFile.name = att.Value;
                                       break;

                                    case "boot-order":
                                       // Convert.ToInt32 throws on a non-numeric boot-order, which
                                       // ends in the catch and returns false.
                                       nameFile.bootOrder = Convert.ToInt32(att.Value);
                                       break;

                                    case "vfat-name":
                                       nameFile.vfatName = att.Value;
                                       break;
                                 }
                              }
                              // The payload element's whole inner text becomes the checksum.
                              nameFile.checksum = ((XmlNode)child).InnerText;
                              // The VIB's extraction folder, from which the payload file is later
                              // copied into bank.
                              nameFile.path = vibfileout;
                              ESX5BootFileList.Add(nameFile);
                              break;
                        }
                     }
                  }
               }
            }
            VIB5File imgdb = new VIB5File();
            imgdb.type = "tgz";
            imgdb.name = "imgdb";
            imgdb.path = vmwDirectory;
            // Computed from the imgdb archive CreateTar wrote at the start, which is why that
            // archive had to exist before this point.
            imgdb.checksum = md5.GetChecksumSHA256(Path.Combine(vmwDirectory, "imgdb"));
            // A high boot order is given so the image database sorts after the payload files.
            imgdb.bootOrder = 999;
            ESX5BootFileList.Add(imgdb);

            // The order from VIB5File.CompareBootOrder sets the order of nameList and
            // checksumList, and with it the order of the registered file list.
            ESX5BootFileList.Sort(VIB5File.CompareBootOrder);
            string[] nameList = new string[ESX5BootFileList.Count];
            string[] checksumList = new string[ESX5BootFileList.Count];

            // All boot files are collected into one bank folder under vmwDirectory.
            string bootDir = Path.Combine(vmwDirectory, "bank");
            {
               Settings.CheckDir(bootDir);
               // nameList and checksumList stay index-aligned with the sorted list. Entries whose
               // source file is missing stay null in both.
               for (int i = 0; i < ESX5BootFileList.Count; i++)
               {
                  // Only existing source files are copied and named. A missing file leaves null in
                  // both arrays at its index.
                  if (File.Exists(ESX5BootFileList[i].fullsrc()))
                  {
                     string tempName = ESX5BootFileList[i].fileName();
                     int count = 0;
                     // Scans the names assigned so far for a free slot, renaming tempName on each
                     // clash before it is stored at index i.
                     for (int j = 0; j < nameList.Length; j++)
                     {
                        if (nameList[j] == null || nameList[j] == string.Empty)
                        {
                           nameList[i] = tempName;
                           break;
                        }
                        else if (nameList[j] == tempName)
                        {
                           count++;
                           // On a clash the last character is replaced by the clash count, for
                           // example "s.v00" becomes "s.v01", and the scan restarts.
                           tempName = tempName.Substring(0, tempName.Length - 1) + count.ToString();
                           j = 0;
                        }
                     }
                     // The checksum is copied at the same index as its name, so the two arrays
                     // stay paired.
                     checksumList[i] = ESX5BootFileList[i].checksum;
                     // Overwrites any file of the same name in bank. The destination is checked to
                     // stay inside bootDir.
                     File.Copy(ESX5BootFileList[i].fullsrc(), CombineWithinDirectory(bootDir, nameList[i]), true);
                  }
               }
            }
            // Inserted at the front so the new build comes first in Build.PXEFiles.
            Build.PXEFiles.Insert(0, new PXEFileList(pxeInstallationType.stateless, 5, 0, 0, nameList, checksumList));
            return true;
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
            BeginInvoke((SetNoArgsDelegate)delegate()
            {
               Dialogs.ShowException(ex);
            });
            // Only an aborted run deletes the temp folder. After an ordinary failure the unpacked
            // files stay for another attempt.
            if (aborted)
            {
               Settings.deleteDirectory(vmwDirectory);
            }
            return false;
         }
      }

      # endregion

      /// <summary>Extract the VMware DVD image.</summary>
      void ExtractVMware()
      {
         // Runs on the worker thread. UI and wizard state are reached only through Invoke and
         // BeginInvoke.
         try
         {
            // Receives the descriptor or vmware.xml text that the parsing step below reads.
            MemoryStream stream1 = new MemoryStream();
            MemoryStream stream2 = new MemoryStream();
            string filename = "";
            // Cleared before the Invoke so this run never uses the folder of an earlier run.
            vmwDirectory = "";
            // The package path and a fresh temp folder are fetched on the UI thread; Invoke blocks
            // until both are set.
            Invoke((SetNoArgsDelegate)delegate()
            {
               filename = (((FormAddBuildWizard)mWizard).DiskPathVMware);
               vmwDirectory = pxeutil.utility.GetTempDirectory();
            });
            try
            {

               // The file extension alone decides between a single VIB and a full image.
               bool VibFile = filename.EndsWith(".vib");
               if (VibFile)
               {
                  // A .vib is opened directly as an archive. It must contain descriptor.xml at its
                  // root.
                  using (var extrmain = new SevenZipExtractor(filename))
                  {
                     if (extrmain.ArchiveFileNames.Contains("descriptor.xml"))
                     {
                        extrmain.Extracting += extr_Extracting;
                        extrmain.FileExtractionStarted += extr_FileExtractionStarted;
                        extrmain.ExtractionFinished += First_extr_ExtractionFinished;

                        // The whole VIB is unpacked first, which yields data.tar.gz for the later
                        // steps.
                        extrmain.ExtractArchive(vmwDirectory);
                        // A second read copies the descriptor into memory for parsing.
                        extrmain.ExtractFile("descriptor.xml", stream1);
                        if (aborted)
                        {
                           return;
                        }
                     }
                     else
                     {
                        if (aborted)
                        {
                           return;
                        }
                        BeginInvoke((SetNoArgsDelegate)delegate()
                        {
                           _tb_Messages.Text += "Error: The file not contains descriptor.xml";
                        });
                        // The return passes through both finally blocks, so Back and Cancel become
                        // enabled while Next stays off.
                        return;
                     }
                  }
               }
               else
               {
                  using (var extrmain = new SevenZipExtractor(filename))
                  {
                     extrmain.Extracting += extr_Extracting;
                     extrmain.FileExtractionStarted += extr_FileExtractionStarted;
                     extrmain.ExtractionFinished += extr_ExtractionFinished;
                     // The full image is unpacked into the temp folder, and the files found there
                     // decide the route below.
                     extrmain.ExtractArchive(vmwDirectory);
                  }

                  // The abort check between large steps ends the run before anything else is
                  // opened.
                  if (aborted)
                  {
                     return;
                  }
                  // For full images the layout decides the path: metadata.zip reads vmware.xml
                  // below, the profile metadata zip goes to the profile step, and metadata.xml is
                  // handled as an older package.
                  if (File.Exists(Path.Combine(vmwDirectory, "metadata.zip")))
                  {
                     using (var extr = new SevenZipExtractor(Path.Combine(vmwDirectory, "metadata.zip")))
                     {
                        if (extr.ArchiveFileNames.Contains("vmware.xml"))
                        {
                           extr.Extracting += extr_Extracting;
                           extr.FileExtractionStarted += extr_FileExtractionStarted;
                           extr.ExtractionFinished += extr_ExtractionFinished;

                           // Only vmware.xml is read into memory. The rest of metadata.zip is not
                           // unpacked.
                           extr.ExtractFile("vmware.xml", stream1);
                        }
                        else
                        {
                           if (aborted)
                           {
                              return;
                           }
                           BeginInvoke((SetNoArgsDelegate)delegate()
                           {
                              _tb_Messages.Text += "Error: The file not contains vmware.xml";
                           });
                           return;
                        }
                     }
                  }
                  else
                  {
                     if (File.Exists(Path.Combine(vmwDirectory, "vmw-ESXi-5.0.0-metadata.zip")))
                     {
                        // The profile route handles its own UI and buttons. The return then passes
                        // through the finally blocks here, which mark the run as done.
                        ESXi5profilesManagement();
                        return;
                     }
                     else
                     {
                        if (File.Exists(Path.Combine(vmwDirectory, "metadata.xml")))
                        {
                           // The older layout handles its own unpacking and display, then returns.
                           ESXi3Management(Path.Combine(vmwDirectory, "metadata.xml"));
                           return;
                        }
                        else
                        {
                           if (aborted)
                           {
                              return;
                           }
                           BeginInvoke((SetNoArgsDelegate)delegate()
                           {
                              _tb_Messages.Text += "Error The file not contains metadata.zip";
                           });
                           return;
                        }
                     }
                  }
               }
               if (aborted)
               {
                  return;
               }

               XmlDocument doc = new XmlDocument();
               // ExtractFile leaves the stream positioned at its end, so it is rewound before
               // loading.
               stream1.Seek(0, SeekOrigin.Begin);
               doc.Load(stream1);


               // These lists are read in parallel by index i, which assumes each entry supplies
               // each element.
               var xnList = doc.GetElementsByTagName("name");
               var xrelativePath = doc.GetElementsByTagName("relativePath");
               var xchecksum = doc.GetElementsByTagName("checksum");
               var xlblVersion = doc.GetElementsByTagName("version");
               var xlblBuildDate = doc.GetElementsByTagName("buildDate");
               var xlblVibID = doc.GetElementsByTagName("vibID");
               var xlblVibVersion = doc.GetElementsByTagName("vibVersion");
               var xlblVibType = doc.GetElementsByTagName("vibType");

               // With no name elements there is nothing to show; the page keeps its extraction
               // view.
               if (xnList.Count == 0)
               {
                  return;
               }

               for (int i = 0; i < xnList.Count; i++)
               {
                  // Only the "vmware-esx-firmware" entry is used. Its index i selects the matching
                  // element from each parallel list.
                  if (xnList[i].InnerText == "vmware-esx-firmware")
                  {

                     lblProduct = xnList[i].InnerText;
                     lblVibVersion = xlblVibVersion[i].InnerText;
                     lblVibType = xlblVibType[i].InnerText;
                     lblBuildDate = xlblBuildDate[i].InnerText;
                     lblVibID = xlblVibID[i].InnerText;
                     if (VibFile)
                     {
                        lblVersion = xlblVersion[i].InnerText;
                     }
                     else
                     {
                        // For full images the version is taken from the next version element,
                        // which relies on the element order in vmware.xml.
                        lblVersion = xlblVersion[i + 1].InnerText;

                        // For a full image, the firmware VIB named by relativePath is unpacked
                        // into vmwDirectory first, producing the data.tar.gz used next.
                        using (var extrmain = new SevenZipExtractor(CombineWithinDirectory(vmwDirectory, xrelativePath[i].InnerText)))
                        {
                           extrmain.Extracting += extr_Extracting;
                           extrmain.FileExtractionStarted += extr_FileExtractionStarted;
                           extrmain.ExtractionFinished += extr_ExtractionFinished;
                           extrmain.ExtractArchive(vmwDirectory);
                        }
                     }
                     // data.tar.gz is unpacked first to produce data.tar, which is then unpacked
                     // in turn.
                     using (var extrBank = new SevenZipExtractor(Path.Combine(vmwDirectory, "data.tar.gz")))
                     {
                        extrBank.Extracting += extr_Extracting;
                        extrBank.FileExtractionStarted += extr_FileExtractionStarted;
                        extrBank.ExtractionFinished += extr_ExtractionFinished;
                        extrBank.ExtractArchive(vmwDirectory);
                     }
                     using (var extrBank = new SevenZipExtractor(Path.Combine(vmwDirectory, "data.tar")))
                     {
                        extrBank.Extracting += extr_Extracting;
                        extrBank.FileExtractionStarted += extr_FileExtractionStarted;
                        extrBank.ExtractionFinished += First_extr_ExtractionFinished;
                        // Both routes end by unpacking data.tar into vmwDirectory with the handler
                        // that can switch the view.
                        extrBank.ExtractArchive(vmwDirectory);
                     }
                     // Only the first firmware entry is used.
                     break;
                  }
               }
               GC.Collect();

               // Invoke blocks the worker until the final view and the button states are in place.
               Invoke((SetNoArgsDelegate)delegate()
               {
                  pb_ExtractProgress.Value = 0;
                  // lblProduct stays null only when no firmware entry was found, so the missing
                  // build notice is shown and Next stays disabled.
                  if (lblProduct == null)
                  {
                     _grpVibName.Location = _grpExtract.Location;
                     _lblmissingBuild.Visible = true;

                     _grpVibName.Visible = true;
                     _grpExtract.Visible = false;

                     ((FormAddBuildWizard)mWizard).NextEnabled = false;
                     ((FormAddBuildWizard)mWizard).BackEnabled = true;
                     ((FormAddBuildWizard)mWizard).CancelEnabled = true;
                  }
                  else
                  {

                     _lblVibName.Text = lblVibID;
                     _lblBuildDate.Text = lblBuildDate;
                     _lblProduct.Text = lblProduct;
                     _lblVibType.Text = lblVibType;
                     _lblVersion.Text = lblVersion;
                     _lblVibVersion.Text = lblVibVersion;
                     _grpVibName.Location = _grpExtract.Location;
                     _grpVibName.Visible = true;
                     _grpExtract.Visible = false;

                     ((FormAddBuildWizard)mWizard).NextEnabled = true;
                     ((FormAddBuildWizard)mWizard).BackEnabled = true;
                     ((FormAddBuildWizard)mWizard).CancelEnabled = true;
                  }
               });
            }
            finally
            {
               // stream1 is not disposed here; it is only in memory.
               if (stream2 != null)
               {
                  // stream2 is disposed on every exit from the inner block.
                  stream2.Dispose();
               }
            }
         }
         catch (Exception ex)
         {
            // After an abort no dialog is shown. The return still runs the finally below, which
            // deletes the temp folder.
            if (aborted)
            {
               return;
            }
            // Errors are logged before the dialog is queued. BeginInvoke does not wait for the
            // user to close it.
            Globals.LogException(ex);
            BeginInvoke((SetNoArgsDelegate)delegate()
            {
               Dialogs.ShowException(ex);
            });
         }
         finally
         {
            // An aborted run removes the whole temp folder. Otherwise vmwextract marks the
            // extraction as done.
            if (aborted)
            {
               // Also runs after the early returns, so any abort during extraction removes what
               // was unpacked.
               Settings.deleteDirectory(vmwDirectory);
            }
            else
            {
               // Back and Cancel are enabled on every run that was not aborted, including error
               // paths. Next is left to the route that succeeded.
               BeginInvoke((SetNoArgsDelegate)delegate()
               {
                  ((FormAddBuildWizard)mWizard).BackEnabled = true;
                  ((FormAddBuildWizard)mWizard).CancelEnabled = true;
               });
               vmwextract = true;
            }
         }
      }

      /// <summary>
      /// Progress handlers return on abort so they never marshal to a page that may be closing.
      /// </summary>
      void extr_Extracting(object sender, ProgressEventArgs e)
      {
         if (aborted)
         {
            return;
         }
         // Invoke blocks the extraction for each progress event until the bar has been updated.
         this.pb_ExtractProgress.Invoke((SetProgressDelegate)delegate(ProgressEventArgs args)
         {
            // PercentDelta is the change since the last event, so it is added to the current bar
            // value.
            this.pb_ExtractProgress.Increment((int)args.PercentDelta);
         }, new object[] { e });
      }

      void extr_ExtractionFinished(object sender, EventArgs e)
      {
         if (aborted)
         {
            return;
         }
         // The bar returns to 0 after each archive, so every extraction pass fills it from the
         // start.
         Invoke((SetNoArgsDelegate)delegate()
         {
            pb_ExtractProgress.Value = 0;
         });
      }

      void extr_FileExtractionStarted(object sender, FileInfoEventArgs e)
      {
         if (aborted)
         {
            return;
         }
         // Each file name is appended to the message box, so the box grows across all passes of a
         // run.
         Invoke((SetInfoDelegate)delegate(FileInfoEventArgs args)
         {
            // Each started file is appended and the box scrolls to the end.
            _tb_Messages.Text = string.Format("{0}Extracting {1}\n", _tb_Messages.Text, args.FileInfo.FileName);
            // Putting the caret at the end lets ScrollToCaret show the newest line.
            _tb_Messages.SelectionStart = _tb_Messages.Text.Length;
            _tb_Messages.ScrollToCaret();
         }, new object[] { e });
      }

      /// <summary>The extraction have completed, Update the wizard interface.</summary>
      void First_extr_ExtractionFinished(object sender, EventArgs e)
      {
         if (aborted)
         {
            return;
         }
         // Invoke is needed because this handler, like the others, is attached to extractions that
         // run on the worker thread.
         Invoke((SetNoArgsDelegate)delegate()
         {
            // The view only switches when all three extraction flags are set. This handler alone
            // never sets any of them.
            if (vmwextract && ciscoExtract && emcExtract)
            {
               _grpVibName.Location = _grpExtract.Location;
               _grpVibName.Visible = true;
               _grpExtract.Visible = false;

               ((FormAddBuildWizard)mWizard).NextEnabled = true;
               ((FormAddBuildWizard)mWizard).BackEnabled = true;
               ((FormAddBuildWizard)mWizard).CancelEnabled = true;
            }
         });

      }


      /// <summary>
      /// Having a DataError handler, even an empty one, stops the grid from showing its default
      /// error dialog.
      /// </summary>
      private void _gridRepository_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
      }

      # endregion Private Methods

      #region Private Shared Methods
      /// <summary>Clean up any resources being used.</summary>

      protected override void Dispose(bool disposing)
      {
         // components stays null in InitializeComponent, so only the base class releases resources
         // here.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion Private Shared Methods

      #region Private Instance Methods
      /// <summary>Required designer variable.</summary>
      private Container components = null;

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.FolderBrowserDialog BuildBrowserDialog;
      private System.Windows.Forms.Label _lblProduct;
      private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label _lblBuildDate;
      private System.Windows.Forms.Label _lblVersion;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label _lblVibVersion;
      private System.Windows.Forms.Label _lblVibType;
      private System.Windows.Forms.Label label7;
      /// <summary>
      /// Result view with the package labels. It is moved to the extraction group's location when
      /// shown.
      /// </summary>
      private System.Windows.Forms.GroupBox _grpVibName;
      private System.Windows.Forms.Label _lblVibName;
      private System.Windows.Forms.Label label8;
      /// <summary>
      /// Extraction view holding the path, progress bar and message box. OnActivate docks it to
      /// fill the page.
      /// </summary>
      private System.Windows.Forms.GroupBox _grpExtract;
      /// <summary>
      /// Collects one line per extracted file and any error messages from the worker.
      /// </summary>
      private System.Windows.Forms.RichTextBox _tb_Messages;
      private System.Windows.Forms.SplitContainer splitContainer1;
      /// <summary>
      /// Reset to 0 after each archive and incremented by each progress event's delta.
      /// </summary>
      private System.Windows.Forms.ProgressBar pb_ExtractProgress;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label _lblDiskPath;
      private System.Windows.Forms.Label label10;
      /// <summary>
      /// Holds the profile grid. It is docked to fill the page only on the profile route.
      /// </summary>
      private System.Windows.Forms.Panel _pnlESXi5;
      /// <summary>
      /// Single-selection, read-only grid. Its selected row index picks the profile in
      /// ESXi5profilesPostManagement.
      /// </summary>
      private VMware.CustomControls.GridViewEx.GridViewEx _gridRepository;
      /// <summary>
      /// The cells of this column carry the profile file name in their Tag next to the displayed
      /// name.
      /// </summary>
      private vpxeclient.Controls.GridView.GridViewExImageColumn _ColName;
      private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colCreator;
      private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colCreationtime;
      private VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn _colDescription;
      /// <summary>
      /// Shown in the result view when no firmware entry set lblProduct.
      /// </summary>
      private System.Windows.Forms.Label _lblmissingBuild;

      /// <summary>
      ///  Required method for Designer support - do not modify
      ///  the contents of this method with the code editor.
      /// </summary>

      private void InitializeComponent()
      {
         DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
         DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
         this.label1 = new System.Windows.Forms.Label();
         this.BuildBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
         this._lblProduct = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this._lblBuildDate = new System.Windows.Forms.Label();
         this._lblVersion = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this._lblVibVersion = new System.Windows.Forms.Label();
         this._lblVibType = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this._grpVibName = new System.Windows.Forms.GroupBox();
         this._lblVibName = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this._grpExtract = new System.Windows.Forms.GroupBox();
         this.splitContainer1 = new System.Windows.Forms.SplitContainer();
         this.pb_ExtractProgress = new System.Windows.Forms.ProgressBar();
         this.label2 = new System.Windows.Forms.Label();
         this._lblDiskPath = new System.Windows.Forms.Label();
         this.label10 = new System.Windows.Forms.Label();
         this._tb_Messages = new System.Windows.Forms.RichTextBox();
         this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._pnlESXi5 = new System.Windows.Forms.Panel();
         this._gridRepository = new VMware.CustomControls.GridViewEx.GridViewEx();
         this._ColName = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colCreator = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
         this._colCreationtime = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
         this._colDescription = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
         this._lblmissingBuild = new System.Windows.Forms.Label();
         _grpVibName.SuspendLayout();
         _grpExtract.SuspendLayout();
         splitContainer1.Panel1.SuspendLayout();
         splitContainer1.Panel2.SuspendLayout();
         splitContainer1.SuspendLayout();
         this._pnlESXi5.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(_gridRepository)).BeginInit();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(15, 49);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(48, 13);
         this.label1.TabIndex = 23;
         this.label1.Text = "Product:";
         // 
         // BuildBrowserDialog
         // 
         this.BuildBrowserDialog.Description = "Select the folder";
         this.BuildBrowserDialog.ShowNewFolderButton = false;
         // 
         // _lblProduct
         // 
         this._lblProduct.AutoSize = true;
         this._lblProduct.Location = new System.Drawing.Point(77, 49);
         this._lblProduct.Name = "_lblProduct";
         this._lblProduct.Size = new System.Drawing.Size(19, 13);
         this._lblProduct.TabIndex = 34;
         this._lblProduct.Text = "...";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(239, 49);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(59, 13);
         this.label3.TabIndex = 23;
         this.label3.Text = "Build Date:";
         // 
         // _lblBuildDate
         // 
         this._lblBuildDate.AutoSize = true;
         this._lblBuildDate.Location = new System.Drawing.Point(310, 49);
         this._lblBuildDate.Name = "_lblBuildDate";
         this._lblBuildDate.Size = new System.Drawing.Size(19, 13);
         this._lblBuildDate.TabIndex = 34;
         this._lblBuildDate.Text = "...";
         // 
         // _lblVersion
         // 
         this._lblVersion.AutoSize = true;
         this._lblVersion.Location = new System.Drawing.Point(77, 81);
         this._lblVersion.Name = "_lblVersion";
         this._lblVersion.Size = new System.Drawing.Size(19, 13);
         this._lblVersion.TabIndex = 41;
         this._lblVersion.Text = "...";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(15, 81);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(46, 13);
         this.label5.TabIndex = 40;
         this.label5.Text = "Version:";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(239, 81);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(65, 13);
         this.label4.TabIndex = 40;
         this.label4.Text = "VIB Version:";
         // 
         // _lblVibVersion
         // 
         this._lblVibVersion.AutoSize = true;
         this._lblVibVersion.Location = new System.Drawing.Point(310, 81);
         this._lblVibVersion.Name = "_lblVibVersion";
         this._lblVibVersion.Size = new System.Drawing.Size(19, 13);
         this._lblVibVersion.TabIndex = 41;
         this._lblVibVersion.Text = "...";
         // 
         // _lblVibType
         // 
         this._lblVibType.AutoSize = true;
         this._lblVibType.Location = new System.Drawing.Point(310, 22);
         this._lblVibType.Name = "_lblVibType";
         this._lblVibType.Size = new System.Drawing.Size(19, 13);
         this._lblVibType.TabIndex = 43;
         this._lblVibType.Text = "...";
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(239, 22);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(54, 13);
         this.label7.TabIndex = 42;
         this.label7.Text = "VIB Type:";
         // 
         // _grpVibName
         // 
         this._grpVibName.Controls.Add(this._lblmissingBuild);
         this._grpVibName.Controls.Add(this._lblVibName);
         this._grpVibName.Controls.Add(this.label8);
         this._grpVibName.Controls.Add(this.label1);
         this._grpVibName.Controls.Add(this._lblVibType);
         this._grpVibName.Controls.Add(this._lblProduct);
         this._grpVibName.Controls.Add(this.label7);
         this._grpVibName.Controls.Add(this.label3);
         this._grpVibName.Controls.Add(this._lblVibVersion);
         this._grpVibName.Controls.Add(this._lblBuildDate);
         this._grpVibName.Controls.Add(this.label4);
         this._grpVibName.Controls.Add(this.label5);
         this._grpVibName.Controls.Add(this._lblVersion);
         this._grpVibName.Location = new System.Drawing.Point(13, 339);
         this._grpVibName.Name = "_grpVibName";
         this._grpVibName.Size = new System.Drawing.Size(496, 310);
         this._grpVibName.TabIndex = 44;
         this._grpVibName.TabStop = false;
         this._grpVibName.Text = "VIB";
         // 
         // _lblVibName
         // 
         this._lblVibName.AutoSize = true;
         this._lblVibName.Location = new System.Drawing.Point(77, 22);
         this._lblVibName.Name = "_lblVibName";
         this._lblVibName.Size = new System.Drawing.Size(19, 13);
         this._lblVibName.TabIndex = 45;
         this._lblVibName.Text = "...";
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(15, 22);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(46, 13);
         this.label8.TabIndex = 44;
         this.label8.Text = "VIB File:";
         // 
         // _grpExtract
         // 
         this._grpExtract.Controls.Add(this.splitContainer1);
         this._grpExtract.Location = new System.Drawing.Point(0, 0);
         this._grpExtract.Name = "_grpExtract";
         this._grpExtract.Size = new System.Drawing.Size(437, 267);
         this._grpExtract.TabIndex = 45;
         this._grpExtract.TabStop = false;
         this._grpExtract.Text = "Extracting...";
         // 
         // splitContainer1
         // 
         this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
         this.splitContainer1.IsSplitterFixed = true;
         this.splitContainer1.Location = new System.Drawing.Point(3, 17);
         this.splitContainer1.Name = "splitContainer1";
         this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
         // 
         // splitContainer1.Panel1
         // 
         this.splitContainer1.Panel1.Controls.Add(this.pb_ExtractProgress);
         this.splitContainer1.Panel1.Controls.Add(this.label2);
         this.splitContainer1.Panel1.Controls.Add(this._lblDiskPath);
         this.splitContainer1.Panel1.Controls.Add(this.label10);
         // 
         // splitContainer1.Panel2
         // 
         this.splitContainer1.Panel2.Controls.Add(this._tb_Messages);
         this.splitContainer1.Size = new System.Drawing.Size(431, 247);
         this.splitContainer1.SplitterDistance = 91;
         this.splitContainer1.TabIndex = 49;
         // 
         // pb_ExtractProgress
         // 
         this.pb_ExtractProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.pb_ExtractProgress.Location = new System.Drawing.Point(0, 75);
         this.pb_ExtractProgress.Name = "pb_ExtractProgress";
         this.pb_ExtractProgress.Size = new System.Drawing.Size(431, 16);
         this.pb_ExtractProgress.TabIndex = 36;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(3, 18);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(46, 13);
         this.label2.TabIndex = 45;
         this.label2.Text = "VIB File:";
         // 
         // _lblDiskPath
         // 
         this._lblDiskPath.AutoSize = true;
         this._lblDiskPath.Location = new System.Drawing.Point(50, 18);
         this._lblDiskPath.Name = "_lblDiskPath";
         this._lblDiskPath.Size = new System.Drawing.Size(19, 13);
         this._lblDiskPath.TabIndex = 34;
         this._lblDiskPath.Text = "...";
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(3, 57);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(49, 13);
         this.label10.TabIndex = 38;
         this.label10.Text = "Progress";
         // 
         // _tb_Messages
         // 
         this._tb_Messages.Dock = System.Windows.Forms.DockStyle.Fill;
         this._tb_Messages.Location = new System.Drawing.Point(0, 0);
         this._tb_Messages.Name = "_tb_Messages";
         this._tb_Messages.Size = new System.Drawing.Size(431, 152);
         this._tb_Messages.TabIndex = 46;
         this._tb_Messages.Text = "";
         // 
         // gridViewExImageColumn1
         // 
         this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Start;
         this.gridViewExImageColumn1.HeaderText = "Present";
         this.gridViewExImageColumn1.Image = null;
         this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
         this.gridViewExImageColumn1.ReadOnly = true;
         // 
         // _pnlESXi5
         // 
         this._pnlESXi5.Controls.Add(this._gridRepository);
         this._pnlESXi5.Location = new System.Drawing.Point(561, 339);
         this._pnlESXi5.Name = "_pnlESXi5";
         this._pnlESXi5.Size = new System.Drawing.Size(728, 253);
         this._pnlESXi5.TabIndex = 52;
         // 
         // _gridRepository
         // 
         this._gridRepository.AllowUserToAddRows = false;
         this._gridRepository.AllowUserToDeleteRows = false;
         this._gridRepository.AllowUserToResizeRows = false;
         this._gridRepository.BackgroundColor = System.Drawing.Color.White;
         this._gridRepository.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._gridRepository.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this._gridRepository.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this._gridRepository.ColumnHeadersHeight = 17;
         this._gridRepository.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColName,
            this._colCreator,
            this._colCreationtime,
            this._colDescription});
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this._gridRepository.DefaultCellStyle = dataGridViewCellStyle2;
         this._gridRepository.Dock = System.Windows.Forms.DockStyle.Fill;
         this._gridRepository.Location = new System.Drawing.Point(0, 0);
         this._gridRepository.MultiSelect = false;
         this._gridRepository.Name = "_gridRepository";
         this._gridRepository.ReadOnly = true;
         this._gridRepository.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
         this._gridRepository.RowBackgroundColorDisabled = System.Drawing.SystemColors.Control;
         this._gridRepository.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
         this._gridRepository.RowHeadersVisible = false;
         this._gridRepository.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
         this._gridRepository.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
         this._gridRepository.RowTemplate.Height = 17;
         this._gridRepository.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
         this._gridRepository.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
         this._gridRepository.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
         this._gridRepository.Size = new System.Drawing.Size(728, 253);
         this._gridRepository.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
         this._gridRepository.TabIndex = 27;
         this._gridRepository.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridRepository_DataError);
         // 
         // _ColName
         // 
         this._ColName.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Start;
         this._ColName.HeaderText = "Name";
         this._ColName.Image = null;
         this._ColName.Name = "_ColName";
         this._ColName.ReadOnly = true;
         this._ColName.Width = 160;
         // 
         // _colCreator
         // 
         this._colCreator.HeaderText = "Creator";
         this._colCreator.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Start;
         this._colCreator.Name = "_colCreator";
         this._colCreator.ReadOnly = true;
         this._colCreator.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Start;
         // 
         // _colCreationtime
         // 
         this._colCreationtime.HeaderText = "Creationtime";
         this._colCreationtime.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Start;
         this._colCreationtime.Name = "_colCreationtime";
         this._colCreationtime.ReadOnly = true;
         this._colCreationtime.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Start;
         this._colCreationtime.Width = 120;
         // 
         // _colDescription
         // 
         this._colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this._colDescription.FillWeight = 10000F;
         this._colDescription.HeaderText = "Description";
         this._colDescription.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Start;
         this._colDescription.Name = "_colDescription";
         this._colDescription.ReadOnly = true;
         this._colDescription.Sortable = false;
         this._colDescription.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Start;
         // 
         // _lblmissingBuild
         // 
         this._lblmissingBuild.AutoSize = true;
         this._lblmissingBuild.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._lblmissingBuild.Location = new System.Drawing.Point(143, 147);
         this._lblmissingBuild.Name = "_lblmissingBuild";
         this._lblmissingBuild.Size = new System.Drawing.Size(198, 19);
         this._lblmissingBuild.TabIndex = 47;
         this._lblmissingBuild.Text = "Missing ESXi Build Files";
         this._lblmissingBuild.Visible = false;
         // 
         // TocBuildExtractVIB
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this._pnlESXi5);
         this.Controls.Add(this._grpExtract);
         this.Controls.Add(this._grpVibName);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.Name = "TocBuildExtractVIB";
         this.Size = new System.Drawing.Size(899, 917);
         _grpVibName.ResumeLayout(false);
         _grpVibName.PerformLayout();
         _grpExtract.ResumeLayout(false);
         splitContainer1.Panel1.ResumeLayout(false);
         splitContainer1.Panel1.PerformLayout();
         splitContainer1.Panel2.ResumeLayout(false);
         splitContainer1.ResumeLayout(false);
         this._pnlESXi5.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(_gridRepository)).EndInit();
         this.ResumeLayout(false);

      }

      # endregion Private Instance Methods
   }
}
