/*
 * Process-wide static configuration: built-in defaults, paths derived from the common application
 * data folder, and values read from vmpxe.xml through Nini. Init must run first. It creates the
 * config and temp folders, requires rui.cer in the ssl folder, and builds the EncDec used for
 * stored passwords. It then reads the SQL settings, the other sections and the log setup, in that
 * order. LoadSettingsFromDB runs later, once Globals.DBSQL is usable, and fills GlobalSettings and
 * the data subfolders from which classes such as BackupFiles build paths. Changes to the Nini
 * source stay in memory until WriteConnectionString saves them.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace ralroto
{
    /// <summary>
    /// Settings static class
    /// </summary>
    public static class Settings
    {
        #region fileProperty

        public const string BuildFiles = "builds";
        public const string cfgfile = @"vmpxe.xml";
        public const string cfgSection = @"vmpxe";
        public const int defaultAgentCheckTimeoutInterval = 3;
        public const int defaultAPICheckTimeout = 30;
        public const int DefaultAgentDownloadHours = 0;
        public const int DefaultAgentDownloadMinutes = 0;
        public const int defaultAgentTimeout = 120000;
        public const string defaultAnacondaDefaultPassword = "<anaconda-default-password>";
        public const bool defaultBlobFileMode = true;
        public const int defaultDDHostPort = 3334;
        /// <summary>
        /// 8388608 equals 8 × 1024 × 1024.
        /// </summary>
        public const int defaultDownloadBlockSize = 8388608;
        public const bool defaultEvacuatePoweredOffVms = false;
        public const int DefaultLDAPPort = 389;
        /// <summary>
        /// Used by ConfigLog as the number of rolled log backups to keep.
        /// </summary>
        public const int defaultLogMaxSizeRollBackups = 14;
        /// <summary>
        /// Passed unchanged to the log4net appender's MaximumFileSize, which takes size strings
        /// such as this one.
        /// </summary>
        public const string defaultLogSize = "10MB";
        public const int defaultMantenainceModeTimeout = 30;
        public const int defaultMaxSimultaneousTask = 4;
        public const bool defaultOnlineFailOnProfileFailure = false;
        public const int defaultPBHostPort = 3333;
        /// <summary>
        /// Defaults for the PXEHttpPort and PXEManagerPort keys read in LoadSettings.
        /// </summary>
        public const int defaultpxeHTTPPort = 8732;
        public const int defaultpxeManagerPort = 8733;
        public const bool defaultRemoveHostOnFail = true;
        public const string defaultScratchExport = "/var/pelrera/scratch";
        public const bool defaultShutdownHostOnFail = true;
        public const bool defaultStatefull = true;
        public const bool defaultStateless = true;
        public const int defaultStateScheduleHours = 0;
        public const int defaultStateScheduleMinutes = 0;
        /// <summary>
        /// Default retention count for scheduled host states, used when the database supplies no
        /// StateSchedule.
        /// </summary>
        public const int defaultStateScheduleRetension = 10;
        public const bool defaultStateScheduleSetAsDefault = false;
        public const int DefaultSysLogPort = 514;
        public const int defaultUploadTimeout = 50000;
        public const bool defaultUseVmomi = true;
        public const int defaultVIMTimeout = 60;
        public const int defaultWaitHostOnlineProcedure = 10;
        public const int defaultWebClientTimeout = 50000;
        public const string extensionName = @"com.vmware.pxe";
        public const string hostStatesFiles = "hostStates";
        public const string hostUpdatesFiles = "hostupdates";
        public const string LogName = @"ralroto.log";
        public const int MAX_BACKUP_RETRY = 2;
        public const int Version = 1;
        public const string VMwareToolsFiles = "vmtools";

        public const string __PRODUCTNAME = @"VMware pxe";
        private const string __REGPATH = @"SOFTWARE\VMware, Inc.\" + __PRODUCTNAME;
        /// <summary>
        /// File names that copypxeClient looks for next to the assembly and deploys to downloadDir;
        /// the overload without arguments handles the 5.0 and 4.1 names.
        /// </summary>
        public const string _VPXECLIENT50 = @"pelreRaClient50.exe";
        public const string _VPXECLIENT41 = @"pelreRaClient41.exe";
        public const string _VPXECLIENT41u1 = @"pelreRaClient41.exe";

		/// <summary>
		/// Indica se il server attuale usa ADAM oppure no, al momento serve a distinguere le release
		/// </summary>
		public static bool defaultUseAdam = !pxeutil.enviroment.IsRunningOnMono();

        /// <summary>
        /// Filled by LoadSettings from the vCenter section; null before that.
        /// </summary>
        public static pxeADAMConnectSpec AdamSettings { get; set; }

        public static string AnacondaDefaultPassword { get; set; }

        /// <summary>
        /// Shared data folder for the product, e.g. &lt;CommonApplicationData&gt;\EvteTo\EvteTo
        /// PXE. The config, ssl, log, data and tmp folders below all derive from it.
        /// </summary>
        public static string AppData = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EvteTo"), "EvteTo PXE");

        /// <summary>
        /// Static field initializers run in textual order. AppData must therefore stay above this
        /// line, and cfgDir must stay above defaultLogPath, sqlDir and SSLDir, or Path.Combine
        /// would receive null when the class is first used.
        /// </summary>
        public static string cfgDir = AppData;

        /// <summary>
        /// Return the Connection string of SQL DATABASE
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // SQLite example: an SQLDSN of C:\data\pxe.db gives URI=file:C:\data\pxe.db.
                switch (SQLProduct)
                {
                    case pxeSQLProduct.SQLite:
                        return String.Format("URI=file:{0}", SQLDSN);
                    case pxeSQLProduct.MSSQL:
                        StringBuilder returnString = new StringBuilder();
                        // MSSQL example with SQLDSN srv, SQLDB pxe and an SQLType other than the
                        // two trusted values: data source=srv;database=pxe;user id=u;password=p,
                        // using the already decrypted SQLpwd.
                        returnString.AppendFormat("data source={0};database={1};", SQLDSN, SQLDB);
                        // Both SQLType strings are compared exactly, case included, and match the
                        // values that SQLTrustedConnection accepts.
                        if (SQLType == "trusted_connection")
                        {
                            returnString.Append("trusted_connection=true");
                        }
                        else if (SQLType == "Integrated Security")
                        {
                            returnString.Append("Integrated Security=sspi");
                        }
                        else
                        {
                            returnString.AppendFormat("user id={0};password={1}",SQLuid,SQLpwd);
                        }
                        return returnString.ToString();
                    case pxeSQLProduct.Oracle:
                        SQLProduct = pxeSQLProduct.Oracle;
                        StringBuilder returnString2 = new StringBuilder();
                        // ReadConnectionString reads no keys for Oracle, so SQLDSN, SQLuid and
                        // SQLpwd here hold whatever was set earlier, possibly null.
                        returnString2.AppendFormat("data source={0};", SQLDSN);
                        returnString2.AppendFormat("user id={0};password={1}", SQLuid, SQLpwd);
                        return returnString2.ToString();
                    // Postgress and MySQL yield an empty string.
                    case pxeSQLProduct.Postgress:
                        SQLProduct = pxeSQLProduct.Postgress;
                        return string.Empty;

                    case pxeSQLProduct.MySQL:
                        SQLProduct = pxeSQLProduct.MySQL;
                        return string.Empty;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Default for the LogPath key in the Log section.
        /// </summary>
        public static string defaultLogPath = Path.Combine(cfgDir, "log");

        public static bool DHCPAutoStart { get; set; }
        /// <summary>
        /// The format puts AppData first and the separator second, giving AppData followed by a
        /// separator and Repository.
        /// </summary>
        private static string defaultRepositoryPath = string.Format("{1}{0}Repository", Path.DirectorySeparatorChar, AppData);
        /// <summary>
        /// Target folder for copied client executables. It stays under the default repository path
        /// even when the config sets a different Repository value.
        /// </summary>
        public static string downloadDir = Path.Combine(defaultRepositoryPath, "download");
        public static bool evacuatePoweredOffVmsSpecified { get; set; }
        public static pxeGlobalSettings GlobalSettings { get; set; }

        public static uint LeaseTime { get; set; }

        public static string LogPath { get; set; }

        public static string LogSize { get; set; }
        /// <summary>
        /// Set by LoadSettings from the LogVerbosity key and used by ConfigLog as the appender
        /// threshold.
        /// </summary>
        public static log4net.Core.Level LogVerbosity { get; set; }

        public static string pathBuildFile { get; set; }

        /// <summary>
        /// Set by LoadSettingsFromDB; BackupFiles builds its file paths from it.
        /// </summary>
        public static string pathHostStates { get; set; }

        public static string pathHostUpdates { get; set; }

        public static string pathVMwareTools { get; set; }

        public static int pxeHttpPort { get; set; }

        public static string pxeManagerDataPath { get; set; }

        public static string pxeManagerIP { get; set; }
        public static int pxeManagerPort { get; set; }
        public static bool pxeManagerSSL { get; set; }

        public static string RepositoryDirectory { get; set; }
        /// <summary>
        /// Data folder under cfgDir; LoadSettingsFromDB creates the tools, build, update and host
        /// state folders below it.
        /// </summary>
        public static string sqlDir = Path.Combine(cfgDir, "data");

        public static pxeAboutInfo serverVersion { get; set; }
        public static string SQLDB { get; set; }
        public static string SQLDSN { get; set; }
        public static bool SQLPooling { get; set; }
        public static string SQLPort { get; set; }
        public static pxeSQLProduct SQLProduct { get; set; }
        /// <summary>
        /// Holds the decrypted password; it stays unset when no EncDec exists at the time it is
        /// read.
        /// </summary>
        public static string SQLpwd { get; set; }
        /// <summary>
        /// True for either of the two SQLType values for which ConnectionString leaves out user id
        /// and password.
        /// </summary>
        public static bool SQLTrustedConnection
        {
            get
            {
                return (SQLType == "trusted_connection" || SQLType == "Integrated Security");
            }
        }
        public static string SQLType { get; set; }
        public static string SQLuid { get; set; }
        public static bool SSPI { get; set; }
        public static string SSLDir = Path.Combine(cfgDir, "ssl");
        /// <summary>
        /// Certificate path, set by Init to rui.cer inside SSLDir.
        /// </summary>
        private static string SSLFileCer;
        /// <summary>
        /// Built in Init from that certificate. Encrypt, Decrypt and the password reads depend on
        /// it, and it is null until Init succeeds.
        /// </summary>
        private static pxeutil.EncDec myEncDec;
        /// <summary>
        /// Nini source over vmpxe.xml, created in Init with AutoSave turned off.
        /// </summary>
        private static Nini.Config.IConfigSource source;
        public static string TemporaryFolder = Path.Combine(AppData, "tmp");
        public static string URINameReachableFromClient { get; set; }
        public static bool UseAdam { get; set; }
        public static pxevCenterConnectSpec[] vcenter { get; set; }
        public static bool vApp = false;
        public static int WaitHostOnlineProcedure { get; set; }
        public static bool Force;
        public static bool HTTPSConnection;
        public static string SavedESXCFGDir;
        /// <summary>
        /// Init sets this to 443 and sets HTTPSConnection to true.
        /// </summary>
        public static int StdESXPort;
        public static pxeAboutInfo about()
        {
            try
            {
                // Reads the assembly's description and title attributes and copies every part of
                // its version. If either attribute is missing, the [0] index throws and null is
                // returned. Init uses serverVersion right afterwards, so both attributes must be
                // present. MajorRevision and MinorRevision are the high and low 16 bits of
                // Revision.
                Assembly assInfo = Assembly.GetExecutingAssembly();
                AssemblyName assemblyData = assInfo.GetName();
                pxeAboutInfo aboutInfo = new pxeAboutInfo();
                aboutInfo.description = ((AssemblyDescriptionAttribute)assInfo.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;
                aboutInfo.name = ((AssemblyTitleAttribute)assInfo.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
                aboutInfo.version = new pxeVersion();
                aboutInfo.version.Build = assemblyData.Version.Build;
                aboutInfo.version.MajorRevision = assemblyData.Version.MajorRevision;
                aboutInfo.version.MinorRevision = assemblyData.Version.MinorRevision;
                aboutInfo.version.Revision = assemblyData.Version.Revision;
                aboutInfo.version.Major = assemblyData.Version.Major;
                aboutInfo.version.Minor = assemblyData.Version.Minor;
                return aboutInfo;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return null;
            }
        }

        public static void CheckDir(string ldir)
        {
            try
            {
                
                // Creates the folder, and any missing parents, when it is absent. Failures are
                // only logged, so a caller cannot tell whether the folder exists afterwards.
                Globals.log.DebugFormat("Checking Directory : {0}", ldir);
                if (!Directory.Exists(ldir))
                {
                    Globals.log.DebugFormat("Directory {0} does not Exist", ldir);
                    Directory.CreateDirectory(ldir);
                    Globals.log.InfoFormat("CreateDirectory: {0}", ldir);
                }
                else
                {
                    Globals.log.DebugFormat("Directory {0} Exists", ldir);
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public static void cleanTemp()
        {
            // Deletes the whole temp folder, the folder itself included; only the CheckDir call in
            // Init recreates it.
            deleteDirectory(TemporaryFolder);
        }

        public static void copypxeClient()
        {
            // Deploys the 5.0 and 4.1 clients; the results of both calls are ignored.
            copypxeClient(_VPXECLIENT50);
            copypxeClient(_VPXECLIENT41);
        }

        public static bool copypxeClient(string srcClientEXE)
        {
            string source;
            string LocalPath;

			// CodeBase is a file URI, so its directory starts with file:. On Windows six
			// characters are stripped, so file:\C:\app becomes C:\app; under Mono five are
			// stripped, which keeps the leading / of the Unix path.
			string assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
            if (isRunning.IsRunningOnMono())
            {
                if (assemblyPath.StartsWith(@"file:"))
                {
                    assemblyPath = assemblyPath.Substring(5);
                }
            }
            else
            {
                if (assemblyPath.StartsWith(@"file:"))
                {
                    assemblyPath = assemblyPath.Substring(6);
                }
            }
            try
            {
                // source is the deployed copy in downloadDir. LocalPath is looked for first in the
                // assembly folder and then in its parent.
                source = Path.Combine(downloadDir, srcClientEXE);

                LocalPath = Path.Combine(assemblyPath, srcClientEXE);
                if (!File.Exists(LocalPath))
                {
                    LocalPath = Path.Combine(Path.GetDirectoryName(assemblyPath), srcClientEXE);
                }

                // Returns true whenever the local executable is found, whether or not it is
                // copied, and false when it is missing or a step throws.
                if (File.Exists(LocalPath))
                {
                    CheckDir(downloadDir);
                    if (!File.Exists(source))
                    {

                        Globals.log.Info("Deploying New pxe Client");
                        Globals.log.InfoFormat("Copy {0} to {1}", srcClientEXE, downloadDir);
                        File.Copy(LocalPath, source, true);
                    }
                    else
                    {
                        // Copies again only when the MD5 hashes of the two files differ, so an
                        // unchanged client is not rewritten.
                        if (pxeutil.md5.MD5Hash(LocalPath) != pxeutil.md5.MD5Hash(source))
                        {
                            Globals.log.Info("Deploying New pxe Client");
                            Globals.log.InfoFormat("Copy {0} to {1}", srcClientEXE, downloadDir);
                            File.Copy(LocalPath, source, true);
                        }
                        else
                        {
                            if (File.Exists(source))
                            {
                                Globals.log.Info("PXE Client already present no update needed");
                            }
                        }
                    }
                    return true;
                }
                else
                {
                    Globals.log.Error("No pxe Client detected");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        public static string Decrypt(string str)
        {
            // Requires Init to have built myEncDec first.
            return myEncDec.Decrypt(str);
        }

        public static void deleteDirectory(string ldir)
        {
            try
            {
                // An empty string returns at once, and a path that does not exist is skipped.
                // Files in each direct subdirectory are deleted first; the recursive
                // Directory.Delete then removes the rest and the folder itself. Errors are logged
                // and never reach the caller.
                if (ldir == String.Empty) return;

                if (Directory.Exists(ldir))
                {               
                    //remove all subdirectories
                    foreach (string item in Directory.GetDirectories(ldir))
                    {
                        if (Directory.Exists(item))
                        {
                            foreach (string filedel in Directory.GetFiles(item))
                            {
                                if (File.Exists(filedel)) File.Delete(filedel);
                            }
                        }
                    }
                    //remove directory and sub-files
                    Directory.Delete(ldir, true);
                }
            }
            catch (UnauthorizedAccessException Uae)
            {
                Globals.LogException(Uae);
            }
            catch (Exception ex)
            {
                Globals.log.ErrorFormat("Delete directory {0} Error", ldir);
                Globals.LogException(ex);
            }
        }
    
        public static string Encrypt(string str)
        {
            // Requires Init to have built myEncDec first.
            return myEncDec.Encrypt(str);
        }
        public static bool Init()
        {
            // Order matters. myEncDec must exist before ReadConnectionString and LoadSettings so
            // that stored passwords are decrypted. LoadSettings must fill LogPath, LogSize and
            // LogVerbosity before ConfigLog. serverVersion must be non-null for the banner.
            // Without the certificate, the folders are still created and an exception is thrown
            // instead of returning false.
            SSLFileCer = Path.Combine(SSLDir, "rui.cer");
            InitLog();
            //defaults
            StdESXPort = 443;
            HTTPSConnection = true;
            CheckDir(cfgDir);
            CheckDir(TemporaryFolder);
            if (File.Exists(SSLFileCer))
            {
                myEncDec = new pxeutil.EncDec(SSLFileCer);
                string cfgFilename = Path.Combine(cfgDir, cfgfile);
                // Writes an empty <Nini> root so XmlConfigSource has a file to load on first
                // start. Every section is then added in memory with defaults.
                if (!File.Exists(cfgFilename))
                {
                    using (StreamWriter stream = new StreamWriter(cfgFilename))
                    {
                        stream.Write(String.Format("<!-- {0} -->\n<Nini>\n</Nini>", cfgfile));
                        stream.Close();
                    }
                }

                source = new Nini.Config.XmlConfigSource(cfgFilename);
                // With AutoSave off, sections added with defaults during loading are written to
                // disk only when WriteConnectionString calls Save.
                source.AutoSave = false;

                //Read Database Connection parameters
                ReadConnectionString();
                
                //Load other settings
                LoadSettings();

                //Reconfigure Log with config file values
                ConfigLog();

                serverVersion = about();

                Globals.log.Info("*******************************************************");
                Globals.log.InfoFormat("****    {0}", serverVersion.name);
                Globals.log.InfoFormat("****   Version {0}.{1}  Build {2} Revision {3}", serverVersion.version.Major,
                                                                                  serverVersion.version.Minor,
                                                                                  serverVersion.version.Build,
                                                                                  serverVersion.version.Revision);
                Globals.log.Info("*******************************************************");
                return true;
            }
            else
            {
                throw new Exception(@"Certificate Missing : " + SSLFileCer);
            }
        }
        
        public static bool LoadSettings()
        {
            try
            {
                // Each section is looked up, and added empty when absent, so every Get call on it
                // then returns its default. Any exception makes the method return false and keeps
                // the values already set; Init ignores this result.
                Nini.Config.IConfig myConfig = null;
                string tmp;
                //LoadPXEManager Settings
                myConfig = source.Configs["PXEManager"];
                if (myConfig == null)
                {
                    //Create
                    myConfig = source.Configs.Add("PXEManager");
                }
                pxeManagerIP = myConfig.GetString("PXEManagerIP", "0.0.0.0");
                URINameReachableFromClient = myConfig.GetString("URINameReachableFromClient");
                pxeManagerPort = myConfig.GetInt("PXEManagerPort", defaultpxeManagerPort);
                pxeHttpPort = myConfig.GetInt("PXEHttpPort", defaultpxeHTTPPort);
                pxeManagerSSL = myConfig.GetBoolean("PXEManagerSSL", true);
                evacuatePoweredOffVmsSpecified = myConfig.GetBoolean("evacuatePoweredOffVmsSpecified", false);
                UseAdam = myConfig.GetBoolean("useAdam", defaultUseAdam);
                WaitHostOnlineProcedure = myConfig.GetInt("WaitHostOnlineProcedure", defaultWaitHostOnlineProcedure);
            
                //LoadRepository
                myConfig = source.Configs["Repository"];
                if (myConfig == null)
                {
                    myConfig = source.Configs.Add("Repository");
                }
                RepositoryDirectory = myConfig.GetString("Repository", defaultRepositoryPath);

                //LoadLog
                myConfig = source.Configs["Log"];
                if (myConfig == null)
                {
                    myConfig = source.Configs.Add("Log");
                }
                LogPath = myConfig.GetString("LogPath", defaultLogPath);
                LogSize = myConfig.GetString("LogSize", defaultLogSize);
                tmp = myConfig.GetString("LogVerbosity","info");

                // Matching is exact and case-sensitive: error, warn, info, verbose or debug.
                // Anything else, for example Debug, gives Info.
                switch (tmp)
                { 
                    case "error":
                        LogVerbosity = log4net.Core.Level.Error;
                        break;
                    case "warn":
                        LogVerbosity = log4net.Core.Level.Warn;
                        break;
                    case "info":
                        LogVerbosity = log4net.Core.Level.Info;
                        break;
                    case "verbose":
                        LogVerbosity = log4net.Core.Level.Verbose;
                        break;
                    case "debug":
                        LogVerbosity = log4net.Core.Level.Debug;
                        break;
                    default:
                        LogVerbosity = log4net.Core.Level.Info;
                        break;
                }

                //Load vCenter
                myConfig = source.Configs["vCenter"];
                if (myConfig == null)
                {
                    myConfig = source.Configs.Add("vCenter");
                }
                // The vCenter section holds the ADAM connection values. Password is stored
                // encrypted and is decrypted only when myEncDec exists; otherwise AdamSettings
                // keeps an empty password.
                SSPI = myConfig.GetBoolean("SSPI", false);
                AdamSettings = new pxeADAMConnectSpec();
                AdamSettings.hostName = myConfig.GetString("Hostname", string.Empty);
                AdamSettings.userName = myConfig.GetString("Username", string.Empty);
                AdamSettings.port = myConfig.GetInt("LDAPport", DefaultLDAPPort);
                if (myEncDec != null)
                {
                    AdamSettings.password = myEncDec.Decrypt(myConfig.GetString("Password", ""));
                }
                return true;
            }
            catch
            {
                return false; 
            }
        }

        public static void LoadSettingsFromDB()
        {
            string jsonSettings;
            // Must run after Init, once Globals.DBSQL is usable. An empty string from the database
            // means nothing is stored, so defaults are built and saved back through
            // UpdateSettings.
            jsonSettings = Globals.DBSQL.LoadSettings();
            //Load settings from database if Exist
            if (jsonSettings != String.Empty)
            {
                GlobalSettings = pxeGlobalSettings.DeserializeObject(jsonSettings);
                // Stored settings that lack a StateSchedule get the default schedule, while all
                // their other values are kept as loaded.
                if (GlobalSettings.StateSchedule == null)
                {
                    GlobalSettings.StateSchedule = new pxeHostStateSchedule();
                    GlobalSettings.StateSchedule.hours = defaultStateScheduleHours;
                    GlobalSettings.StateSchedule.minutes = defaultStateScheduleMinutes;
                    GlobalSettings.StateSchedule.retension = defaultStateScheduleRetension;
                    GlobalSettings.StateSchedule.setAsDefault = defaultStateScheduleSetAsDefault;
                }
            }
            else
            {
                //initialize settings
                GlobalSettings = new pxeGlobalSettings();
                GlobalSettings.StateSchedule = new pxeHostStateSchedule();
                GlobalSettings.evacuatePoweredOffVms = defaultEvacuatePoweredOffVms;
                GlobalSettings.ScratchExport = defaultScratchExport;
                GlobalSettings.UploadTimeout = defaultUploadTimeout;
                GlobalSettings.MantenainceModeTimeout = defaultMantenainceModeTimeout;
                GlobalSettings.DownloadBlockSize = defaultDownloadBlockSize;
                GlobalSettings.useVmomi = defaultUseVmomi;
                GlobalSettings.Stateless = defaultStateless;
                GlobalSettings.Statefull = defaultStatefull;
                GlobalSettings.vimTimeout = defaultVIMTimeout;
                GlobalSettings.AgentTimeout = defaultAgentTimeout;
                GlobalSettings.AgentCheckTimeout = defaultAgentCheckTimeoutInterval;
                GlobalSettings.APICheckTimeout = defaultAPICheckTimeout;
                GlobalSettings.removeHostOnFail = defaultRemoveHostOnFail;
                GlobalSettings.shutdownHostOnFail = defaultShutdownHostOnFail;
                GlobalSettings.OnlineFailOnProfileFailure = defaultOnlineFailOnProfileFailure;
                GlobalSettings.StateSchedule.hours = defaultStateScheduleHours;
                GlobalSettings.StateSchedule.minutes = defaultStateScheduleMinutes;
                GlobalSettings.StateSchedule.retension = defaultStateScheduleRetension;
                GlobalSettings.StateSchedule.setAsDefault = defaultStateScheduleSetAsDefault;
                GlobalSettings.MaxSimultaneousTask = defaultMaxSimultaneousTask;
                // AnacondaDefaultPassword is assigned only on this path.
                AnacondaDefaultPassword = defaultAnacondaDefaultPassword;

                Globals.DBSQL.UpdateSettings();
            }

            // These folders sit under sqlDir, not under RepositoryDirectory, and are created if
            // missing; pathHostStates must be set before BackupFiles removes any files.
            pathVMwareTools = Path.Combine(sqlDir, @Settings.VMwareToolsFiles);
            pathBuildFile = Path.Combine(sqlDir, @Settings.BuildFiles);
            pathHostUpdates = Path.Combine(sqlDir, @Settings.hostUpdatesFiles);
            pathHostStates = Path.Combine(sqlDir, @Settings.hostStatesFiles);

            CheckDir(pathVMwareTools);
            CheckDir(pathBuildFile);
            CheckDir(pathHostUpdates);
            CheckDir(pathHostStates);
        }

        public static bool ReadConnectionString()
        {
            
            
            bool result = false;
            // The product name is lowercased, so MSSQL and mssql both match, and a missing key
            // means SQLite. The method returns false for every known product and true only for an
            // unknown name, which leaves SQLProduct unchanged.
            Nini.Config.IConfig myConfig = source.Configs["SQLSettings"];
            if (myConfig == null)
            {
                myConfig = source.Configs.Add("SQLSettings");
            }
            switch (myConfig.GetString("SQLProduct", "SQLite").ToLower())
            {
                case "sqlite":
                    SQLProduct = pxeSQLProduct.SQLite;
                    // SQLite needs only SQLDSN, the file path that ConnectionString puts after
                    // URI=file:.
                    SQLDSN = myConfig.GetString("SQLDSN", "");
                    break;
                case "mssql":
                    SQLProduct = pxeSQLProduct.MSSQL;
                    SQLDSN = myConfig.GetString("SQLDSN", "");
                    SQLDB = myConfig.GetString("SQLDB", "");
                    SQLuid = myConfig.GetString("SQLuid", "");
                    SQLType = myConfig.GetString("SQLType", "");
                    // Without myEncDec, SQLpwd is left unset.
                    if (myEncDec != null)
                    {
                        SQLpwd = myEncDec.Decrypt(myConfig.GetString("SQLpwd", ""));
                    }
                    break;
                case "oracle":
                    // Oracle, Postgress and MySQL only record the product; no connection keys are
                    // read for them.
                    SQLProduct = pxeSQLProduct.Oracle;
                    //Nothing atm
                    break;
                case "postgress":
                    SQLProduct = pxeSQLProduct.Postgress;
                    //Nothing atm
                    break;
                case "mysql":
                    SQLProduct = pxeSQLProduct.MySQL;
                    break;
                default:
                    result = true;
                    break;
            }
            return result;
        }

        public static bool WriteConnectionString()
        {
            try
            {
                // Saves the whole Nini source, every section and not just the SQL one; any failure
                // returns false.
                source.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region InternalMethods
        #region InternalMethods



        /// <summary>
        /// Replaces the log configuration with one rolling appender. Composite mode rolls on both
        /// date and size (LogSize, e.g. "10MB") and keeps up to 14 backups. The active file is
        /// always ralroto.log because of StaticLogFileName. A positive CountDirection gives newer
        /// backups higher numbers.
        /// </summary>
        private static void ConfigLog()
        {
            
            // The log folder must exist before the appender opens ralroto.log inside it.
            CheckDir(LogPath);
            log4net.Appender.RollingFileAppender Appender = new log4net.Appender.RollingFileAppender();
            Appender.Name = "RollingFileAppender";
            Appender.File = Path.Combine(LogPath, LogName);
            Appender.AppendToFile = true;
            Appender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Composite;
            Appender.MaxSizeRollBackups = defaultLogMaxSizeRollBackups;
            Appender.CountDirection = 1;
            Appender.MaximumFileSize = LogSize;
            Appender.StaticLogFileName = true;
            Appender.Layout = new log4net.Layout.PatternLayout("[%date{yyyy-MM-dd HH:mm:ss}] %thread %level %logger - %message%newline");
            // ActivateOptions applies the file and rolling settings. Threshold is set afterwards
            // and filters out events below LogVerbosity.
            Appender.ActivateOptions();
            Appender.Threshold = LogVerbosity;
            // BasicConfigurator attaches this appender to the root logger.
            log4net.Config.BasicConfigurator.Configure(Appender);
            
        }

        /// <summary>
        /// Load the standard installer ISO metadata file.
        /// </summary>
        /// <returns></returns>
        public static pxeStandardIso[] getStandardESXiISOs()
        {
            pxeStandardIsos result = new pxeStandardIsos();
            // standardISO.xml is looked for in the parent of the assembly's folder: the first
            // GetDirectoryName drops the file name and the second drops the folder. The file:
            // prefix is then stripped as in copypxeClient.
            string LocalPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase)), "standardISO.xml");
            if (isRunning.IsRunningOnMono())
            {
                if (LocalPath.StartsWith(@"file:"))
                {
                    LocalPath = LocalPath.Substring(5);
                }
            }
            else
            {
                if (LocalPath.StartsWith(@"file:"))
                {
                    LocalPath = LocalPath.Substring(6);
                }
            }
            // A missing file yields an empty array, never null. Read and parse errors are not
            // caught here and reach the caller.
            if(File.Exists(LocalPath)){
                result = pxeStandardIsos.DeserializeObject(File.ReadAllText(LocalPath));
                return result.standardIso;
            }
            else
            {
                result.standardIso = new pxeStandardIso[0];
                return result.standardIso;
            }
        }

        private static void InitLog()
        {
            
        }

        #endregion
        #endregion
    }
}
