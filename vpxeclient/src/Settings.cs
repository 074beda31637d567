/*
 * Loads the client's settings from an XML file under the roaming application data folder, exposes
 * them as static properties, sets up a log4net rolling file log, and finds the plug-in folder.
 * Init drives the sequence: it ensures the folder and file exist, opens the Nini source, lets
 * LoadSettings fill the properties with defaults for missing keys, builds the log appender from
 * those values, then resolves the plug-in path and the 7-Zip library location. LoadSettings and
 * writeSettings both work on the shared source, so they need Init to have created it first.
 * TabDataArray is a list of TabData with linear lookups that return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.Win32;

using Nini.Config;

using vimPXE;
using log4net.Core;
using log4net.Appender;
using log4net.Layout;
using log4net.Config;

using VMware.CustomControls;

namespace vpxeclient
{
    public static class Settings
    {
        /// <summary>
        /// File name and section name of the settings file; the file lives in cfgDir.
        /// </summary>
        public const string cfgfile                     = "vpxeclient.xml";
        public const string cfgSection                  = "vpxeclient";
        /// <summary>
        /// Fallbacks used by LoadSettings when the General section lacks the matching key.
        /// </summary>
        public const int defaultMaxAgentUpdateAbort = 3;
        public const int defaultMaxAgentTimeout = 30;
        public const int defaultWebClientTimeout        = 100000;

        public const string defaultLogSize              = "10MB";
        public const ViewEnum defaultLastView = ViewEnum.RepositoryStateless;

        public const string LogName = "vpxeclient";
        public const int Version = 1;
        

        /// <summary>
        /// Roaming application data folder plus "VMware"; cfgDir and defaultLogPath are built under
        /// it, so the settings file and the default log folder sit side by side.
        /// </summary>
        private static string AppData = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "VMware");
        private static string cfgDir = Path.Combine(AppData, "VMware PXE");
        public static string defaultLogPath = Path.Combine(cfgDir, "log");

        public const string __PRODUCTNAME = "VMware PXE";
        private const string __REGPATH = @"SOFTWARE\VMware, Inc.\VMware PXE";

        public static bool Force = false;
       
        public static pxeGlobalSettings GlobalSettings;      
        public static pxeAboutInfo pluginVersion;

        private static int mMaxAgentUpdateAbort;
        private static int mMaxAgentUpdateTimeout;

        /// <summary>
        /// Filled as a side effect of about(); Init reads it to build the plug-in path, so about()
        /// has to run before that step.
        /// </summary>
        static PluginPath pluginAssemblyPath;

        /// <summary>
        /// Null until Init creates it; LoadSettings and writeSettings dereference it, so calling
        /// them earlier throws inside their catch blocks.
        /// </summary>
        static IConfigSource source = null;

        /// <summary>
        /// Stays empty until Init resolves it; there is no setter, so only Init changes it.
        /// </summary>
        static string _pluginPath = string.Empty;
        static string _LogPath;
        static string _LogSize;
        static Level _LogVerbosity;
        static Uri _PXEManager = null;
        static int _WebClientTimeout;

        /// <summary>
        /// Backed by mlastView, declared further down.
        /// </summary>
        public static ViewEnum lastView
        {
            get { return mlastView; }
            set { mlastView = value; }
        }
        public static string LogPath
        {
            get { return _LogPath; }
            set { _LogPath = value; }
        }

        public static string LogSize
        {
            get { return _LogSize; }
            set { _LogSize = value; }
        }

        public static Level LogVerbosity
        {
            get { return _LogVerbosity; }
            set { _LogVerbosity = value; }
        }

        public static int MaxAgentUpdateAbort
        {
            get { return mMaxAgentUpdateAbort; }
            set { mMaxAgentUpdateAbort = value; }
        }

        public static int MaxAgentUpdateTimeout
        {
            get { return mMaxAgentUpdateTimeout; }
            set { mMaxAgentUpdateTimeout = value; }
        }

        public static string pluginPath
        {
            get { return _pluginPath; }
        }

        public static Uri PXEManager
        {
            get { return _PXEManager; }
            set { _PXEManager = value; }
        }

        private static ViewEnum mlastView;

        public static int WebClientTimeout
        {
            get { return _WebClientTimeout; }
            set { _WebClientTimeout = value; }
        }

        public static pxeAboutInfo about()
        {
            try {
                Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                AssemblyName asmName = asm.GetName();

                pxeAboutInfo info = new pxeAboutInfo();
                info.description = ((AssemblyDescriptionAttribute)asm.GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false)[0]).Description;
                info.name = ((AssemblyTitleAttribute)asm.GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false)[0]).Title;
                info.version = new pxeVersion();
                info.version.Build = asmName.Version.Build;
                info.version.MajorRevision = (int)asmName.Version.MajorRevision;
                info.version.MinorRevision = (int)asmName.Version.MinorRevision;
                info.version.Revision = asmName.Version.Revision;
                info.version.Major = asmName.Version.Major;
                info.version.Minor = asmName.Version.Minor;
                pluginAssemblyPath = (PluginPath)asm.GetCustomAttributes(typeof(PluginPath), false)[0];
                return info;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// Creates the folder when it is missing, including any missing parent folders. Errors are
        /// only logged, so callers carry on even when the folder could not be made.
        /// </summary>
        public static void CheckDir(string ldir)
        {
            try
            {
                //Check if Right directory
                Globals.log.DebugFormat("CheckDirectory existence: {0}", ldir);
                if (!Directory.Exists(ldir))
                {
                    Globals.log.DebugFormat("Directory {0} not Exist", ldir);
                    //Dir Name Malformed or not existent
                    Directory.CreateDirectory(ldir);
                    Globals.log.InfoFormat("CreateDirectory: {0}",ldir);
                    return;
                }
                else
                { Globals.log.InfoFormat("Directory {0}  Exist", ldir); }
            }
            catch (Exception e)
            {
                Globals.log.InfoFormat("Creating dir {0}",ldir);
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// An empty string returns at once; for a null or missing path Directory.Exists is false
        /// and nothing happens. Files in each immediate subfolder are deleted first, then the whole
        /// tree is removed recursively. Failures are logged and not rethrown.
        /// </summary>
        public static void deleteDirectory(string ldir)
        {
            try
            {
                if (ldir == string.Empty)
                    return;

                if (Directory.Exists(ldir))
                {
                    //Delete contained file in sub directory
                    string[] subDir = Directory.GetDirectories(ldir);
                    foreach (string subDirToDelete in subDir)
                    { 
                        if (Directory.Exists(subDirToDelete))
                        {
                            string[] files = Directory.GetFiles(subDirToDelete);
                            foreach (string file in files)
                            {
                                if (File.Exists(file))
                                    File.Delete(file);
                            }
                        }
                    }
                    Directory.Delete(ldir, true);
                }
            }
            catch (UnauthorizedAccessException uae)
            {
                Globals.LogException(uae);
            }
            catch (Exception e)
            {
                Globals.log.ErrorFormat("Delete directory {0} Error",ldir);
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// Returns false instead of throwing on any failure. ConfigLog reads PXEManager to name the
        /// log file, so the caller assigns it before Init; if it is null, the exception lands in
        /// the catch below and Init returns false.
        /// </summary>
        public static bool Init()
        {
            try
            {
                // Log on library not initializated yet
                CheckDir(cfgDir);

                // Create "vpxeclient.xml" empty to get loaded
                string filename = Path.Combine(cfgDir, cfgfile);
                // A missing file is seeded with just the <Nini> root element.
                // XmlConfigSource needs an existing, well-formed file to load.
                if (!File.Exists(filename))
                {
                    using (StreamWriter writer = new StreamWriter(filename))
                    {
                        writer.Write(string.Format(
                            "<!-- {0} -->\n<Nini>\n</Nini>",
                            cfgfile));
                        writer.Close();
                    }
                }

                // With AutoSave on, Nini writes values changed through Set without an explicit
                // Save, which writeSettings relies on.
                source = new XmlConfigSource(filename);
                source.AutoSave = true;

                if (!LoadSettings())
                    return false;

                ConfigLog();
                // Writes the file back so that sections LoadSettings added to a freshly seeded
                // file are stored.
                source.Save();

                // Without the client's key the plug-in folder is the folder of this assembly.
                string _regKey = "SOFTWARE\\VMware, Inc.\\VMware Virtual Infrastructure Client";
                RegistryKey key = Registry.LocalMachine.OpenSubKey(_regKey);
                pluginVersion = about();
                // With the client's PluginsPath registry value, the folder is that value joined
                // with the path from the assembly's PluginPath attribute; without the key or the
                // value, the folder of this assembly is used.
                _pluginPath = (key == null || key.GetValue("PluginsPath") == null)
                    ? Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                    : Path.Combine(key.GetValue("PluginsPath").ToString(), pluginAssemblyPath.getPath());
                Globals.log.Info("*******************************************************");
                Globals.log.InfoFormat("****    {0}",pluginVersion.name);
                Globals.log.InfoFormat("****   Version {0}.{1}  Build {2} Revision {3}",
                     pluginVersion.version.Major,
                     pluginVersion.version.Minor,
                     pluginVersion.version.Build,
                     pluginVersion.version.Revision);
                Globals.log.Info("*******************************************************");

                // The native 7z.dll is expected to sit in the plug-in folder just resolved.
                SevenZip.SevenZipBase.SetLibraryPath(Path.Combine(pluginPath, "7z.dll"));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or creates each of the General, View and Log sections and reads every key with a
        /// default, so a file holding only the root element yields all default values. A
        /// non-numeric value for an integer key throws and makes the method return false.
        /// </summary>
        public static bool LoadSettings()
        {
            IConfig cfg = null;

            try
            {
                cfg = source.Configs["General"];
                if (cfg == null)
                    cfg = source.Configs.Add("General");
                WebClientTimeout = cfg.GetInt("WebClientTimeout", defaultWebClientTimeout);
                MaxAgentUpdateAbort = cfg.GetInt("MaxAgentUpdateAbort", defaultMaxAgentUpdateAbort);
                MaxAgentUpdateTimeout = cfg.GetInt("MaxAgentUpdateTimeout", defaultMaxAgentTimeout);
               
                cfg = source.Configs["View"];
                if (cfg == null)
                    cfg = source.Configs.Add("View");
                lastView = (ViewEnum)cfg.GetInt("LastView", (int)ViewEnum.RepositoryStateless);

                cfg = source.Configs["Log"];
                if (cfg == null)
                    cfg = source.Configs.Add("Log");
                LogPath = cfg.GetString("LogPath", defaultLogPath);
                LogSize = cfg.GetString("LogSize", defaultLogSize);
                // Matching is exact and case-sensitive: "debug" gives Level.Debug, while "Debug"
                // or "trace" fall to the default Level.Info.
                string verbosity = cfg.GetString("LogVerbosity", "info");
                switch (verbosity)
                {
                    case "error":
                        LogVerbosity = Level.Error; break;
                    case "warn":
                        LogVerbosity = Level.Warn; break;
                    case "info":
                        LogVerbosity = Level.Info; break;
                    case "verbose":
                        LogVerbosity = Level.Verbose; break;
                    case "debug":
                        LogVerbosity = Level.Debug; break;
                    default:
                        LogVerbosity = Level.Info; break;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Save User Settings
        /// </summary>
        public static void writeSettings()
        {
            try
            {
                Globals.log.Info("Saving user settings");
                // lastView
                source.Configs["View"].Set("LastView", (int)lastView);
                // log
                source.Configs["Log"].Set("LogSize", LogSize);
                // The lower-cased level name, for example "DEBUG" becoming "debug", is one of the
                // strings LoadSettings switches on, so the value reads back to the same level.
                source.Configs["Log"].Set("LogVerbosity", LogVerbosity != null ? LogVerbosity.Name.ToLowerInvariant() : null);
            }
            catch
            { }
        }

        /// <summary>
        /// Builds the rolling log file from LogPath, LogSize, LogVerbosity and the PXEManager host,
        /// then attaches it to log4net; before this runs, log calls in CheckDir have no file
        /// output.
        /// </summary>
        static private void ConfigLog()
        {
            // log folder
            CheckDir(LogPath);
            // log file
            RollingFileAppender appender = new RollingFileAppender();
            appender.Name = "RollingFileAppender";
            string VC_Address = string.Empty;
            try
            {
                if (char.IsDigit(PXEManager.DnsSafeHost[0]))
                { VC_Address = PXEManager.DnsSafeHost.Replace('.', '_'); }
                else
                { VC_Address = PXEManager.DnsSafeHost.Substring(0, PXEManager.DnsSafeHost.IndexOf('.')); }
            }
            catch
            { VC_Address = PXEManager.DnsSafeHost; }
            // When more than one VpxClient process is running, the current process ID is appended
            // so each instance gets its own file, for example vpxeclient-10_0_0_5_1234.log.
            System.Diagnostics.Process[] procIDs = System.Diagnostics.Process.GetProcessesByName("VpxClient");
            if (procIDs.Length > 1)
            { VC_Address = string.Format("{0}_{1}", VC_Address, System.Diagnostics.Process.GetCurrentProcess().Id); }

            appender.File = Path.Combine(LogPath, string.Format("{0}-{1}.log", LogName, VC_Address)); 
            appender.AppendToFile = true;
            // Composite rolls the file both by date and by size; at most 14 size backups are kept.
            appender.RollingStyle = RollingFileAppender.RollingMode.Composite;
            appender.MaxSizeRollBackups = 14;   
            // A positive count direction gives the newest backup the highest number instead of
            // renaming existing backups.
            appender.CountDirection = 1;         
            // Parsed by log4net from a size string such as the default "10MB".
            appender.MaximumFileSize = LogSize;   
            appender.StaticLogFileName = true;
            appender.Layout = new PatternLayout("[%date{yyyy-MM-dd HH:mm:ss}] %thread %level %logger - %message%newline");
            appender.ActivateOptions();
            // Events below the configured verbosity are dropped by this appender.
            appender.Threshold = LogVerbosity;
            BasicConfigurator.Configure(appender);  // this line enables logging
        }
    }

    /// <summary>
    /// List of TabData with lookup helpers.
    /// </summary>
    class TabDataArray : List<TabData>
    {
        /// <summary>
        /// Creates new instance.
        /// </summary>
        public TabDataArray() : base() { }
        /// <summary>
        /// Creates empty instance but reserving capacity.
        /// </summary>
        /// <param name="capacity"></param>
        public TabDataArray(int capacity): base(capacity) { }

        /// <summary>
        /// Gets the specified tab data by its corresponding button ID .
        /// </summary>
        /// <param name="btnId">The button ID.</param>
        public TabData TabById(string btnId)
        {
            // Linear scan comparing each tab's Button.ID with the given ID; the first match wins,
            // and null means none matched.
            foreach (TabData tabData in this)
            {
                if (tabData.Button.ID == btnId)
                    return tabData;
            }
            return null;
        }

        /// <summary>
        /// Gets the specified tab data by its name.
        /// </summary>
        /// <param name="tabName">The name of the tab to retrieve.</param>
        /// <returns>
        /// The TabData corresponding to the given name or null if not found.
        /// </returns>
        public TabData TabByName(string tabName)
        {
            // Compares the name with Button.ID, so it returns the same tab as TabById for the same
            // string.
            foreach (TabData tabData in this)
            {
                if (tabData.Button.ID == tabName)
                    return tabData;
            }
            return null;
        }

        /// <summary>
        /// Gets the TabData corresponding to the given view.
        /// </summary>
        /// <param name="view">The view to search for.</param>
        public TabData TabByView(ViewEx view)
        {
            foreach (TabData tabData in this)
            {
                // Compares with ==, and the first tab whose View matches is returned.
                if (tabData.View == view)
                    return tabData;
            }
            return null;
        }

        /// <summary>
        /// Gets the TabData corresponding to the given view ID.
        /// </summary>
        /// <param name="viewId">The ID of the view to search for.</param>
        public TabData TabByViewId(ViewID viewId)
        {
            // Only the first entry of ViewIDs is checked; tabs with an empty ViewIDs list are
            // skipped rather than indexed.
            foreach (TabData tabData in this)
            {
                // A given tab might represent several possible views.
                // For now we only add one view ID per tab.
                if ((tabData.Button.ViewIDs.Count > 0 )&& (tabData.Button.ViewIDs[0].ViewID == viewId))
                    return tabData;
            }
            return null;
        }
    }
}
