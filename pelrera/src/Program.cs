/*
 * Starts the agent either as a Windows service or in console mode, and handles one-shot
 * administrative flags. With no arguments it hands a pxeAgentService to ServiceBase.Run. With
 * arguments, each flag is processed in order and most of them exit the process at once, so only -s
 * reaches the console run. In console mode the agent is started through EntryPoint, retried until
 * that succeeds, and then kept alive until a console control event sets ForceExit to a nonzero
 * code. ForceExit is the shared stop signal: its setter either stops the service or records the
 * process exit code, depending on serviceMode.
 */
using System;
using System.ServiceProcess;
using log4net;
using log4net.Config;
using pelrera.Hosts;
using System.Threading;
using System.Runtime.InteropServices;
using pxeutil;


namespace pelrera
{
  static class Program
  {
    static string serviceName = "pelrera";

    /// <summary>
    /// Chooses how a nonzero ForceExit ends the run: by stopping the service, or by setting the
    /// process exit code for the console loop to notice.
    /// </summary>
    public static bool serviceMode;
    /// <summary>
    /// Created at the top of Main before any flag is read, because the ForceExit setter uses it in
    /// service mode.
    /// </summary>
    private static pxeAgentService PXE;

    
    #region Process Exit Events

    /// <summary>
    /// Only written by the -f flag, which then exits.
    /// </summary>
    public static string OverideCFGF = String.Empty;


    // Declare the SetConsoleCtrlHandler function
    // as external and receiving a delegate.

    [DllImport("Kernel32")]
    public static extern bool SetConsoleCtrlHandler(HandlerRoutine Handler, bool Add);

    // A delegate type to be used as the handler routine 
    // for SetConsoleCtrlHandler.
    public delegate bool HandlerRoutine(CtrlTypes CtrlType);

    // An enumerated type for the control messages
    // sent to the handler routine.
    public enum CtrlTypes
    {
      /// <summary>
      /// These values match the codes Windows passes to the handler; 3 and 4 are not used, so
      /// LOGOFF is pinned to 5 and SHUTDOWN follows as 6.
      /// </summary>
      CTRL_C_EVENT = 0,
      CTRL_BREAK_EVENT,
      CTRL_CLOSE_EVENT,
      CTRL_LOGOFF_EVENT = 5,
      CTRL_SHUTDOWN_EVENT
    }

    private static int _ForceExit = 0;
    public static int ForceExit
    {
      get { return _ForceExit; }
      set
      {
        // Zero is ignored, so assigning 0 never resets a stop that is already under way.
        if (value != 0)
        {
          Globals.log.WarnFormat("Forced Exit Code:{0}",value.ToString());
          if (serviceMode)
          {
            PXE.ExitCode = value;
            PXE.Stop();
          }
          else
            System.Environment.ExitCode = value;
          // Stored last, so the console loop polling ForceExit only sees the stop after the exit
          // code has been set.
          _ForceExit = value;
        }
      }
    }


    /// <summary>
    /// Kept in a static field so the delegate stays reachable while native code holds a pointer to
    /// it; a local could be collected.
    /// </summary>
    private static HandlerRoutine myHandlerRoutine;

    /// <summary>
    /// Maps each console event to its own exit code, e.g. CTRL+C gives 3000 and CTRL+BREAK gives
    /// 3001, while logoff and shutdown share 3003. Returning true marks the event as handled, which
    /// for CTRL+C and CTRL+BREAK keeps Windows from ending the process, so the console loop can
    /// shut the agent down itself.
    /// </summary>
    private static bool ConsoleCtrlCheck(CtrlTypes ctrlType)
    {

      switch (ctrlType)
      {
        case CtrlTypes.CTRL_C_EVENT:
          ForceExit = 3000;
          System.Console.WriteLine("CTRL+C received!");
          break;
        case CtrlTypes.CTRL_BREAK_EVENT:
          ForceExit = 3001;
          System.Console.WriteLine("CTRL+BREAK received!");
          break;
        case CtrlTypes.CTRL_CLOSE_EVENT:
          ForceExit = 3002;
          System.Console.WriteLine("Program being closed!");
          break;
        case CtrlTypes.CTRL_LOGOFF_EVENT:
        case CtrlTypes.CTRL_SHUTDOWN_EVENT:
          ForceExit = 3003;
          System.Console.WriteLine("User is logging off!");
          break;
      }
      return true;
    }
    #endregion



