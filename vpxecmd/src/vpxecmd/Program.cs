/*
 * Runs an interactive console configurator that prepares this machine either as a PXE manager or,
 * in agent-only mode, as an agent. Main chooses full configuration when vgpxews.exe sits beside
 * the executable and the first argument is not /a or -a, and agent-only mode otherwise. Full mode
 * parses flags into Settings, stops services, gathers VC credentials, checks the database and
 * picks the IP address and host name; agent mode stops services and asks for the manager URL. Both
 * modes then set up NFS, rewrite firewall rules through a generated cmd script and start services
 * again. The static FullConfig flag is state shared with the service and firewall helpers, so it
 * must be settled before they run.
 */
#region

using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;

#endregion

namespace vpxecmd
{
    /// <summary>
    /// Holds only static members; each step reads or writes the shared Settings values and prompts
    /// on the console, so the steps depend on the order in which Main calls them.
    /// </summary>
    internal class Program
    {
        #region constants

        /// <summary>
        /// Service name that installNFS searches for among installed services, and that it restarts
        /// after the anonymous-access registry change.
        /// </summary>
        private const string Server_for_NFS = "NfsService";
        /// <summary>
        /// Names passed to ServiceController: stopServices and chkServices act on EvteToPXE in both
        /// modes, and on EvteToWeb_Service_Host only when FullConfig is true.
        /// </summary>
        private const string EvteToPXE = "pelrera";
        private const string EvteToPXE_Http_Server = "vpxehttp";
        private const string EvteToPXE_tftp_Server = "vmtftpd";
        private const string EvteToWeb_Service_Host = "vgpxews";
        #endregion

        /// <summary>
        /// Shown only in the usage text that Help prints.
        /// </summary>
        private static string serviceName = "vpxecmd";
        private static bool openNFSports = true;
        /// <summary>
        /// True selects full configuration; Main clears it for agent-only runs before any service
        /// or firewall helper reads it.
        /// </summary>
        private static bool FullConfig = true;

        /// <summary>
        /// Chooses the IPv4 address written to AgentIPAddress, PXEManagerIP and AgentPXEManagerIP,
        /// then the name clients use to reach the manager. IPv6 entries are ignored. With two or
        /// more IPv4 addresses the user picks one by digit; with exactly one it is taken without
        /// asking; with none the three settings keep their old values.
        /// </summary>
        private static void ConfigIP()
        {
            // Resolves this machine's own host name; the IPv4 addresses in that entry are the
            // candidates.
            var ipEntry = Dns.GetHostEntry(Dns.GetHostName());
            var iCountIp4Address = 0;
            foreach (var ipAddress in ipEntry.AddressList)
            {
                if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
                   iCountIp4Address++;
            }
            // The first pass only counts IPv4 entries, so the choice array can be sized exactly.
            if (iCountIp4Address > 1)
            {
                var IPChoose = new string[iCountIp4Address];
                Console.WriteLine();
                // The bracketed value is the current setting, which Enter keeps.
                Console.WriteLine("Choose the PXE Manager IP address: [{0}]", Settings.PXEManagerIP);
                iCountIp4Address = 0;
                foreach (var ipAddress in ipEntry.AddressList)
                {
                    if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        Console.WriteLine("{0}) {1}", iCountIp4Address, ipAddress.ToString());
                        IPChoose[iCountIp4Address] = ipAddress.ToString();
                        iCountIp4Address++;
                    } //IPv4
                }
                Console.Write("\n?");
                ConsoleKeyInfo keypressed;
                int number;
                //press enter, no changes
                do
                {
                    keypressed = Console.ReadKey(true);
                    // Enter is accepted only when a manager IP is already set; with an empty
                    // setting the user has to choose one.
                    if ((keypressed.Key == ConsoleKey.Enter) && (Settings.PXEManagerIP != string.Empty))
                    {
                        number = -1;
                        break; //press Enter
                    }
                    // ConsoleKey.D0 is 48, so top-row digits map to 0..9: key 2 gives 50 - 48 = 2.
                    // Letters, numpad digits and other keys fall outside 0..count-1 and another
                    // key is read. Because a single key is read, only the first ten addresses can
                    // be picked.
                    number = (int)keypressed.Key - 48; //char to int
                } while ((number < 0) || (number >= iCountIp4Address));
                // number is -1 only after Enter, which leaves all three settings unchanged.
                if (number >= 0)
                {
                    // The chosen address serves as the agent address, the manager address and the
                    // agent's view of the manager alike.
                    Settings.AgentIPAddress = IPChoose[number];
                    Settings.PXEManagerIP = IPChoose[number];
                    Settings.AgentPXEManagerIP = IPChoose[number];
                    Console.WriteLine(number);
                }
                iCountIp4Address = 0;
            }
            else
            {
                // Reached with zero or one IPv4 address; with one, the loop sets all three
                // settings to it.
                foreach (var ipAddress in ipEntry.AddressList)
                {
                    if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        Settings.AgentIPAddress = ipAddress.ToString();
                        Settings.PXEManagerIP = ipAddress.ToString();
                        Settings.AgentPXEManagerIP = ipAddress.ToString();
                    } //IPv4
                }
            }
            //------------------------------------------------------------------------- URINameReachableFromClient & IP
            Console.WriteLine();
            // Printed after either branch, so the user sees which address was kept or chosen.
            Console.WriteLine("PXE Manager IP Address {0}", Settings.PXEManagerIP);
            //-------------------------------------------------------------------------URINameReachableFromClient
            Console.WriteLine();
            // The second prompt decides whether clients reach the manager by its IP or by
            // Settings.hostName.
            Console.WriteLine("How is PXE Manager known on network: [{0}]", Settings.URINameReachableFromClient);
            Console.WriteLine("0) {0}", Settings.PXEManagerIP);
            Console.WriteLine("1) {0}", Settings.hostName);
            Console.Write("\n?");
            bool chkInput = false;
            ConsoleKeyInfo keypressed2;
            do
            {
                keypressed2 = Console.ReadKey(true);
                chkInput = false;
                switch (keypressed2.Key)
                {
                    case ConsoleKey.D0:
                        Settings.URINameReachableFromClient = Settings.PXEManagerIP;
                        // Echoes the digit: D0 is 48, so 48 - 48 prints 0.
                        Console.WriteLine((int)keypressed2.Key - 48);
                        break;
                    case ConsoleKey.D1:
                        Settings.URINameReachableFromClient = Settings.hostName;
                        Console.WriteLine((int)keypressed2.Key - 48);
                        break;
                    // Enter keeps the current value only if one exists; otherwise, like Escape and
                    // any other key, it leaves chkInput true and the loop reads another key.
                    case ConsoleKey.Enter:
                        if (Settings.URINameReachableFromClient != string.Empty) break;
                        chkInput = true;
                        break;
                    case ConsoleKey.Escape:
                        chkInput = true;
                        break;
                    default:
                        chkInput = true;
                        break;
                }
            } while (chkInput);


