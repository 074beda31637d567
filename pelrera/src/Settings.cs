/*
 * Holds the PXE agent's process-wide configuration in static members and builds its on-disk
 * repository. Init first fills an agent descriptor from the running host. InitCFG then picks the
 * path set, writes a default vmpxe.xml when none exists, and lets the appliance's ovfEnv.xml
 * override the manager and bind settings. It loads every section through LoadSettings and only
 * then sets up log4net from the loaded values. The Nini config source stays in a static field, so
 * NewGuid and setWebServiceURL can later change keys and save the same file.
 * CreatePXESFileStructure and the Remove methods write and delete the repository tree, whose paths
 * are all derived from RepositoryDirectory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Xml;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using Nini.Config;
using pxeutil;
using vimPXE;

namespace pelrera
{
  public static class Settings
  {
    public const Int32 DefaultFirstBootLevel = 998;
    public const Int32 DefaultFirstBootSleep = 30;
    public const Int32 BeatFrequence = 30000;
    public const string buildFiles = "builds";
    public const string cfgfile = "vmpxe.xml";
    public const string cfgSection = "vmpxe";
    public const Boolean defaultHTTPFolderBrowsing = false;
    public const Int32 defaultLogMaxSizeRollBackups = 14;
    public const string defaultLogSize = "10MB";
    public const Int32 defaultPingThreadTimeOut = 5;
    /// <summary>
    /// Used when the Agent section has no PXEManagerPort or holds 0; LoadSettings then writes this
    /// value back to the file and saves it.
    /// </summary>
    public const Int32 defaultPXEManagerPort = 8733;
    /// <summary>
    /// Scratch path that exportScratch reports on any platform other than Unix.
    /// </summary>
    public const string DefaultScratchExport = "/var/pelrera/scratch";
    /// <summary>
    /// Written as the syslinuxRebootTime key of a new config file; when the key is missing,
    /// LoadSettings falls back to DefaultFirstBootSleep instead, and both are 30.
    /// </summary>
    public const UInt32 defaultSyslinuxRebootTime = 30;
    public const Int32 defaultWebClientTimeout = 100000;
    public const string hostUpdatesFiles = "hostupdates";
    public const string LogName = "pelrera.log";
    public const Int32 Version = 1;
    public const string evtetoToolsFiles = "vmtools";
    public const string __PRODUCTNAME = "EvteTo PXE";
    /// <summary>
    /// Fallback for the UseJunctionPoint key of the NFS section; the static constructor sets it
    /// from the Mono check before anything reads it.
    /// </summary>
    public static Boolean defaultUseJunctionPoint = false;
    static string AppData;
    static string cfgDir;
    static string defaultLogPath;
    static string defaultRepositoryPath;
    static string defaultScratchPath;
    /// <summary>
    /// Set by LoadovfEnv in appliance mode; a non-empty ovfEnvPXEHost makes LoadSettings ignore the
    /// manager keys in vmpxe.xml and use these values instead.
    /// </summary>
    static Boolean ovfEnvOverwrite = false;
    static string ovfEnvPXEHost = string.Empty;
    static string ovfEnvPXEPort = string.Empty;
    static string ovfEnv_xml;
    /// <summary>
    /// Nini source over vmpxe.xml, created by DefaultSettings or LoadSettings; a Set on its
    /// sections reaches disk only when Save runs, and NewGuid and setWebServiceURL expect it to be
    /// loaded already.
    /// </summary>
    static IConfigSource source;
    /// <summary>
    /// Base of the data folder that LoadServerSettings checks in all-in-one mode.
    /// </summary>
    static string SQLfileServerPath;
    static string _RepositoryDirectory;
    /// <summary>
    /// One flag per boot loader version, stopping CreatePXESFileStructure from rewriting that
    /// version's files within this process; only RemoveAllRepository resets them.
    /// </summary>
    static Boolean CreatePXESFileStructureV3IsCreated = false;
    static Boolean CreatePXESFileStructureV4IsCreated = false;
    static Boolean CreatePXESFileStructureV5IsCreated = false;
    /// <summary>
    /// Selects the appliance paths and the ovfEnv.xml override; it must be set before Init, because
    /// InitCFG rebuilds the paths from it.
    /// </summary>
    public static Boolean vApp = false;
    /// <summary>
    /// Runs once before any member is used, so the defaults and paths exist even before Init is
    /// called.
    /// </summary>
    static Settings()
    {
      // Under Mono the NFS scratch setting defaults to using junction points; on other runtimes it
      // defaults to off.
      if (enviroment.IsRunningOnMono()) {
        defaultUseJunctionPoint = true;
      } else {
        defaultUseJunctionPoint = false;
      }
      InitPaths();
    }
    // Static field initializers run before the constructor, so vApp is false on the first call.
    // InitCFG calls this again, so a vApp value set before Init selects the appliance paths.
    static void InitPaths()
    {
      // Appliance layout: everything sits under one fixed root, and the all-in-one data folder is
      // its var subfolder.
      if (vApp) {
        Settings.AppData = "/opt/pelrera";
        Settings.cfgDir = Path.Combine(Settings.AppData, "etc");
        Settings.defaultLogPath = Path.Combine(Settings.AppData, "/var/log");
        Settings.defaultRepositoryPath = Path.Combine(Settings.AppData, "share/repository");
        Settings.defaultScratchPath = Path.Combine(Settings.AppData, "share/scratch");
        Settings.ovfEnv_xml = "/opt/evteto/etc/vami/ovfEnv.xml";
        Settings.SQLfileServerPath = Path.Combine(Settings.AppData, "var");
      } else {
        Settings.AppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        // With AppData "C:\ProgramData" this gives "C:\ProgramData\EvteTo\EvteTo PXE". The
        // log, repository and scratch paths below add one more folder under it.
        Settings.cfgDir = string.Format("{1}{0}EvteTo{0}{2}", Path.DirectorySeparatorChar, Settings.AppData, Settings.__PRODUCTNAME);
        Settings.defaultLogPath = string.Format("{1}{0}EvteTo{0}{2}{0}log", Path.DirectorySeparatorChar, Settings.AppData, Settings.__PRODUCTNAME);
        Settings.defaultRepositoryPath = string.Format("{1}{0}EvteTo{0}{2}{0}Repository", Path.DirectorySeparatorChar, Settings.AppData, Settings.__PRODUCTNAME);
        Settings.defaultScratchPath = string.Format("{1}{0}EvteTo{0}{2}{0}scratch", Path.DirectorySeparatorChar, Settings.AppData, Settings.__PRODUCTNAME);
        Settings.ovfEnv_xml = string.Empty;
        // On a regular install the all-in-one data folder sits beside vmpxe.xml.
        Settings.SQLfileServerPath = Settings.cfgDir;
      }
    }
    #region Property
    public static pxeAgent Agent { get; internal set; }
    public static Boolean AllInOne { get; set; }
    public static string AnacondaDefaultPassword { get; set; }
    /// <summary>
    /// This path and the other repository paths below are combined again on every read, so they
    /// follow any later change of RepositoryDirectory; Path.Combine throws while it is still null.
    /// </summary>
    public static string buildsDirectory {
      get { return Path.Combine(Settings.RepositoryDirectory, Settings.buildFiles); }
    }
    public static Boolean ConsoleMode { get; set; }
    public static Int32 DDHostPort { get; set; }
    /// <summary>
    /// Set to 1 in case the Fist boot needs to be performed on a HOST not correctly placed in PXE INIT
    /// </summary>
    public static Boolean PXEDisabledOnBootNoneHost { get; set; }
    /// <summary>
    /// Reads Agent.OS, so Agent must already be set by Init. On Unix it returns the default scratch
    /// folder, for example /opt/pelrera/share/scratch in appliance mode; on any other OS it returns
    /// the fixed /var/pelrera/scratch.
    /// </summary>
    public static string exportScratch {
      get {
        if (Settings.Agent.OS == vimPXE.PlatformID.Unix) {
          return Settings.defaultScratchPath;
        }
        return Settings.DefaultScratchExport;
      }
    }
    public static pxeGlobalSettings GlobalSettings { get; set; }
    public static Boolean GPXEvsPXE { get; set; }
    public static Boolean HTTPFolderBrowsing { get; set; }
    public static Int32 HTTPPort { get; set; }
    public static UInt32 LeaseTime { get; set; }
    public static Boolean localAgentMode { get; set; }
    public static string LogPath { get; set; }
    public static string logServer { get; set; }
    public static string logSize { get; set; }
    public static log4net.Core.Level logVerbosity { get; set; }
    public static string NFSExport { get; set; }
    public static string Note { get; set; }
    public static string pathBuildFile { get; set; }
    public static string pathHostUpdates { get; set; }
    public static string pathEvteToTools { get; set; }
    public static Int32 PBHostPort { get; set; }
    public static string pxelinuxDirectory {
      get { return Path.Combine(Settings.RepositoryDirectory, "pxelinux.cfg"); }
    }
    public static string PXEManagerIP { get; set; }
    public static Int32 PXEManagerPort { get; set; }
    public static Boolean PXEManagerSSL { get; set; }
    /// <summary>
    /// Setting RepositoryDirectory also recomputes SavedESXSettingsDirectory. Assign it before anything
    /// reads the saved-settings folder.
    /// </summary>
    public static string RepositoryDirectory { get {
        return _RepositoryDirectory;
      }
      set {
        _RepositoryDirectory = value;
        Settings.SavedESXSettingsDirectory = Path.Combine(_RepositoryDirectory, "conf");
      }
    }
    public static string RepositoryDirectoryBin {
      get { return Path.Combine(Settings.RepositoryDirectory, "bin"); }
    }
    public static string RepositoryDirectoryBinV4 {
      get { return Path.Combine(Settings.RepositoryDirectoryBin, "4"); }
    }
    public static string RepositoryDirectoryCustom {
      get { return Path.Combine(Settings.RepositoryDirectory, "custom"); }
    }
    public static string RepositoryDirectoryBinV5 {
      get { return Path.Combine(Settings.RepositoryDirectoryBin, "5"); }
    }
    public static string RepositoryDirectoryBinV3 {
      get { return Path.Combine(Settings.RepositoryDirectoryBin, "3"); }
    }
    public static string SavedESXSettingsDirectory { get; set; }
    public static Int32 StdESXPort { get; set; }
    /// <summary>
    /// Four bytes, most significant first, built by LoadSettings from the syslinuxRebootTime key.
    /// </summary>
    public static Byte[] syslinuxRebootTime { get; set; }
    public static Boolean useJunctionPoint { get; set; }
    public static string VMToolsDirectory {
      get { return Path.Combine(Settings.RepositoryDirectory, Settings.evtetoToolsFiles); }
    }
    public static string HostUpdatesDirectory {
      get { return Path.Combine(Settings.RepositoryDirectory, Settings.hostUpdatesFiles); }
    }
    public static Int32 WebClientTimeout { get; set; }
    #endregion
    /// <summary>
    /// Reads title, description and version from the running assembly. A missing title or
    /// description attribute makes the [0] index throw, which is logged and gives a null result.
    /// </summary>
    public static pxeAboutInfo about()
    {
      try {
        Assembly asm = Assembly.GetExecutingAssembly();
        AssemblyName asm_name = asm.GetName();
        pxeAboutInfo res = new pxeAboutInfo();
        res.description = ((AssemblyDescriptionAttribute)(asm.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0])).Description;
        res.name = ((AssemblyTitleAttribute)(asm.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0])).Title;
        res.version = new pxeVersion();
        res.version.Build = asm_name.Version.Build;
        res.version.MajorRevision = asm_name.Version.MajorRevision;
        res.version.MinorRevision = asm_name.Version.MinorRevision;
        res.version.Revision = asm_name.Version.Revision;
        res.version.Major = asm_name.Version.Major;
        res.version.Minor = asm_name.Version.Minor;
        return res;
      } catch (Exception ex) {
        Globals.LogException(ex);
        return null;
      }
    }
    /// <summary>
    /// Creates the folder when it is absent. Failures are only logged, so callers go on, and any
    /// problem shows up later when a file is written there.
    /// </summary>
    public static void CheckDir(string ldir)
    {
      try {
        Globals.log.DebugFormat("CheckDirectory existence: {0}", ldir);
        if (!Directory.Exists(ldir)) {
          Globals.log.DebugFormat("Directory {0} not Exist", ldir);
          Directory.CreateDirectory(ldir);
          Globals.log.InfoFormat("CreateDirectory: {0}", ldir);
        } else {
          Globals.log.DebugFormat("Directory {0}  Exist", ldir);
        }
      } catch (Exception ex) {
        Globals.log.ErrorFormat("Creating dir {0}", ldir);
        Globals.LogException(ex);
      }
    }
    /// <summary>
    /// Create File PXE File Structure
    /// 1-1     Create Directory struct
    /// </summary>
    /// <returns>Return True if all went well</returns>
    public static Boolean CreatePXESFileStructure(Int32 version)
    {
      // CheckDir never throws, so only a failed file write reaches the catch below and yields
      // false.
      try {
        FileStream fs;
        string f = string.Empty;
        // The folders are checked on every call, whatever the version, so the config, log,
        // repository, custom, NFS and bin folders exist before any file is written.
        CheckDir(Settings.cfgDir);
        CheckDir(Settings.LogPath);
        /* ------------------------- Repository --------------------------------- */
        CheckDir(Settings.RepositoryDirectory);
        CheckDir(Settings.RepositoryDirectoryCustom);
        /* ------------------------- NFS Export --------------------------------- */
        CheckDir(NFSExport);
        /* ------------------------- Bin --------------------------------------- */
        CheckDir(RepositoryDirectoryBin);
        // For versions 3 and 4 the c32 modules go into bin/3 or bin/4, and the pxelinux and
        // gpxelinux loaders go into the repository root with a .v3 or .v4 suffix.
        switch (version) {
          case 3:
            // Each version's boot files are written once, guarded by its flag (RemoveAllRepository clears it).
            // The flag is set only after all writes succeed, so a failed attempt is retried on the
            // next call.
            if (!CreatePXESFileStructureV3IsCreated) {
              CheckDir(Settings.RepositoryDirectoryBinV3);
              /* ------------------ version3 bin ---------------------------------*/
              /* mboot.c32 */
              f = Path.Combine(Settings.RepositoryDirectoryBinV3, "mboot.c32");
              Globals.log.InfoFormat("Create {0}", f);
              // FileMode.Create truncates an existing file, so a rerun replaces the earlier copy
              // instead of appending to it.
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.mboot_V4, 0, Properties.Resources.mboot_V4.Length);
              fs.Close();
              /* gpxelinux.v3 */
              f = Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v3");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.gpxelinux_V4, 0, Properties.Resources.gpxelinux_V4.Length);
              fs.Close();
              /* menu.c32 */
              f = Path.Combine(Settings.RepositoryDirectoryBinV3, "menu.c32");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.menu_V4, 0, Properties.Resources.menu_V4.Length);
              fs.Close();
              /* pxelinux.v3 */
              f = Path.Combine(Settings.RepositoryDirectory, "pxelinux.v3");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.pxelinux_V4, 0, Properties.Resources.pxelinux_V4.Length);
              fs.Close();
              CreatePXESFileStructureV3IsCreated = true;
            }
            break;
          case 4:
            if (!CreatePXESFileStructureV4IsCreated) {
              CheckDir(Settings.RepositoryDirectoryBinV4);
              /* ------------------ version4 bin ---------------------------------*/
              /* mboot.c32 */
              f = Path.Combine(Settings.RepositoryDirectoryBinV4, "mboot.c32");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.mboot_V4, 0, Properties.Resources.mboot_V4.Length);
              fs.Close();
              /* gpxelinux.v4 */
              f = Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v4");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.gpxelinux_V4, 0, Properties.Resources.gpxelinux_V4.Length);
              fs.Close();
              /* menu.c32 */
              f = Path.Combine(Settings.RepositoryDirectoryBinV4, "menu.c32");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.menu_V4, 0, Properties.Resources.menu_V4.Length);
              fs.Close();
              /* pxelinux.v4 */
              f = Path.Combine(Settings.RepositoryDirectory, "pxelinux.v4");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.pxelinux_V4, 0, Properties.Resources.pxelinux_V4.Length);
              fs.Close();
              CreatePXESFileStructureV4IsCreated = true;
            }
            break;
          case 5:
            // Version 5 writes mboot, menu and gpxelinux, but no pxelinux.v5 loader.
            if (!CreatePXESFileStructureV5IsCreated) {
              CheckDir(Settings.RepositoryDirectoryBinV5);
              /* ------------------ version5 bin ---------------------------------*/
              /* mboot.c32 */
              f = Path.Combine(Settings.RepositoryDirectoryBinV5, "mboot.c32");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.mboot_V5, 0, Properties.Resources.mboot_V5.Length);
              fs.Close();
              /* menu.c32 */
              f = Path.Combine(Settings.RepositoryDirectoryBinV5, "menu.c32");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.menu_V5, 0, Properties.Resources.menu_V5.Length);
              fs.Close();

              /* gpxelinux.v5 */
              f = Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v5");
              Globals.log.InfoFormat("Create {0}", f);
              fs = new FileStream(f, FileMode.Create, FileAccess.Write);
              fs.Write(Properties.Resources.gpxelinux_V5, 0, Properties.Resources.gpxelinux_V5.Length);
              fs.Close();
              CreatePXESFileStructureV5IsCreated = true;
            }
            break;
          // Any other number, such as the 0 passed by Init, writes the shared appliance binaries
          // into bin. This branch has no flag, so they are rewritten on every call.
          default:
            /* ------------------ Appliance ---------------------------------*/
            /* lance-boot.tgz */
            f = Path.Combine(Settings.RepositoryDirectoryBin, "lance-boot.tgz");
            Globals.log.InfoFormat("Create {0}", f);
            fs = new FileStream(f, FileMode.Create, FileAccess.Write);
            fs.Write(Properties.Resources.lance_boot, 0, Properties.Resources.lance_boot.Length);
            fs.Close();
            /* memtest86+.bin */
            f = Path.Combine(Settings.RepositoryDirectoryBin, "memtest86+.bin");
            Globals.log.InfoFormat("Create {0}", f);
            fs = new FileStream(f, FileMode.Create, FileAccess.Write);
            fs.Write(Properties.Resources.memtest86, 0, Properties.Resources.memtest86.Length);
            fs.Close();
            /* reboot.c32 */
            f = Path.Combine(Settings.RepositoryDirectoryBin, "reboot.c32");
            Globals.log.InfoFormat("Create {0}", f);
            fs = new FileStream(f, FileMode.Create, FileAccess.Write);
            fs.Write(Properties.Resources.reboot, 0, Properties.Resources.reboot.Length);
            fs.Close();
            /* pbconnect */
            f = Path.Combine(Settings.RepositoryDirectoryBin, "pbconnect");
            Globals.log.InfoFormat("Create {0}", f);
            fs = new FileStream(f, FileMode.Create, FileAccess.Write);
            fs.Write(Properties.Resources.pbconnect, 0, Properties.Resources.pbconnect.Length);
            fs.Close();
            break;
        }
        return true;
      } catch (Exception ex) {
        Globals.log.Error("Creating Directory error");
        Globals.LogException(ex);
        return false;
      }
    }
    /// <summary>
    /// Deletes a tree bottom-up: first the files of this folder, then each subfolder by recursion,
    /// then the folder itself, but only if every subfolder went. Returns false for an empty string
    /// or a folder that does not exist, so callers can't tell a missing folder from a failure.
    /// </summary>
    public static Boolean deleteDirectory(string target_dir)
    {
      try {
        if (target_dir == string.Empty) {
          return false;
        }
        if (Directory.Exists(target_dir)) {
          string[] files = Directory.GetFiles(target_dir);
          foreach (string file in files) {
            File.Delete(file);
          }
          bool res = true;
          string[] dirs = Directory.GetDirectories(target_dir);
          foreach (string dir in dirs) {
            // The && stops the recursion after the first failing subfolder: later sibling
            // subfolders are left untouched and this folder is kept.
            res = res && deleteDirectory(dir);
          }
          if (res) {
            // A non-recursive delete is enough here, because the loops above have already emptied
            // the folder.
            Directory.Delete(target_dir, false);
          }
          return res;
        }
        return false;
      } catch (UnauthorizedAccessException ex) {
        Globals.log.ErrorFormat("Delete directory:{0} - {1}", target_dir, ex.Message);
        return false;
      } catch (IOException ex) {
        Globals.log.ErrorFormat("Delete directory:{0} - {1}", target_dir, ex.Message);
        return false;
      } catch (Exception ex) {
        Globals.log.ErrorFormat("Delete directory {0} Error", target_dir);
        Globals.LogException(ex);
        return false;
      }
    }
    /// <summary>
    /// RemoveAllRepository from HD
    ///  Bin    : perceg PXEManager
    ///  Files V3 GPXEvsPXE
    ///  Files V4 GPXEvsPXE
    ///  Conf   : Saved ESX Settings
    ///  Folder : builds
    /// </summary>
    public static void RemoveAllRepository()
    {
      try {
        // Deletes the conf, pxelinux.cfg, builds, vmtools, hostupdates and bin folders. It keeps
        // custom and the root loader files; the loader files are deleted one by one below.
        RemoveRepositoryDir();
        // The boot loaders are gone, so the next CreatePXESFileStructure writes them again.
        CreatePXESFileStructureV3IsCreated = CreatePXESFileStructureV4IsCreated = CreatePXESFileStructureV5IsCreated = false;
        /* Settings File */
        try {
          if (File.Exists(Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v5"))) {
            File.Delete(Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v5"));
          }
        } catch {
        }
        /* Settings File */
        try {
          if (File.Exists(Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v4"))) {
            File.Delete(Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v4"));
          }
        } catch {
        }
        try {
          if (File.Exists(Path.Combine(Settings.RepositoryDirectory, "pxelinux.v4"))) {
            File.Delete(Path.Combine(Settings.RepositoryDirectory, "pxelinux.v4"));
          }
        } catch {
        }
        try {
          if (File.Exists(Path.Combine(Settings.RepositoryDirectory, "pxelinux.v3"))) {
            File.Delete(Path.Combine(Settings.RepositoryDirectory, "pxelinux.v3"));
          }
        } catch {
        }
        try {
          if (File.Exists(Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v3"))) {
            File.Delete(Path.Combine(Settings.RepositoryDirectory, "gpxelinux.v3"));
          }
        } catch {
        }
      } catch {
      }
    }
    /// <summary>
    /// Get WebService URL
    /// </summary>
    /// <returns>url</returns>
    public static string getWebServiceURL()
    {
      return string.Format("http{2}://{0}:{1}/ralroto/ralroto.asmx", PXEManagerIP, PXEManagerPort, PXEManagerSSL ? "s" : string.Empty);
    }
    /// <summary>
    /// Init INI
    /// </summary>
    /// <returns>Return True if all went well</returns>
    public static Boolean Init(string mlogname, Boolean mCreatePXESFiles = true)
    {
      // Builds the agent descriptor from the running host before any config is read, so LoadovfEnv
      // and LoadSettings can later overwrite its hostname, bind address and GUID.
      pxeAboutInfo res = about();
      Settings.Agent = new pxeAgent();
      Settings.Agent.GUID = Guid.Empty;
      Settings.Agent.networkConfig = new pxeHostNetworkConfig();
      // An empty ipAddress tells LoadSettings to look up the Bind key, and then the host's own
      // addresses.
      Settings.Agent.networkConfig.ipAddress = string.Empty;
      Settings.Agent.hostname = Dns.GetHostName();
      Settings.Agent.DownloaderAgent = false;
      Settings.Agent.build = res.version.Build;
      // The framework platform value is mapped to the matching vimPXE value; exportScratch later
      // tests it for Unix.
      switch (Environment.OSVersion.Platform) {
        case System.PlatformID.MacOSX: Settings.Agent.OS = vimPXE.PlatformID.MacOSX; break;
        case System.PlatformID.Unix: Settings.Agent.OS = vimPXE.PlatformID.Unix;
          Settings.Agent.scratchExport = Settings.NFSExport;
          break;
        case System.PlatformID.Win32NT: Settings.Agent.OS = vimPXE.PlatformID.Win32NT; break;
        case System.PlatformID.Win32S: Settings.Agent.OS = vimPXE.PlatformID.Win32S; break;
        case System.PlatformID.Win32Windows: Settings.Agent.OS = vimPXE.PlatformID.Win32Windows; break;
        case System.PlatformID.WinCE: Settings.Agent.OS = vimPXE.PlatformID.WinCE; break;
        case System.PlatformID.Xbox: Settings.Agent.OS = vimPXE.PlatformID.Xbox; break;
      }
      // Once the config is loaded, the scratch export is replaced by exportScratch. The shared
      // appliance binaries are then written through version 0, unless the caller opts out.
      if (InitCFG(res)) {
        Settings.Agent.scratchExport = Settings.exportScratch;
        return (mCreatePXESFiles ? CreatePXESFileStructure(0) : true);
      }
      return false;
    }
    public static Boolean InitCFG(pxeAboutInfo res)
    {
      try {
        InitPaths();
        InitLog();
        Settings.StdESXPort = 443;
        // Check Conf Existance
        CheckDir(Settings.cfgDir);
        string fn = Path.Combine(Settings.cfgDir, Settings.cfgfile);
        // Only a missing file is replaced with defaults; an existing file is read as it is, and
        // any key it lacks takes its default in LoadSettings.
        if (!File.Exists(fn)) {
          /* Create default Service URLFile */
          Settings.DefaultSettings();
        }
        // The ovfEnv values must be read before LoadSettings, which gives them priority over
        // vmpxe.xml.
        if (vApp) {
          Settings.LoadovfEnv();
        }
        // LoadSettings fills LogPath, logSize and logVerbosity, so the appenders below can only be
        // built after it.
        Settings.LoadSettings();
        RollingFileAppender appender;
        appender = new RollingFileAppender();
        appender.Name = "RollingFileAppender";
        appender.File = Path.Combine(Settings.LogPath, Settings.LogName);
        appender.AppendToFile = true;
        // Composite rolls on both date and size, with size backups limited to 14 and the size
        // taken from logSize, such as 10MB. StaticLogFileName keeps the live file under the one
        // name pelrera.log.
        appender.RollingStyle = RollingFileAppender.RollingMode.Composite;
        appender.MaxSizeRollBackups = defaultLogMaxSizeRollBackups;
        // A non-negative CountDirection gives newer backups higher numbers instead of renaming the
        // older files.
        appender.CountDirection = 1;
        appender.MaximumFileSize = Settings.logSize;
        appender.StaticLogFileName = true;
        appender.Layout = new PatternLayout("[%date{yyyy-MM-dd HH:mm:ss}] %thread %level %logger - %message%newline");
        appender.ActivateOptions();
        appender.Threshold = Settings.logVerbosity;
        // BasicConfigurator attaches the appender to the root logger, so Globals.log writes to
        // this file from here on.
        BasicConfigurator.Configure(appender);

        ConsoleAppender Consoleappender;
        // The console appender is added only when ConsoleMode was set before Init, and it uses the
        // same threshold as the file.
        if (ConsoleMode) {
          Consoleappender = new ConsoleAppender();
          Consoleappender.Name = "ConsoleAppender";
          Consoleappender.Layout = new PatternLayout("{%level} %message%newline");
          Consoleappender.ActivateOptions();
          Consoleappender.Threshold = Settings.logVerbosity;
          BasicConfigurator.Configure(Consoleappender);
        }
        Globals.log.Info("*******************************************************");
        Globals.log.InfoFormat("****   {0}", res.name);
        Globals.log.InfoFormat("****   Version {0}.{1}  Build {2} Revision {3}", res.version.Major, res.version.Minor, res.version.Build, res.version.Revision);
        Globals.log.Info("*******************************************************");
        Globals.log.InfoFormat("Initializing...");
        Globals.log.InfoFormat("Configuration file {0}", fn);
        if (ovfEnvOverwrite) {
          Globals.log.InfoFormat("vApps Mode settings overwrite by {0}", ovfEnv_xml);
        }
        if (Settings.localAgentMode) {
          Globals.log.InfoFormat("PXEManager configuration localAgentMode set to {0} ", Settings.localAgentMode);
        }
        // AllInOne comes from LoadSettings, or from a caller before Init, and makes InitCFG point
        // the manager data paths at SQLfileServerPath.
        if (Settings.AllInOne) {
          LoadServerSettings();
          Globals.log.Info("All in one Appliance");
        }
        return true;
      } catch (Exception ex) {
        Globals.LogException(ex);
        return false;
      }
    }
    /// <summary>
    /// Load Settings from XML file
    /// </summary>
    public static void LoadSettings()
    {
      // Reads vmpxe.xml section by section and fills the static properties. Each missing section
      // is added, so later Set calls have a place to go. Some derived values are written back and
      // saved.
      string fn = Path.Combine(Settings.cfgDir, Settings.cfgfile);
      Settings.source = new XmlConfigSource(fn);
      IConfig sit = null;
      try {
        /* ------------------------- Agent --------------------------------- */
        sit = Settings.source.Configs["Agent"];
        if (sit == null) {
          sit = Settings.source.Configs.Add("Agent");
        }
        // An appliance host from ovfEnv.xml wins over the file and forces SSL on. Its port string
        // must parse as a number, or the exception ends LoadSettings early.
        if (Settings.ovfEnvPXEHost != string.Empty) {
          Settings.PXEManagerIP = ovfEnvPXEHost;
          Settings.PXEManagerPort = Convert.ToInt32(ovfEnvPXEPort);
          Settings.PXEManagerSSL = true;
        } else {
          // A missing key gives localhost, but a key that is present with an empty value stops
          // loading with an exception.
          Settings.PXEManagerIP = sit.GetString("PXEManagerIP", "localhost");
          if (Settings.PXEManagerIP == string.Empty) {
            Console.WriteLine("Manager Missing");
            throw new Exception("Configuration PXEManager hostname missing");
          }
          // 0 serves as the missing marker: the default port is then stored and saved, so the file
          // shows it next time.
          Settings.PXEManagerPort = sit.GetInt("PXEManagerPort", 0);
          if (Settings.PXEManagerPort == 0) {
            sit.Set("PXEManagerPort", Settings.defaultPXEManagerPort);
            Settings.PXEManagerPort = Settings.defaultPXEManagerPort;
            Settings.source.Save();
          }
          Settings.PXEManagerSSL = sit.GetBoolean("PXEManagerSSL", true);
          if (Settings.PXEManagerPort == 0) {
            Settings.PXEManagerSSL = true;
            sit.Set("PXEManagerSSL", Settings.PXEManagerSSL);
            Settings.source.Save();
          }
        }
        Settings.localAgentMode = sit.GetBoolean("localAgentMode", false);
        Settings.WebClientTimeout = sit.GetInt("WebClientTimeout", Settings.defaultWebClientTimeout);
        try {
          // The value is made unsigned and its bytes reversed, which on a little-endian machine
          // puts the most significant byte first. For example, 30 comes from BitConverter as
          // {30,0,0,0} and is stored as {0,0,0,30}.
          Byte[] c = BitConverter.GetBytes(Convert.ToUInt32(sit.GetInt("syslinuxRebootTime", DefaultFirstBootSleep)));
          Settings.syslinuxRebootTime = new Byte[4];
          Settings.syslinuxRebootTime[0] = c[3];
          Settings.syslinuxRebootTime[1] = c[2];
          Settings.syslinuxRebootTime[2] = c[1];
          Settings.syslinuxRebootTime[3] = c[0];
        } catch {
          Settings.syslinuxRebootTime = new Byte[] { 0, 0, 0, 0x000f };
        }
        // A malformed GUID string throws and ends loading. The empty GUID default means none is
        // stored yet, so a new one is created and saved.
        Settings.Agent.GUID = new Guid(sit.GetString("PXEServerGUID", Guid.Empty.ToString()));
        if (Settings.Agent.GUID == Guid.Empty) {
          Settings.Agent.GUID = Guid.NewGuid();
          sit.Set("PXEServerGUID", Settings.Agent.GUID);
          Settings.source.Save();
        }
        /* ------------------------- DHCP --------------------------------- */
        sit = Settings.source.Configs["DHCP"];
        if (sit == null) {
          sit = Settings.source.Configs.Add("DHCP");
        }
        // An address already set from ovfEnv.xml is kept. Otherwise Bind is used, and as a last
        // resort the first IPv4 address of the host. That address is set on the section but
        // reaches the file only if a later Save runs on this source.
        if (Settings.Agent.networkConfig.ipAddress == string.Empty) {
          Settings.Agent.networkConfig.ipAddress = sit.GetString("Bind", string.Empty);
        }
        if (Settings.Agent.networkConfig.ipAddress == string.Empty) {
          IPHostEntry IPHost = Dns.GetHostEntry(Dns.GetHostName());
          foreach (IPAddress item in IPHost.AddressList) {
            if (item.AddressFamily == AddressFamily.InterNetwork) {
              Settings.Agent.networkConfig.ipAddress = item.ToString();
              sit.Set("Bind", item.ToString());
              break;
            }
          }
        }
        // For example, with localAgentMode on and PXEManagerIP equal to the bind address, AllInOne
        // becomes true. The default localhost never equals an address string, so it never triggers
        // this.
        if (Settings.PXEManagerIP == Settings.Agent.networkConfig.ipAddress && Settings.localAgentMode) {
          Settings.AllInOne = true;
        }
        // Takes the subnet mask and the first gateway from a running adapter that carries the bind
        // address. The break leaves only the address loop, so later adapters are still scanned and
        // can overwrite both.
        foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces()) {
          if (adapter.OperationalStatus == OperationalStatus.Up) {
            IPInterfaceProperties properties = adapter.GetIPProperties();
            foreach (UnicastIPAddressInformation uniCast in properties.UnicastAddresses) {
              if (uniCast.Address.ToString() == Settings.Agent.networkConfig.ipAddress) {
                Settings.Agent.networkConfig.subnetMask = uniCast.IPv4Mask.ToString();
                if (properties.GatewayAddresses.Count > 0) {
                  Settings.Agent.networkConfig.defaultGateway = properties.GatewayAddresses[0].Address.ToString();
                }
                break;
              }
            }
          }
        }
        /* ------------------------- Repository --------------------------------- */
        sit = Settings.source.Configs["Repository"];
        if (sit == null) {
          sit = Settings.source.Configs.Add("Repository");
        }
        Settings.RepositoryDirectory = sit.GetString("Repository", Settings.defaultRepositoryPath);
        Settings.HTTPFolderBrowsing = sit.GetBoolean("HTTPFolderBrowsing", false);
        /* ------------------------- NFS --------------------------------- */
        sit = Settings.source.Configs["NFS"];
        if (sit == null) {
          sit = Settings.source.Configs.Add("NFS");
        }
        Settings.NFSExport = sit.GetString("Export", Settings.defaultScratchPath);
        Settings.useJunctionPoint = sit.GetBoolean("UseJunctionPoint", Settings.defaultUseJunctionPoint);
        /* ------------------------- Logs  --------------------------------- */
        sit = Settings.source.Configs["Log"];
        if (sit == null) {
          sit = Settings.source.Configs.Add("Log");
        }
        Settings.LogPath = sit.GetString("LogPath", Settings.defaultLogPath);
        Settings.logSize = sit.GetString("LogSize", Settings.defaultLogSize);
        // Error | Warn | Info | Verbose | Debug
        string tmp = sit.GetString("LogVerbosity", "info");
        // The match is case-sensitive: Debug or INFO falls to the default and logs at Info.
        switch (tmp) {
          case "error": Settings.logVerbosity = log4net.Core.Level.Error; break;
          case "warn": Settings.logVerbosity = log4net.Core.Level.Warn; break;
          case "info": Settings.logVerbosity = log4net.Core.Level.Info; break;
          case "verbose": Settings.logVerbosity = log4net.Core.Level.Verbose; break;
          case "debug": Settings.logVerbosity = log4net.Core.Level.Debug; break;
          default: Settings.logVerbosity = log4net.Core.Level.Info; break;
        }
        Settings.logServer = "";
      } catch (Exception ex) {
        Globals.LogException(ex);
        Program.ForceExit = 1222;
      }
    }
    /// <summary>
    /// Runs the full Init, including writing the default PXE files, then replaces the GUID that
    /// LoadSettings chose and saves it. Any exception, for example from a config source that was
    /// never loaded, reaches the caller.
    /// </summary>
    public static Guid NewGuid(string mlogname)
    {
      IConfig sit;
      try {
        Settings.Init(mlogname);
        Settings.Agent.GUID = Guid.NewGuid();
        // The GUID goes to the Agent section of vmpxe.xml, where LoadSettings reads it.
        sit = Settings.source.Configs["Agent"];
        sit.Set("PXEServerGUID", Settings.Agent.GUID.ToString());
        Settings.source.Save();
        return Settings.Agent.GUID;
      } catch (Exception ex) {
        throw ex;
      }
    }
    /// <summary>
    /// Remove All Builds Directory 
    /// </summary>
    public static void RemoveBuilds()
    {
      Settings.deleteDirectory(Settings.buildsDirectory);
    }
    /// <summary>
    /// Removes the saved ESX settings and the pxelinux.cfg folder
    /// </summary>
    public static void RemoveSavedESXSettings()
    {
      Settings.deleteDirectory(Settings.SavedESXSettingsDirectory);
      Settings.deleteDirectory(Settings.pxelinuxDirectory);
    }
    /// <summary>
    /// Remove Complete Repository Directory
    /// </summary>
    public static void RemoveRepositoryDir()
    {
      // Each call deletes a separate subfolder, so the order doesn't change the result; a missing
      // folder only gives a false return, which is ignored.
      RemoveSavedESXSettings();
      RemoveBuilds();
      RemoveVMTools();
      RemoveHostUpdates();
      RemoveBin();
    }
    /// <summary>
    /// Remove VMTools Files to Repository Directory
    /// </summary>
    public static void RemoveVMTools()
    {
      Settings.deleteDirectory(Settings.VMToolsDirectory);
    }
    public static void RemoveHostUpdates()
    {
      Settings.deleteDirectory(Settings.HostUpdatesDirectory);
    }
    /// <summary>
    /// Remove bin Files to Repository Directory
    /// </summary>
    public static void RemoveBin()
    {
      Settings.deleteDirectory(Settings.RepositoryDirectoryBin);
    }
    /// <summary>
    /// Set GPXE/PXE Settings
    /// </summary>
    /// <param name="AgentSet"></param>
    public static void SetSettings(pxeAgentSettings AgentSet)
    {
      try {
        Settings.GPXEvsPXE = AgentSet.GPXEvsPXE;
        if (GPXEvsPXE) {
          Globals.log.Info("Service set to GPXE mode");
        } else {
          Globals.log.Info("Service set to PXE mode");
        }
        Settings.HTTPPort = AgentSet.HTTPPort;
        Globals.log.InfoFormat("HTTP port set to {0}", HTTPPort);
        Settings.PBHostPort = AgentSet.PBHostPort;
        Settings.DDHostPort = AgentSet.DDHostPort;
        Settings.PXEDisabledOnBootNoneHost = AgentSet.PXEDisabledOnBootNoneHost;
        Globals.log.InfoFormat("PBHost port set to {0}", PBHostPort.ToString());
        Globals.log.InfoFormat("DDHost port set to {0}", DDHostPort.ToString());
        // A lease time of 0 is stored as UInt32.MaxValue, which the log reports as a persistent
        // lease; any other value is kept as given.
        if (AgentSet.LeaseTime == 0) {
          LeaseTime = UInt32.MaxValue;
          Globals.log.Info("DHCP lease time set to Persistent");
        } else {
          LeaseTime = AgentSet.LeaseTime;
          Globals.log.InfoFormat("DHCP lease time set to {0}", LeaseTime);
        }
        Settings.Note = AgentSet.Note;
        Globals.log.InfoFormat("Agent come with this note :   {0}", AgentSet.Note);
      } catch (Exception ex) {
        // Exceptions, for example from a null AgentSet, are logged, and the settings assigned
        // before the failure stay.
        Globals.LogException(ex);
      }
    }
    /// <summary>
    /// Set WebService URL
    /// </summary>
    /// <param name="url">Url Void</param>
    /// <param name="ret">Url Full</param>
    /// <returns>Return True if Url was correctly set</returns>
    public static Boolean setWebServiceURL(string url, out string ret)
    {
      try {
        ret = string.Empty;
        // An empty url changes nothing and only reports the current URL in ret.
        if (url != string.Empty) {
          if (Uri.IsWellFormedUriString(url, UriKind.Absolute)) {
            // SSL is taken from the scheme before host and port are checked, so it keeps the new
            // value even when false is returned.
            PXEManagerSSL = url.StartsWith("https");
            string[] tmp = url.Split('/');
            if (tmp.Length > 2) {
              string[] tmp1 = tmp[2].Split(':');
              if (tmp1.Length == 2) {
                Settings.PXEManagerIP = tmp1[0];
                // A non-numeric port throws, and the exception is passed on to the caller.
                Settings.PXEManagerPort = Convert.ToInt32(tmp1[1]);
              } else {
                ret = "wrong parameter es: https//server:8733";
                return false;
              }
            } else {
              ret = "wrong parameter es: https//server:8733";
              return false;
            }
          } else {
            ret = "wrong parameter es: https//server:8733";
            return false;
          }
          IConfig sit = null;
          // Needs the source loaded by Init; the new values are saved into its Agent section.
          sit = Settings.source.Configs["Agent"];
          sit.Set("PXEManagerIP", Settings.PXEManagerIP);
          sit.Set("PXEManagerPort", Settings.PXEManagerPort);
          sit.Set("PXEManagerSSL", Settings.PXEManagerSSL);
          Settings.source.Save();
        }
        ret = string.Format("http{2}://{0}:{1}/ralroto/ralroto.asmx", Settings.PXEManagerIP, Settings.PXEManagerPort, Settings.PXEManagerSSL ? "s" : string.Empty);
        return true;
      } catch (Exception ex) {
        throw ex;
      }
    }
    #region PRIVATE
    static void DefaultSettings()
    {
      Settings.CheckDir(Settings.cfgDir);
      string fn = Path.Combine(Settings.cfgDir, Settings.cfgfile);
      using (StreamWriter sw = new StreamWriter(fn)) {
        // XmlConfigSource needs a file whose root element is Nini before it can load and add
        // sections.
        sw.Write(string.Format("<!-- {0} -->\n<Nini>\n</Nini>", Settings.cfgfile));
        sw.Close();
      }
      Settings.source = new XmlConfigSource(fn);
      IConfig sit = null;
      // default Service file 
      sit = Settings.source.Configs.Add("Agent");
      sit.Set("PXEServerGUID", Guid.NewGuid().ToString());
      sit.Set("PXEManagerIP", "localhost");
      sit.Set("PXEManagerPort", Settings.defaultPXEManagerPort);
      sit.Set("PXEManagerSSL", true);
      sit.Set("syslinuxRebootTime", Settings.defaultSyslinuxRebootTime);
      sit.Set("WebClientTimeout", Settings.defaultWebClientTimeout);
      sit = Settings.source.Configs.Add("DHCP");
      IPHostEntry IPHost = Dns.GetHostEntry(Dns.GetHostName());
      // There is no break, so each IPv4 address overwrites Bind and the last one listed is stored,
      // while LoadSettings takes the first.
      foreach (IPAddress item in IPHost.AddressList) {
        if (item.AddressFamily == AddressFamily.InterNetwork) {
          sit.Set("Bind", item.ToString());
        }
      }
      sit = Settings.source.Configs.Add("Repository");
      sit.Set("Repository", Settings.defaultRepositoryPath);
      sit = Settings.source.Configs.Add("NFS");
      sit.Set("Export", Settings.defaultScratchPath);
      sit = Settings.source.Configs.Add("Log");
      sit.Set("LogPath", Settings.defaultLogPath);
      sit.Set("LogVerbosity", "info");
      sit.Set("LogSize", Settings.defaultLogSize);
      Settings.source.Save();
    }
    static void InitLog()
    {
    }
    /// <summary>
    /// Scans the appliance's ovfEnv.xml for Property elements and picks values by their oe:key
    /// attribute. These values override the manager host and port, the agent name and its IP.
    /// ovfEnvOverwrite turns true only after the whole file has been read.
    /// </summary>
    static Boolean LoadovfEnv()
    {
      try {
        ovfEnvOverwrite = false;
        XmlTextReader reader = null;
        if (File.Exists(Settings.ovfEnv_xml)) {
          reader = new XmlTextReader(Settings.ovfEnv_xml);
          // A null resolver stops the reader from fetching any external DTD or entity that the
          // file refers to.
          reader.XmlResolver = null;
          reader.Read();
          while (reader.Read()) {
            if (reader.LocalName.Equals("Property")) {
              if (reader.GetAttribute("oe:key") == "pelrera.Server_Name") {
                ovfEnvPXEHost = reader.GetAttribute("oe:value");
              } else if (reader.GetAttribute("oe:key") == "pelrera.Server_Port") {
                ovfEnvPXEPort = reader.GetAttribute("oe:value");
              } else if (reader.GetAttribute("oe:key") == "pelrera.Agent_Name") {
                string val = reader.GetAttribute("oe:value");
                // An empty value keeps what Init set, so the host name, and likewise the bind
                // address below, fall back to the machine's own.
                if (val != string.Empty) {
                  Settings.Agent.hostname = val;
                }
              }
              if (reader.GetAttribute("oe:key") == "vami.ip0.EvteTo_PXE_Agent") {
                string val = reader.GetAttribute("oe:value");
                if (val != string.Empty) {
                  Settings.Agent.networkConfig.ipAddress = val;
                }
              }
            }
          }
          reader.Close();
          ovfEnvOverwrite = true;
        }
        return true;
      } catch {
        return false;
      }
    }
    /// <summary>
    /// Points the tools, builds and host update paths at the data folder under SQLfileServerPath,
    /// for example /opt/pelrera/var/data/builds in appliance mode. A missing tools or builds folder
    /// only gives a warning; nothing is created.
    /// </summary>
    static void LoadServerSettings()
    {
      string d = Path.Combine(Settings.SQLfileServerPath, "data");
      Settings.pathEvteToTools = Path.Combine(d, Settings.evtetoToolsFiles);
      Settings.pathBuildFile = Path.Combine(d, Settings.buildFiles);
      Settings.pathHostUpdates = Path.Combine(d, Settings.hostUpdatesFiles);
      if (!Directory.Exists(pathEvteToTools)) {
        Globals.log.WarnFormat("PXEManager EvteTo Tools directory {0} Missing", pathEvteToTools);
      }
      if (!Directory.Exists(pathBuildFile)) {
        Globals.log.WarnFormat("PXEManager ESXi Build directory {0} Missing", pathBuildFile);
      }
    }
    #endregion
  }
}