    /// <summary>
    /// Prints usage and always exits with code 1, so an unknown flag stops the program before a run
    /// mode is chosen. The install and uninstall flags are listed only outside Mono because they
    /// call the Windows service manager.
    /// </summary>
    static void Help()
    {
      System.Console.WriteLine("Usage: {0}.exe [FLAGS]",serviceName);
      System.Console.WriteLine("Flags:");
      if (!enviroment.IsRunningOnMono())
      {
        System.Console.WriteLine("-r      Install EvteTo GPXE Agent Service");
        System.Console.WriteLine("-u      Uninstall EvteTo GPXE Agent Service");
      }
      System.Console.WriteLine("-s      Run as a standalone server rather than a Service");
      System.Console.WriteLine();
      System.Console.WriteLine("-p URL  Set EvteTo GPXE Service Manager");
      System.Console.WriteLine("-p      Set EvteTo GPXE Service Manager interactively");
      System.Console.WriteLine("-g      Create a new GUID");
      System.Console.WriteLine("-v      Print the version number to stdout");
      Environment.Exit(1);
    }

    static void Main(string[] args)
    {
      // Has no effect by itself, since the setter ignores 0 and the field already starts at 0.
      ForceExit = 0;
      PXE = new pxeAgentService();

      if (args.Length > 0)
      {
        vimPXE.pxeAboutInfo info = Settings.about();
        for (int i = 0; i < args.Length; i++)
        {
          // Only the lower-cased flag is compared, so -S and /S work too; -u and -r have no slash
          // form, so /u or /r fall through to Help.
          switch (args[i].ToLower())
          {
            case "-?":
            case "/?":
              Help();
              break;
            case "-s":
            case "/s":
              Console.WriteLine("Console Mode");
              // Only records the choice; the console run starts after every flag has been read.
              Settings.ConsoleMode = true;
              break;
            case "-f":
            case "/f":
              // Consumes the next argument as this flag's value before exiting.
              OverideCFGF = args[++i];
              Console.WriteLine("-f not implemented");
              Environment.Exit(0);
              break;
            case "-v":
            case "/v":
              System.Console.WriteLine(info.name) ;
              System.Console.WriteLine(String.Format("Version {0}.{1}  Build {2} Revision {3}", info.version.Major, info.version.Minor, info.version.Build, info.version.Revision));
              if (enviroment.IsRunningOnMono())
              {
                System.Console.WriteLine("Mono Edition");
              }
              Environment.Exit(0);
              break;
            case "-p":
            case "/p":
              // The URL argument is optional: without a following argument, setURL gets an empty
              // string and asks for the URL on the console. setURL always exits, so later flags
              // are not read.
              string url = String.Empty;
              if (++i < args.Length)
                url = args[i];
              setURL(url);
              break;
            case "-g":
            case "/g":
              try
              {
                  Console.WriteLine();
                  Console.WriteLine("New Guid : " + Settings.NewGuid("pelrera").ToString());
              }
              catch (Exception e) { Globals.LogException(e); }
              Environment.Exit(0);
              break;
            case "-u":
              try
              {
                  if (!enviroment.IsRunningOnMono())
                  {
                      Console.WriteLine();
                      vServiceInstaller vsi = new vServiceInstaller();
                      if (vsi.UnInstallService(info.name))
                          Console.WriteLine("Service unregistered with success");
                      else
                          Console.WriteLine("Service failed to unregister");
                      vsi = null;
                      Environment.Exit(0);
                  }
                  else
                      Help();
              }
              catch (Exception e)
              {
                  Globals.LogException(e);
                  Environment.Exit(1);
              }
              break;
            case "-r":
              try
              {
                  if (!enviroment.IsRunningOnMono())
                  {
                      Console.WriteLine();
                      vServiceInstaller vsi = new vServiceInstaller();
                      // The registered path is built from the current working directory plus the
                      // service name, so -r has to be run from the folder that holds the
                      // executable.
                      if (vsi.InstallService(System.Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar +
                                        serviceName + ".exe", info.name, info.name, info.description, false))
                          Console.WriteLine("Service registered with success");
                      else
                          Console.WriteLine("Service failed to register");
                      vsi = null;
                      Environment.Exit(0);
                  }
                  else
                      Help();
              }
              catch (Exception e)
              {
                  Globals.LogException(e);
                  Environment.Exit(1);
              }
              break;
            default:
              Help();
              break;
          }
        }


        // Start consolle mode
        if (Settings.ConsoleMode)
        {
          serviceMode = false;

          // Retries start-up every 5 seconds until EntryPoint reports success, with no retry
          // limit.
          while (true)
          {
            if (PXE.EntryPoint(null))
            {
              Console.WriteLine();
              Console.WriteLine();
              Console.WriteLine(String.Format("{0} console mode started.", serviceName));
              Console.WriteLine(String.Format("Press CTRL+C or CTRL+BREAK to close. "));
              myHandlerRoutine = new HandlerRoutine(ConsoleCtrlCheck);
              if (!enviroment.IsRunningOnMono())
                SetConsoleCtrlHandler(myHandlerRoutine, true);
              // Polls every 10 seconds, so after a CTRL+C up to 10 seconds can pass before
              // ExitPoint runs.
              while (ForceExit == 0)
              {
                System.Threading.Thread.Sleep(10000);
              }
              PXE.ExitPoint();
              Console.WriteLine(String.Format("{0} console mode stopped.", serviceName));
              break;
            }
            else
            {
              Console.WriteLine(String.Format("{0} Init Error try to restart.",serviceName));
              System.Threading.Thread.Sleep(5000);
            }
          }
        }
        else
          Help();
      }
      else
      { //Normal Service mode run
        // Marks service mode before Run, so a later ForceExit stops the service instead of only
        // setting the exit code.
        serviceMode = true;
        ServiceBase[] ServicesToRun;
        ServicesToRun = new ServiceBase[] { PXE };
        // Blocks until the service control manager stops the service.
        ServiceBase.Run(ServicesToRun);
      }


    }