            iCountIp4Address = 0;
            Console.WriteLine();
            Console.WriteLine("PXE Manager known as {0}", Settings.URINameReachableFromClient);
            Console.WriteLine();
        }

        /// <summary>
        /// Hands the database check to Config_SQLClass.CheckDB. No result of it is read, and no
        /// try/catch surrounds the call, so an exception from it propagates out of Main.
        /// </summary>
        private static void ConnectDB()
        {
            Console.WriteLine();
            Console.WriteLine("Connecting to DB");
            var cfgButton = new Config_SQLClass();
            cfgButton.CheckDB();
            cfgButton = null;
        }

        /// <summary>
        /// Loops until loadAdam accepts Settings.VCConnectSpec, asking for credentials before each
        /// attempt. After a failure the user can retry (Y), continue without a connection (N, then
        /// Y, which returns) or abort (N twice, exit code 1). Keys other than Y and N are ignored
        /// at both questions.
        /// </summary>
        private static void ConnectVC(RegisterExtension myvCenter)
        {
            var pass_wrong = false;
            var welldone = false;
            Console.WriteLine();
            while (!welldone)
            {
                // pass_wrong is false on every pass, so credentials are requested before each
                // login attempt.
                if (!pass_wrong) vCenterCredential();
                Console.WriteLine();
                Console.WriteLine("Try to login to vCenter");
                // Success ends the loop and falls through to the blank line below.
                if (myvCenter.loadAdam(Settings.VCConnectSpec, true))
                    welldone = true;
                else
                {
                    Console.WriteLine("Failed to connect to vCenter");
                    Console.Write("Do you want retry?(Y/N)");
                    var retry = false;
                    ConsoleKeyInfo keypressed;
                    do
                    {
                        keypressed = Console.ReadKey(true);
                        // Key.ToString() for the Y key is "Y", so this matches the letter with or
                        // without Shift.
                        if (keypressed.Key.ToString().ToUpper() == "Y")
                        {
                            pass_wrong = false;
                            retry = true;
                            break;
                        }
                    } while (keypressed.Key.ToString().ToUpper() != "N");
                    // A retry restarts the outer loop, which asks for credentials again.
                    if (retry) continue;

                    Console.WriteLine();
                    Console.Write("Do you want continue?(Y/N)");
                    do
                    {
                        keypressed = Console.ReadKey(true);
                        if (keypressed.Key.ToString().ToUpper() == "Y")
                            return;
                    } while (keypressed.Key.ToString().ToUpper() != "N");
                    // Answering N to both questions ends the process with exit code 1; the return
                    // after it is not reached.
                    Environment.Exit(1);
                    return;
                }
            }
            Console.WriteLine();
        }

        /// <summary>
        /// Prints the usage text and exits with code 1. Main calls it for any argument it does not
        /// recognise, so one unknown flag ends the whole run before anything is configured.
        /// </summary>
        private static void Help()
        {
            Console.WriteLine("Usage: {0}.exe [FLAGS]", serviceName);
            Console.WriteLine("Flags:");
            Console.WriteLine("-d      remove vCenter extension");
            Console.WriteLine("-k      Regenerate a .p12 certificate");
            Console.WriteLine("-a      Agent only configuration");
            Console.WriteLine();
            Console.WriteLine("-v      Print the version number to stdout");
            Environment.Exit(1);
        }

        //Creates ASP.Net 2.0 temp directory (needed by Web Services)
        private static void setASPSecurity()
        {
            // The variables are expanded from the process environment; a 32-bit process on 64-bit
            // Windows sees x86 here and so prepares the 32-bit Framework folder.
            var architecture = Environment.ExpandEnvironmentVariables("%PROCESSOR_ARCHITECTURE%");
            var win7Dir = Environment.ExpandEnvironmentVariables("%windir%");
            switch (architecture)
            {
                case "x86":
                    // Format puts the separator at {0}, giving for example
                    // C:\Windows\Microsoft.NET\Framework\v2.0.50727\Temporary ASP.NET Files when
                    // windir is C:\Windows.
                    Settings.CheckDir(string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}",
                        Path.DirectorySeparatorChar, win7Dir, "Microsoft.NET", "Framework", "v2.0.50727",
                        "Temporary ASP.NET Files"));
                    break;
                // An architecture other than x86 or AMD64 matches no case, and no directory is
                // checked.
                case "AMD64":
                    Settings.CheckDir(string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}",
                        Path.DirectorySeparatorChar, win7Dir, "Microsoft.NET", "Framework64", "v2.0.50727",
                        "Temporary ASP.NET Files"));
                    break;
            }
        }

        /// <summary>
        /// Entry point. Full mode runs Settings.Init, the ASP folder setup, flag parsing, the
        /// optional local agent choice, the service stop, VC configuration, the database check and
        /// the IP choice. Agent mode stops the service and asks for the manager URL. Both modes
        /// then run the NFS setup, the firewall rules and the service start, and wait for a key.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            var myvCenter = new RegisterExtension();
            var exe = Assembly.GetExecutingAssembly();
            var name = exe.GetName();
            Console.Clear();
            Console.WriteLine("**********************************************************");
            Console.WriteLine("**********************************************************");
            Console.WriteLine("**                                                      **");
            Console.WriteLine("**                EvteTo PXE Configurator               **");
            Console.WriteLine("**                                                      **");
            Console.WriteLine("**********************************************************");
            Console.WriteLine("**********************************************************");
            Console.WriteLine();
            Console.WriteLine("Version : {0}", name.Version);
            // The presence of vgpxews.exe next to this executable marks a manager install; without
            // it only agent configuration is possible.
            string WebService_file = Path.Combine(Path.GetDirectoryName(exe.Location), "vgpxews.exe");
            // Only the first argument is tested for /a or -a; an -a later in the list reaches the
            // switch below and exits with code 0.
            if (File.Exists(WebService_file) &&
                !((args.Length > 0) && ((args[0].ToLower() == "/a") || (args[0].ToLower() == "-a"))))
            {
                // Init runs before the flags are parsed, so a value given on the command line
                // replaces any value Init set.
                Settings.Init();
                setASPSecurity();
                for (var iflags = 0; iflags < args.Length; iflags++)
                {
                    switch (args[iflags].ToLower())
                    {
                        case "-vcenter":
                            // The value is the following argument; ++iflags consumes it so the
                            // loop does not parse it as a flag. Host and user are lowercased,
                            // while the password is kept as typed.
                            Settings.vcenter = args[++iflags].ToLower();
                            break;
                        case "-vcuser":
                            Settings.vcuser = args[++iflags].ToLower();
                            break;
                        case "-vcpassword":
                            Settings.vcpassword = args[++iflags];
                            break;
                        // Regenerates the certificate for this host name and returns at once,
                        // skipping the service, NFS and firewall steps.
                        case "-k":
                            Settings.generateCertificate(Dns.GetHostName());
                            return;
                        case "/a":
                        case "-a":
                            Console.WriteLine("-a should be used with no other parameter");
                            Environment.Exit(0);
                            break;
                        case "/d":
                        // Removal stops the services first, then returns without restarting them
                        // or touching NFS and the firewall.
                        case "-d":
                            Console.WriteLine("Unregistering vCenter Extension");
                            stopServices();
                            myvCenter.RemoveAllEPXExtension(Settings.VCConnectSpec);
                            return;
                        case "/v":
                        case "-v":
                            Console.WriteLine();
                            Console.WriteLine("Version :" + name.Version);
                            Environment.Exit(0);
                            break; // exit;
                        default:
                            Help();
                            break;
                    }
                }

                Console.WriteLine();
                // In vApp mode the choice is persisted: Y writes localAgent.cfg into cfgDir with a
                // line such as AgentEnable=True, and N deletes that file. Any other key changes
                // nothing and is not asked again.
                if (Settings.vApp)
                {
                    try
                    {
                        Console.Write("Do you want to use a local PXE Agent? : (Y/N) ");
                        var keypressed = Console.ReadKey(true);
                        if (keypressed.Key.ToString().ToUpper() == "Y")
                        {
                            Console.WriteLine();
                            Settings.localAgentMode = true;
                            // The using block disposes the writer even if WriteLine throws.
                            using (var txt_writer = new StreamWriter(
                                Path.Combine(Settings.cfgDir, "localAgent.cfg")))
                            {
                                txt_writer.WriteLine("AgentEnable={0}", Settings.localAgentMode);
                                txt_writer.Close();
                            }
                        }
                        else if (keypressed.Key.ToString().ToUpper() == "N")
                        {
                            Settings.localAgentMode = false;
                            if (
                                File.Exists(Path.Combine(
                                    Settings.cfgDir, "localAgent.cfg")))
                                File.Delete(Path.Combine(
                                    Settings.cfgDir, "localAgent.cfg"));
                        }
                        Console.WriteLine();
                    }
                    catch (Exception exc)
                    {
                        // A file error is printed and configuration goes on.
                        Console.WriteLine(exc.Message);
                    }
                }
                Console.WriteLine();
                // Services are stopped before reconfiguration, and chkServices starts them again
                // at the end.
                stopServices();


                //================================      VCENTER CONFIGURATION
                if (Settings.vcpassword == string.Empty | Settings.vcuser == string.Empty | Settings.vcenter == string.Empty)
                    ConnectVC(myvCenter);
                else
                {
                    // Reached only when vcenter, vcuser and vcpassword are all non-empty; when any
                    // of them was empty, ConnectVC ran without asking. Y reconfigures, N keeps the
                    // current values, and other keys are ignored.
                    Console.Write("Do you want reconfigure vCenter? (Y/N)");
                    ConsoleKeyInfo keypressed;
                    do
                    {
                        keypressed = Console.ReadKey(true);
                        if (keypressed.Key.ToString().ToUpper() == "Y")
                        {
                            ConnectVC(myvCenter);
                            break;
                        }
                    } while (keypressed.Key.ToString().ToUpper() != "N");
                    Console.WriteLine();
                }
                // ConnectDB runs before ConfigIP, so the IP and host-name choice comes last in
                // full mode.
                ConnectDB();
                ConfigIP();
            }
            else
            {
                // FullConfig must be cleared before stopServices, so that only the pelrera service is
                // stopped in agent-only mode; stopServices, OpenFirewall and chkServices all read
                // this flag.
                FullConfig = false;
                stopServices();
                // Agent mode only asks for the manager URL; the IP choice, the database check and
                // the VC login are skipped.
                setURL();
            }
            // These three steps run in both modes; installNFS and chkServices catch their own
            // errors, but OpenFirewall does not.
            installNFS();
            OpenFirewall(exe);
            chkServices();
            Console.WriteLine("Configuration Done press any key to finish");
            // Waits for a key so the console stays open and the results can be read.
            Console.ReadKey(true);
        }

        /// <summary>
        /// Loads the configuration with InitCFG, then asks until setWebServiceURL accepts a URL.
        /// Empty input takes the current getWebServiceURL value; if that is also empty, the prompt
        /// repeats. A rejected URL prints the message and starts over. Any exception prints its
        /// message and exits with code 1.
        /// </summary>
        private static void setURL()
        {
            try
            {
                if (Settings.InitCFG())
                {
                    while (true)
                    {
                        var path_set = string.Empty;
                        var error_msg = string.Empty;
                        Console.Write("Set PXE Manager URL :");
                        // The hint shows the current URL once an agent manager IP is known, and a
                        // sample format otherwise.
                        if (Settings.AgentPXEManagerIP != string.Empty)
                            Console.WriteLine(" (default: {0} )", Settings.getWebServiceURL());
                        else
                            Console.WriteLine(" (example: https://pxemanager.corp.example:8733 )");
                        do
                        {
                            path_set = Console.ReadLine();
                            if (path_set == string.Empty)
                                path_set = Settings.getWebServiceURL();
                            Console.WriteLine();
                        } while (path_set == string.Empty);
                        // error_msg carries text in both outcomes: the accepted URL on true, the
                        // reason on false.
                        if (Settings.setWebServiceURL(path_set, out error_msg))
                        {
                            Console.WriteLine("PXE Manager URL: " + error_msg);
                            break;
                        }
                        Console.WriteLine(error_msg);
                        path_set = string.Empty;
                    }
                }
                else
                    Console.WriteLine("Config Error");
            }
            catch (Exception e_set_url)
            {
                Console.WriteLine(e_set_url.Message);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Collects the host, LDAP port, user and password into Settings, showing the current
        /// values in brackets, and an empty answer keeps a value. After a summary, Y accepts; N
        /// clears the screen and runs every prompt again with the new values as defaults.
        /// </summary>
        private static void vCenterCredential()
        {
            var correct_credential = false;
            while (!correct_credential)
            {
                Console.WriteLine();
                Console.WriteLine("Provide a valid vCenter Server (no ip) ");
                string answer;
                do
                {
                    Console.Write(string.Format("   Enter fqdn: [ {0} ]  ", Settings.vcenter));
                    answer = Console.ReadLine();
                    if (answer != string.Empty)
                        Settings.vcenter = answer;
                } while (string.IsNullOrEmpty(Settings.vcenter) || !char.IsLetter(Settings.vcenter[0]));
                Console.WriteLine();
                Console.Write(string.Format("   Enter LDAP Port: [ {0} ]  ", Settings.LDAPport));
                answer = Console.ReadLine();
                if (answer != string.Empty)
                {
                    try
                    {
                        // A non-numeric or out-of-range port makes Convert.ToInt32 throw; the
                        // catch drops it and the old port stays.
                        Settings.LDAPport = Convert.ToInt32(answer);
                    }
                    catch
                    {
                        // ignored
                    }
                }
                Console.WriteLine();
                Console.WriteLine("Provide a valid machine or domain account. [domain\\user or user@fqdn]");
                Console.Write(string.Format("   Enter username: [ {0} ]  ", Settings.vcuser));
                answer = Console.ReadLine();
                if (answer != string.Empty)
                    Settings.vcuser = answer;
                Console.WriteLine();
                Console.WriteLine("Provide a valid  account password.");
                Console.Write("   Enter password: [");
                // The stored password is shown only as one asterisk per character.
                if (Settings.vcpassword != null)
                    for (var i_pass_enc = 0; i_pass_enc < Settings.vcpassword.Length; i_pass_enc++)
                        Console.Write("*");
                Console.Write("]  ");

                var entered_pass = "";
                // Reads keys without echo until Enter. Backspace deletes the last character, and
                // any other key, arrows and function keys included, appends its KeyChar.
                var cki = Console.ReadKey(true);
                while (cki.Key != ConsoleKey.Enter)
                {
                    if (cki.Key != ConsoleKey.Backspace)
                    {
                        entered_pass = entered_pass + cki.KeyChar;
                        cki = Console.ReadKey(true);
                    }
                    else if (cki.Key == ConsoleKey.Backspace)
                    {
                        if (!string.IsNullOrEmpty(entered_pass))
                            entered_pass = entered_pass.Substring(0, entered_pass.Length - 1);
                        cki = Console.ReadKey(true);
                    }
                }
                // An empty entry keeps the previous password, so pressing Enter alone reuses it.
                if (entered_pass != string.Empty)
                    Settings.vcpassword = entered_pass;
                Console.WriteLine();
                Console.WriteLine();
                Console.WriteLine();
                Console.WriteLine("vCenter \t:" + Settings.vcenter);
                Console.WriteLine("User    \t:" + Settings.vcuser);
                Console.Write("Password\t:");
                for (var i_pass = 0; i_pass < Settings.vcpassword.Length; i_pass++)
                    Console.Write("*");
                Console.WriteLine();
                Console.WriteLine();
                Console.Write("Is the vCenter account OK? (Y/N)");
                // Keys other than Y and N are read again; N clears the screen, and the outer loop
                // asks for everything again.
                while (!correct_credential)
                {
                    var keypressed = Console.ReadKey(true);
                    if (keypressed.Key.ToString().ToUpper() == "Y")
                    {
                        correct_credential = true;
                        break;
                    }
                    if (keypressed.Key.ToString().ToUpper() == "N")
                    {
                        Console.Clear();
                        break;
                    }
                }
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Builds configNFS.cmd in the temp folder from the user's answers. It runs that script
        /// hidden through cmd.exe when it holds install or configure commands, and keeps the output
        /// in configNFS.log. Windows 6.x without NfsService is offered installation; the configure
        /// question is asked whether or not NfsService is present. Exceptions are printed and not
        /// rethrown.
        /// </summary>
        private static void installNFS()
        {
            try
            {
                var nfsSecurity = false;
                var configure_NFS = false;
                var install_NFS = false;
                var os = Environment.OSVersion;
                var ver = os.Version;
                Console.WriteLine("OS Version: {0} {1} {2}", os.Platform, os.Version, os.ServicePack);
                // The scratch directory is prepared before the Mono check, so it exists on every
                // platform; everything after this check runs on Windows only.
                Settings.CheckDir(Settings.scratchDir);
                if (pxeutil.enviroment.IsRunningOnMono()) return;
                // The script path is fixed, so each run overwrites the previous script.
                var configCfd = Path.Combine(Path.GetTempPath(), "configNFS.cmd");
                TextWriter cfg_bat = new StreamWriter(configCfd);
                var foundNFSservice = false;
                // Each controller is closed during the search, the matching one included.
                foreach (var sc in ServiceController.GetServices())
                {
                    if (sc.ServiceName == Server_for_NFS)
                    {
                        foundNFSservice = true;
                        sc.Close();
                        break;
                    }
                    sc.Close();
                }
                ConsoleKeyInfo keypressed;

                if (!foundNFSservice)
                {
                    // For version 5.0 the method ends here. For 5.1 a message is printed and the
                    // flow continues to the configuration question.
                    switch (ver.Major)
                    {
                        case 5: //Windows XP/2003
                            switch (ver.Minor)
                            {
                                case 0:
                                    Console.Write(
                                        "Automatic NFS installation and configuration unsupported in Windows 2003");
                                    cfg_bat.Close();
                                    return;
                                case 1:
                                    Console.Write("NFS installation unsupported in Windows 2003R2");
                                    break;
                            }
                            break;
                    }
                }
                // Minor 0 keeps nfsSecurity false and minor 1 sets it true; other 6.x minors match
                // no case, so it stays false.
                if (!foundNFSservice && ver.Major == 6) //Windows Vista/2008
                {
                    switch (ver.Minor)
                    {
                        case 0: //Vista / 2008
                            nfsSecurity = false;
                            break;
                        case 1: //7 / 2008R2
                            nfsSecurity = true;
                            break;
                    }
                    Console.WriteLine();
                    Console.WriteLine("NFS is used as EvteTo Tools repository by all stateless ESXi");
                    Console.WriteLine("if you plan to use stateless ESXi feauture,");
                    Console.WriteLine("NFS installation is recommended");
                    Console.WriteLine();
                    Console.Write("Do you want install Microsoft Server for NFS ? (Y/N)");
                    do //Installation Server for NFS
                    {
                        keypressed = Console.ReadKey(true);
                        if (keypressed.Key.ToString().ToUpper() == "Y")
                        {
                            cfg_bat.WriteLine(
                                "Ocsetup ServicesForNFS-ServerAndClient;ServerForNFS-Infrastructure;NFS-Administration");
                            // openNFSports is true only when installing on minor version 1.
                            openNFSports = ver.Minor == 1;
                            install_NFS = true;
                            break;
                        }
                    } while (keypressed.Key.ToString().ToUpper() != "N");
                    Console.WriteLine();
                }
                // Asked whether or not the service was found or installed.
                Console.Write("Do you want that PXE Manager configures Microsoft Server for NFS? (Y/N)");
                //configure NFS server
                do
                {
                    keypressed = Console.ReadKey(true);
                    if (keypressed.Key.ToString().ToUpper() == "Y")
                    {
                        // Each WriteLine with embedded \n writes several script lines. The server
                        // is stopped and started after the config commands and before the share is
                        // created.
                        cfg_bat.WriteLine(
                            "nfsadmin server config NFSProtocol=TCP" + "\n" +
                            "nfsadmin server config enablev3=yes" + "\n" +
                            "nfsadmin server config dotfileshidden=yes");
                        cfg_bat.WriteLine(
                            "nfsadmin server stop" + "\n" +
                            "nfsadmin server start" + "\n");
                        // With nfsSecurity the share is created with unmapped=yes. Otherwise it
                        // allows anonymous access, and icacls grants ANONYMOUS LOGON full control
                        // of scratchDir, inherited by files (OI) and folders (CI).
                        if (nfsSecurity) //method to configure NFS with security
                            cfg_bat.WriteLine("nfsshare \"var/pelrera/scratch\"=\"{0}\" -o rw root  unmapped=yes anon=no",
                                Settings.scratchDir);
                        else
                        {
                            cfg_bat.WriteLine("nfsshare \"var/pelrera/scratch\"=\"{0}\" -o rw root  anon=yes",
                                Settings.scratchDir);
                            //icals - https://www.microsoft.com/resources/documentation/windows/xp/all/proddocs/en-us/icacls.mspx?mfr=true
                            //http://www.sevenforums.com/tutorials/427-icacls-command-line-examples-file-permissions.html
                            cfg_bat.WriteLine(
                                "icacls \"{0}\" /grant \"NT AUTHORITY\\ANONYMOUS LOGON\":(OI)(CI)(F)",
                                Settings.scratchDir);
                        }
                        configure_NFS = true;
                        break;
                    }
                } while (keypressed.Key.ToString().ToUpper() != "N");
                // The script is closed before cmd.exe runs, so its contents are flushed to disk.
                cfg_bat.Close();

                // With both answers N the script exists but is not run.
                if (install_NFS || configure_NFS)
                {
                    Console.WriteLine();
                    Console.Write("Configuring Microsoft Server for NFS ....");
                    var p = new Process();
                    p.StartInfo.FileName = "cmd.exe";
                    p.StartInfo.Arguments = string.Format("/c \"{0}\"", configCfd);
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.UseShellExecute = false;
                    p.Start();
                    // WaitForExit blocks until the whole script, including any Ocsetup install,
                    // has finished.
                    p.WaitForExit();
                    TextWriter txt_output =
                        new StreamWriter(Path.Combine(Path.GetTempPath(), "configNFS.log"));
                    // The output is read after the process exits and overwrites configNFS.log in
                    // the temp folder.
                    var output = p.StandardOutput.ReadToEnd();
                    txt_output.WriteLine(output);
                    txt_output.Close();
                }
                Console.WriteLine();
                // The anonymous registry question appears only when nfsSecurity is false and
                // NfsService was missing at the start, whether or not it was installed afterwards.
                if (!nfsSecurity)
                {
                    if (!foundNFSservice)
                    {
                        Console.Write("Do you want enable \"Let Everyone permissions apply to anonymous users\"? (Y/N)");
                        do //"Let Everyone permissions apply to anonymous users"
                        {
                            keypressed = Console.ReadKey(true);
                            if (keypressed.Key.ToString().ToUpper() == "Y")
                            {
                                Console.WriteLine();
                                var lsakey =
                                    Registry.LocalMachine.CreateSubKey(
                                        "SYSTEM\\CurrentControlSet\\Control\\Lsa");
                                // CreateSubKey opens the existing Lsa key for writing, or creates
                                // it, and the DWORD 1 is written before NfsService is restarted.
                                lsakey.SetValue("everyoneincludesanonymous", 1);
                                lsakey.Close();
                                Console.WriteLine("Registry modified");
                                Console.WriteLine("Restarting Microsoft Server for NFS");
                                // A fresh controller is passed, and restartService closes it.
                                restartService(new ServiceController(Server_for_NFS));
                                break;
                            }
                        } while (keypressed.Key.ToString().ToUpper() != "N");
                        Console.WriteLine();
                    }
                }
                Console.WriteLine("Done");
            }
            catch (Exception e_installService)
            {
                Console.WriteLine(e_installService.Message);
            }
        }

        /// <summary>
        /// Starts a service only when it is Stopped, then polls its status once a second, giving up
        /// after 30 sleeps of about one second each. Any other state is left as it is. Errors such
        /// as an unknown service name are printed, and the controller is closed in every case.
        /// </summary>
        private static void chkService(ServiceController svc)
        {
            try
            {
                svc.Refresh();
                var count = 0;
                if ((svc.Status == ServiceControllerStatus.Stopped))
                {
                    Console.WriteLine("{0} Starting", svc.DisplayName);
                    svc.Start();
                    while (svc.Status != ServiceControllerStatus.Running)
                    {
                        // The check comes before the sleep, so count reaches 31 and reports
                        // failure after 30 sleeps.
                        if (++count > 30)
                        {
                            Console.WriteLine("Failed to start {0}", svc.DisplayName);
                            return;
                        }
                        Thread.Sleep(1000);
                        svc.Refresh();
                    }
                    Console.WriteLine("{0} Started", svc.DisplayName);
                }
            }
            catch (Exception e_checkService)
            {
                Console.WriteLine(e_checkService.Message);
            }
            finally
            {
                svc.Close();
            }
        }

        /// <summary>
        /// Only pelrera is checked in agent-only mode; full mode also starts the web service host.
        /// </summary>
        private static void chkServices()
        {
            try
            {
                // On Mono no services are checked or started.
                if (pxeutil.enviroment.IsRunningOnMono()) return;
                Console.WriteLine("Checking services");
                if (FullConfig)
                {
                    chkService(new ServiceController(EvteToPXE));
                    chkService(new ServiceController(EvteToWeb_Service_Host));
                }
                else
                    chkService(new ServiceController(EvteToPXE));
            }
            catch (Exception e_checkService)
            {
                Console.WriteLine(e_checkService.Message);
            }
        }

        /// <summary>
        /// Mirrors chkServices: on Windows it stops EvteToPXE, and EvteToWeb_Service_Host too when
        /// FullConfig is true. stopService swallows its own errors, so a failure with one service
        /// does not prevent the attempt on the next.
        /// </summary>
        private static void stopServices()
        {
            try
            {
                if (pxeutil.enviroment.IsRunningOnMono()) return;
                Console.WriteLine("Stopping services");
                if (FullConfig)
                {
                    stopService(new ServiceController(EvteToPXE));
                    stopService(new ServiceController(EvteToWeb_Service_Host));
                }
                else
                    stopService(new ServiceController(EvteToPXE));
            }
            catch (Exception e_checkService)
            {
                Console.WriteLine(e_checkService.Message);
            }
        }

        /// <summary>
        /// Writes configFirewall.cmd in the temp folder, runs it hidden through cmd.exe and logs
        /// its output to configFirewall.log. Each rule is deleted by name before it is added, so
        /// reruns replace rules instead of duplicating them. The HTTPS web service rule on
        /// PXEManagerPort is handled only when FullConfig is true. There is no try/catch here, so
        /// an I/O or process error propagates out of Main.
        /// </summary>
        private static void OpenFirewall(Assembly asm)
        {
            if (pxeutil.enviroment.IsRunningOnMono()) return;
            Console.WriteLine("Opening Firewall Ports");
            var firewallCfg = Path.Combine(Path.GetTempPath(), "configFirewall.cmd");
            TextWriter firewall_cfg = new StreamWriter(firewallCfg);
            //http://technet.microsoft.com/en-us/library/cc735317.aspx
            //http://technet.microsoft.com/en-us/library/ee309909.aspx
            if (FullConfig)
                firewall_cfg.WriteLine(
                    string.Format("netsh advfirewall firewall delete rule name=\"{0}\"",
                        "EvteTo PXE Server - Web Service HTTPS"));
            // The TFTP, HTTP and PXE rules are deleted and added again in both modes.
            firewall_cfg.WriteLine(
                string.Format("netsh advfirewall firewall delete rule name=\"{0}\"",
                    "EvteTo PXE Server - TFTP"));
            firewall_cfg.WriteLine(
                string.Format("netsh advfirewall firewall delete rule name=\"{0}\"",
                    "EvteTo PXE Server - HTTP"));
            firewall_cfg.WriteLine(
                string.Format("netsh advfirewall firewall delete rule name=\"{0}\"",
                    "EvteTo PXE Server - PXE Receive"));
            firewall_cfg.WriteLine(
                string.Format("netsh advfirewall firewall delete rule name=\"{0}\"",
                    "EvteTo PXE Server - PXE PBHost"));
            firewall_cfg.WriteLine(
                string.Format("netsh advfirewall firewall delete rule name=\"{0}\"",
                    "EvteTo PXE Server - PXE DDHost"));
            // Paired with the delete above, so in agent-only mode an existing HTTPS rule is
            // neither removed nor added.
            if (FullConfig)
                firewall_cfg.WriteLine(
                    string.Format(
                        "netsh  advfirewall firewall add rule name=\"{0}\"  dir=in action=allow protocol={1} localport={2} enable=yes",
                        "EvteTo PXE Server - Web Service HTTPS", "tcp", Settings.PXEManagerPort));
            // UDP 69 is the standard TFTP port.
            firewall_cfg.WriteLine(
                string.Format(
                    "netsh  advfirewall firewall add rule name=\"{0}\"  dir=in action=allow protocol={1} localport={2} enable=yes",
                    "EvteTo PXE Server - TFTP", "udp", 69));
            firewall_cfg.WriteLine(
                string.Format(
                    "netsh  advfirewall firewall add rule name=\"{0}\"  dir=in action=allow protocol={1} localport={2} enable=yes",
                    "EvteTo PXE Server - HTTP", "tcp", Settings.PXEHttpPort));
            // UDP 67 is the standard DHCP/BOOTP server port.
            firewall_cfg.WriteLine(
                string.Format(
                    "netsh  advfirewall firewall add rule name=\"{0}\"  dir=in action=allow protocol={1} localport={2} enable=yes",
                    "EvteTo PXE Server - PXE Receive", "udp", 67));
            // TCP 3333 and 3334 are fixed in code, whereas the HTTP and HTTPS ports come from
            // Settings.
            firewall_cfg.WriteLine(
                string.Format(
                    "netsh  advfirewall firewall add rule name=\"{0}\"  dir=in action=allow protocol={1} localport={2} enable=yes",
                    "EvteTo PXE Server - PXE PBHost", "tcp", 3333));
            firewall_cfg.WriteLine(
                string.Format(
                    "netsh  advfirewall firewall add rule name=\"{0}\" dir=in action=allow protocol={1} localport={2} enable=yes",
                    "EvteTo PXE Server - PXE DDHost", "tcp", 3334));
            // Closing flushes the script before cmd.exe reads it.
            firewall_cfg.Close();
            Console.WriteLine();
            Console.Write("Configuring Firewall ....");
            var p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.Arguments = string.Format("/c \"{0}\"", firewallCfg);
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.UseShellExecute = false;
            p.Start();
            p.WaitForExit();
            TextWriter txt_output =
                new StreamWriter(Path.Combine(Path.GetTempPath(), "configFirewall.log"));
            // The log is overwritten on each run, like the script.
            var output = p.StandardOutput.ReadToEnd();
            txt_output.WriteLine(output);
            txt_output.Close();
        }

        /// <summary>
        /// Stops a Running or Paused service and waits for Stopped, then starts it if it is
        /// Stopped. If stopping does not finish within the poll limit, it returns without a
        /// message. Here only NfsService is restarted this way, after the registry change.
        /// </summary>
        private static void restartService(ServiceController svc)
        {
            try
            {
                svc.Refresh();
                var count = 0;
                if ((svc.Status == ServiceControllerStatus.Paused) ||
                    (svc.Status == ServiceControllerStatus.Running))
                {
                    svc.Stop();
                    count = 0;
                    while (svc.Status != ServiceControllerStatus.Stopped)
                    {
                        if (++count > 30)
                            return; //Attempt to end failed
                        Thread.Sleep(1000);
                        svc.Refresh();
                    }
                    Console.WriteLine("{0} Stopped", svc.DisplayName);
                }
                // count is not reset between the stop and start phases, so the two share one
                // 30-poll budget: if stopping took 12 polls, starting gets 18 more before failure
                // is reported.
                if ((svc.Status == ServiceControllerStatus.Stopped))
                {
                    Console.WriteLine("{0} Starting", svc.DisplayName);
                    svc.Start();
                    while (svc.Status != ServiceControllerStatus.Running)
                    {
                        if (++count > 30)
                        {
                            Console.WriteLine("Failed to start {0}", svc.DisplayName);
                            return;
                        }
                        Thread.Sleep(1000);
                        svc.Refresh();
                    }
                    Console.WriteLine("{0} Started", svc.DisplayName);
                }
            }
            catch (Exception e_restartService)
            {
                Console.WriteLine(e_restartService.Message);
            }
            finally
            {
                svc.Close();
            }
        }

        /// <summary>
        /// Does the same stop-and-wait as restartService without the start phase. Every exception
        /// is swallowed, a stop that does not finish within 30 polls returns without a message, and
        /// the finally block closes the controller.
        /// </summary>
        private static void stopService(ServiceController svc)
        {
            try
            {
                svc.Refresh();
                var count = 0;
                if ((svc.Status == ServiceControllerStatus.Paused) ||
                    (svc.Status == ServiceControllerStatus.Running))
                {
                    svc.Stop();
                    count = 0;
                    while (svc.Status != ServiceControllerStatus.Stopped)
                    {
                        if (++count > 30)
                            return; //Attempt to end failed
                        Thread.Sleep(1000);
                        svc.Refresh();
                    }
                    Console.WriteLine("{0} Stopped", svc.DisplayName);
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                svc.Close();
            }
        }
    }
}