    #region Administration


    /// <summary>
    /// Sets the PXE Manager URL and then ends the process. It exits with code 0 once Settings
    /// accepts a URL, and with code 1 if Settings cannot be initialised, input runs out, or an
    /// exception is thrown.
    /// </summary>
    static void setURL(string s1)
    {

      try
      {
        if (Settings.Init("pelrera", false))
        {

          while (true)
          {
            string er = string.Empty;
            // Keeps prompting while the URL is empty, which covers both a -p with no argument and
            // a URL rejected on the previous pass.
            while (s1 == String.Empty)
            {
              Console.Write("Set PXE Manager URL:");
              s1 = Console.ReadLine();
              // No more input to ask from: give up rather than ask forever.
              if (s1 == null)
                Environment.Exit(1);
            }

            Console.WriteLine();
            // On success, er holds the text shown as the accepted URL; on failure, it holds the
            // message printed before asking again.
            if (Settings.setWebServiceURL(s1, out er))
            {
              Console.WriteLine("PXE Manager URL: " + er);
              break;
            }
            else
            {
              Console.WriteLine(er);
              s1 = String.Empty;
            }
          }
          Environment.Exit(0);
        }
        else
          Console.WriteLine("Config Error");
        // Reached only when Init fails, since the success path has already exited with 0.
        Environment.Exit(1);
      }

      catch (Exception e) { Globals.LogException(e); Environment.Exit(1); }
    }


    #endregion






  }
}
