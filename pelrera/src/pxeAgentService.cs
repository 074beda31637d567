/*
 * Runs as a Windows service that registers this agent with a remote manager web service, keeps it
 * registered, and turns its local DHCP, TFTP and HTTP services on or off to follow that manager.
 * OnStart queues EntryPoint on the thread pool. EntryPoint builds the listeners, calls Connect to
 * register and load settings, then starts two background loops: agentBeat sends a heartbeat about
 * every 30 seconds, and checkWebService polls for update tasks and hands successful results to
 * processTaskResult. Those loops share the connected flag in Globals, the connecting flag,
 * connectionFailed and the agent state. Heartbeat and task-processing failures route back to
 * Connect, which stops the services and retries until registration succeeds. startAllService and
 * stopAllService are guarded by serviceStarted, and OnStop calls ExitPoint to abort the loops and
 * dispose the listeners.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Threading;
using System.Web.Services.Protocols;
using log4net.Core;
using vimPXE;

namespace pelrera
{
    /// <summary>
    /// State in the fields below is read and written by the service control thread, the thread-pool
    /// thread running EntryPoint, the two loop threads and any thread queued by Connect(Exception),
    /// with no locking.
    /// </summary>
    public class pxeAgentService : ServiceBase
    {
        /// <summary>
        /// Set true inside Connect's retry loop and cleared only when that loop ends. While it is
        /// set, a second Connect returns at once, and checkWebService waits and aborts any task it
        /// is polling.
        /// </summary>
        private bool connecting;
        /// <summary>
        /// Consecutive failures counted by Connect(Exception). A reconnect is queued only when the
        /// count reaches 4: values 1, 2 and 3 return early. It is reset to 0 by Connect and after
        /// each heartbeat pass.
        /// </summary>
        private int connectionFailed;
        private DDSocket DDHost;
        /// <summary>
        /// Static, so the detailed certificate logging happens once per process; later callbacks
        /// only compare the policy errors with None.
        /// </summary>
        private static bool CertificateAlreadyVerified;
        private const string HTTPServiceName = "VMware Light Http Server";
        private bool Initialized;
        /// <summary>
        /// Backing field for AgentState. Connect and the WebException path of startAllService write
        /// it directly so that no manager call is made.
        /// </summary>
        private vimPXE.pxeAgentStatus mAgentState;
        private PBSocket PBHost;
        private PXE serviceDHCP;
        /// <summary>
        /// Guards startAllService and stopAllService so repeated calls do nothing. It is set before
        /// loading begins, so it stays true if a later load step throws.
        /// </summary>
        private bool serviceStarted;
        private const string TFTPServiceName = "VMware TFTP Server";
        private Thread thlwebupdate;
        private Thread thragentBeat;
        private Thread thuntar;
        /// <summary>
        /// HTTP server rooted at RepositoryDirectory. Unlike the DHCP and socket listeners, it is
        /// also started when the agent is disabled.
        /// </summary>
        private csHTTP.csHTTPServer web_server;

        public delegate void DefaultDelegate();

        /// <summary>
        /// Does no network work. It sets the service name, makes sure Settings.Agent exists, and
        /// marks the agent disabled and offline until EntryPoint asks the manager.
        /// </summary>
        public pxeAgentService()
        {
            InitializeComponent();

            Initialized=false;      

            if (Settings.Agent == null)
                Settings.Agent = new pxeAgent();

            Settings.Agent.Enabled = false;
            // Writes the field rather than the property, because the property would try to reach
            // the manager before any connection exists.
            mAgentState = pxeAgentStatus.OffLine;
        }

        /// <summary>
        /// Pushes the new state to the manager only while connected. Otherwise the local state
        /// becomes Changing rather than the requested value, so reading it back after a failed set
        /// never yields that value. The loops in agentBeat and checkWebService wait while the state
        /// is offline, so setting offline here pauses them.
        /// </summary>
        private pxeAgentStatus AgentState
        {
            get { return mAgentState; }
            set
            {
                if (Globals.connected)
                {
                    // The manager call comes first. If it throws, the local field keeps its
                    // previous value and the exception reaches the caller.
                    Globals.PXEManager.setAgentState(value);
                    mAgentState = value;

                    Globals.log.InfoFormat("Agent status changed to {0}", value);
                }
                else
                {
                    Globals.log.WarnFormat("Agent not connected - Cannot change status to {0}", value);
                    mAgentState = pxeAgentStatus.Changing;
                }
            }
        }

        /// <summary>
        /// Returns true only when Settings.Init succeeds and nothing throws. The order matters: the
        /// certificate callback is installed before any HTTPS call, and the client URL, cookies and
        /// timeout are set before Connect. Connect blocks until registration succeeds, and only
        /// then are the loops started and the enabled flag queried.
        /// </summary>
        public bool EntryPoint(string[] args)
        {
            try
            {
                pxeutil.enviroment.IsRunningOnMono();

                // Installed before Globals.Init and before the first manager request, so every
                // HTTPS request made by this process goes through myCertificateValidation.
                ServicePointManager.ServerCertificateValidationCallback =
                    myCertificateValidation;
                Globals.Init();

                //Init Settings
                if (Settings.Init("pelrera", true))
                {
                    // Initialize services
                    serviceDHCP = new PXE();
                    // The DHCP, PBHost and DDHost listeners are created here, but they are
                    // switched on only by startAllService through their Enabled properties.
                    PBHost = new PBSocket(false);

                    DDHost = new DDSocket(false);

                    // The HTTP server serves files from the repository directory. Its folder
                    // listing follows Settings.HTTPFolderBrowsing.
                    web_server = new csHTTP.csHTTPServer(Settings.RepositoryDirectory, Globals.log);

                    web_server.FolderListing = Settings.HTTPFolderBrowsing;

                    Globals.log.InfoFormat("Agent GUID: {0}", Settings.Agent.GUID);
                    Globals.log.InfoFormat("Agent Name: {0}", Settings.Agent.hostname);
                    Globals.log.InfoFormat("Agent IP address: {0} Mask: {1} Gateway: {2}", Settings.Agent.networkConfig.ipAddress, Settings.Agent.networkConfig.subnetMask,  Settings.Agent.networkConfig.defaultGateway);

                    Globals.PXEManager.Url = Settings.getWebServiceURL();
                                      
                    // Gives the SOAP client a cookie store, so cookies set by the manager during
                    // agentAdd are sent back on later calls.
                    Globals.PXEManager.CookieContainer=new CookieContainer();

                    Globals.log.InfoFormat("PXEManager URL: {0}", Globals.PXEManager.Url);

                    Globals.PXEManager.Timeout = Settings.WebClientTimeout;

                    // The timeout is in milliseconds, so it is divided by 1000 for the log; for
                    // example, 100000 is logged as 100.
                    Globals.log.InfoFormat("PXEManager WebService TimeOut: {0} Seconds",Globals.PXEManager.Timeout/1000);

                    // Initialized is still false at this point. Connect therefore registers and
                    // applies settings but does not start the services; the enabled check below
                    // does that.
                    Connect();

                    thlwebupdate = new Thread(checkWebService);
                    thlwebupdate.Name = "checkWebservice";
                    // Both loops are background threads, so they do not keep the process alive
                    // once the service's foreground work ends.
                    thlwebupdate.IsBackground = true;
                    
                    thragentBeat = new Thread(agentBeat);
                    thragentBeat.Name = "agentBeat";
                    thragentBeat.IsBackground = true;

                    thlwebupdate.Start();
                    thragentBeat.Start();

                    // The manager decides between a full start of all services and HTTP-only
                    // operation.
                    Settings.Agent.Enabled = Globals.PXEManager.agentIsEnabled(Settings.Agent.GUID);
                    if (Settings.Agent.Enabled)
                    {
                        Globals.log.Info("Agent is enabled");
                        startAllService();
                    } 
                    else
                    {
                        // In the disabled case only the HTTP server runs. Setting the state to
                        // OnLine lets the two loops leave their waits and begin beating and
                        // polling.
                        if (!web_server.IsAlive)
                            web_server.Start();

                        Globals.log.Info("Agent is disabled");
                        AgentState = pxeAgentStatus.OnLine;
                    }
                    // Set only after the first enable decision. Later Connect passes then repeat
                    // the enabled check themselves.
                    Initialized = true; 
                    return true;   
                }
                // Returned when Settings.Init fails. In that case no listeners or threads have
                // been created.
                return false;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Aborts the loops first, so they cannot reconnect or restart services during teardown. It
        /// then stops the services and the HTTP server, disposes the listeners and reports
        /// Changing. Exceptions from aborting a thread are swallowed so teardown continues.
        /// </summary>
        public void ExitPoint()
        {
            try
            {
                if (thlwebupdate != null)
                {
                    if (thlwebupdate.IsAlive)
                        thlwebupdate.Abort();

                    thlwebupdate = null;
                }
            }
            catch { }

            try
            {
                if (thragentBeat != null)
                {
                    if (thragentBeat.IsAlive)
                        thragentBeat.Abort();

                    thragentBeat = null;
                }
            }
            catch { }

            // Returns at once if the services were not started.
            stopAllService();

            // stopAllService already stops the HTTP server when the services were running. This
            // stop covers the disabled case, where only the HTTP server was started.
            if(web_server != null && web_server.IsAlive)
                web_server.Stop();

            if (serviceDHCP != null)
                serviceDHCP.Dispose();
            if (PBHost != null)
                PBHost.Dispose();
            if (DDHost != null)
                DDHost.Dispose();

            try
            {
                // Reaches the manager only while Globals.connected is true. A failing web call is
                // logged and does not stop teardown.
                AgentState = pxeAgentStatus.Changing;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }

            // Clearing the references makes a repeated ExitPoint skip the Dispose calls through
            // its null checks.
            PBHost = null;
            DDHost = null;
            serviceDHCP = null;
        }

        /// <summary>
        /// Queues EntryPoint on the thread pool so OnStart returns to the service control manager
        /// without waiting for Connect, which can retry indefinitely. EntryPoint's boolean result
        /// is discarded.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {     
                ThreadPool.QueueUserWorkItem(delegate
                                                 {
                                                     EntryPoint(args);
                                                 });
             
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void OnStop()
        {
            ExitPoint();          
        }

        /// <summary>
        /// Server certificate callback for every HTTPS request. On the first call it logs the
        /// certificate details and an expiry verdict. Every call returns true only when
        /// sslPolicyErrors is None; other values are logged and the connection is refused.
        /// </summary>
        private static bool myCertificateValidation(Object sender, X509Certificate certificate, X509Chain chain,
                                                    System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // After the first call, the result is decided by the error flags alone, with no
            // logging.
            if (CertificateAlreadyVerified)
                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            CertificateAlreadyVerified = true;

            Globals.log.Info("Checking PXEManager Certificate");
            Globals.log.InfoFormat("Subject: {0}", certificate.Subject);
            Globals.log.InfoFormat("Issuer : {0}", certificate.Issuer);
            Globals.log.InfoFormat("Serial : {0}", certificate.GetSerialNumberString());
            Globals.log.InfoFormat("Expires:{0}", certificate.GetExpirationDateString());
            Globals.log.InfoFormat("Effective Date: {0}", certificate.GetEffectiveDateString());

            // The certificate is wrapped in X509Certificate2 to get NotBefore and NotAfter as
            // DateTime values.
            var cert2 = new X509Certificate2(certificate);
            // The checks run in order and at most one message is logged: expired, then not yet
            // valid, then near expiry.
            if (cert2.NotAfter < DateTime.Now)
                Globals.log.Error("*** Certificate has expired!!!");
            else
                if (cert2.NotBefore > DateTime.Now)
                    Globals.log.Error("*** Certificate is not effective yet!!");
                else
                    if (cert2.NotAfter.AddDays(-30) < DateTime.Now)
                        Globals.log.Warn("*** Certificate expires in thirty days or less!!!");

            // Equals on the boxed enum values is an exact match of the whole flag set, not a test
            // for one bit.
            if (Equals(sslPolicyErrors, System.Net.Security.SslPolicyErrors.None))
                return true;
             
            // Taken only when chain errors occur alone. The first chain status entry and its text
            // are logged.
            if (Equals(sslPolicyErrors, System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors))
            {
                Globals.log.ErrorFormat("Chain Status: {0}", chain.ChainStatus[0].Status);
                Globals.log.ErrorFormat("Chain Status Information: {0}", chain.ChainStatus[0].StatusInformation);
            }

            // Taken only for a name mismatch combined with chain errors. The chain text is skipped
            // when the first status is RevocationStatusUnknown.
            if (Equals(sslPolicyErrors, (System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch | System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors)))
            {
                Globals.log.ErrorFormat("CertificateErrors: {0} ", System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch);

                if (!Equals(chain.ChainStatus[0].Status, X509ChainStatusFlags.RevocationStatusUnknown))
                    Globals.log.ErrorFormat("Chain Status Information: {0}", chain.ChainStatus[0].StatusInformation);
            }

            // Every result other than None reaches these lines and returns false.
            Globals.log.ErrorFormat("Certificate error: {0}", sslPolicyErrors);
            // The sender is cast to WebRequest to log the URL that was refused.
            Globals.log.ErrorFormat("Request URL: {0}", ((WebRequest)sender).RequestUri);
           
            return false;
        }

        // used to inform to pxemanager that we're alive
        private void agentBeat()
        {
            // The first beat waits 10 seconds after the thread starts, which gives Connect and the
            // enable decision time to run.
            Thread.Sleep(10000);
            while (true)
            {
                try
                {
                    // The 30-second interval is taken as thirty 1-second sleeps, so a non-zero
                    // Program.ForceExit ends the thread within about a second. This return is the
                    // loop's only exit.
                    for (int i = 0; i < 30; i++)
                    {
                        Thread.Sleep(1000);
                        if (Program.ForceExit != 0)
                            return;
                    }

                    //do a connection over the webservice
               
                    while ((!Globals.connected || AgentState == pxeAgentStatus.OffLine))
                        Thread.Sleep(100);

                    // The wait above exits only when the state is not OffLine, so this branch runs
                    // only if another thread sets the state offline in between.
                    if (AgentState == pxeAgentStatus.OffLine)
                    {
                        Globals.log.Info("Sending beat to PXE Manager operative = false");
                    }
                    else
                        Globals.log.DebugFormat("Sending beat to PXE Manager operative = {0}",AgentState != pxeAgentStatus.OffLine);

                    // A false return calls Connect on this thread. That call blocks the heartbeat
                    // until the agent is registered again.
                    if (!Globals.PXEManager.agentBeat(AgentState != pxeAgentStatus.OffLine))
                    {
                        Globals.log.ErrorFormat("failed to send beat to PXE Manager operative = {0}", AgentState != pxeAgentStatus.OffLine);
                        Connect();
                    }

                    // Reached after a beat succeeds or after that Connect returns, so only
                    // consecutive exceptions add to the failure count.
                    connectionFailed = 0;
                }
                catch (WebException e)
                {
                      // Connect(e) clears Globals.connected at once, so the next pass waits. A
                      // reconnect is queued only on the fourth consecutive failure.
                      Connect(e);              
                }
                catch (Exception x)
                {
                    Globals.LogException(x);
                    Connect(x);                    
                }         
            }
        }

        /// <summary>
        /// Runs forever in two phases. It first waits until the agent is connected, the state is
        /// not OffLine and no Connect is running. It then requests an update task and polls its
        /// status every 2 seconds until it ends; a successful result goes to processTaskResult.
        /// Most exceptions are logged and the loop starts over.
        /// </summary>
        private void checkWebService()
        {
            while (true)
            {
                try
                {
                    // BlockTime counts 100 ms ticks during one wait and starts at 0 on each outer
                    // pass.
                    int BlockTime=0;
                    //do a connection over the webservice
                    while ((!Globals.connected || AgentState == pxeAgentStatus.OffLine || connecting))
                    {
                        Thread.Sleep(100);
                        //stade to stop services if they are running and no web service connection
                        if (!connecting && AgentState != pxeAgentStatus.OffLine )
                        {
                            // Ticks are counted only while disconnected, with no Connect running
                            // and a state other than OffLine. Example: after 100 ticks (10 s)
                            // running services are stopped, and from 400 ticks (40 s) Connect is
                            // called on this thread.
                            if (++BlockTime == 100 && serviceStarted)
                                stopAllService();

                            if (BlockTime >= 400)
                                Connect();
                        }
                    }


                    //wating for changes
                    Thread.Sleep(5000);
                    // The manager returns a task object whose id is used for every later status,
                    // abort and result call.
                    pxeTask task = Globals.PXEManager.getAgentUpdate_task();

                    bool exit = true;
                    do
                    {                      
                        // If the connection drops or the agent goes offline while polling, the
                        // task is aborted on the manager so it is not left running.
                        if (!Globals.connected || AgentState == pxeAgentStatus.OffLine || connecting)
                        {
                            Globals.PXEManager.abortTask(task.id);

                            Globals.log.ErrorFormat("Aborted task id:{0}",task.id);
                            exit = false;
                         
                            // Inside a do-while, continue jumps to the condition check, and exit
                            // is false, so the polling loop ends.
                            continue;                                       
                        }

                        switch (Globals.PXEManager.getTaskStatus(task.id))
                        {
                            case pxeTaskStatus.running:
                                // A running task is checked again after 2 seconds.
                                Thread.Sleep(2000);
                                break;

                            case pxeTaskStatus.success:
                                // Only a successful task is processed. Failed and aborted tasks
                                // just end the polling, and the outer loop requests a new task.
                                processTaskResult(task.id);
                                exit = false;
                                break;

                            case pxeTaskStatus.failed:
                                exit = false;
                                break;

                            case pxeTaskStatus.aborted:
                                exit = false;
                                break;
                        }
                                              

                    } while (exit);
                }
                catch (WebException e)
                {
                    // Web errors here are only logged, and the next pass waits again. Reconnection
                    // relies on the heartbeat and on the blocked-wait counter.
                    Globals.LogException(e);
                }
                catch (ThreadAbortException e)
                {
                    Globals.LogDebugException(e);                    
                    Globals.log.Info("Webservice checker closed");
                }
                catch (SoapException e)
                {
                    // A fault whose message contains "Unknow Guid" goes to Connect(e), which
                    // queues a reconnect at once without counting failures.
                    if (e.Message.Contains("Unknow Guid"))
                        Connect(e);
                    else
                        Globals.LogException(e);
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                }
            }
        }

        //not used
        private void Clear()
        {
            try
            {
                Globals.log.Info("Clear Hosts");
                Globals.Hosts.Clear();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }

            try
            {
                Globals.log.Info("Clear Build");
                Globals.Build.Clear();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }

            try
            {
                Globals.log.Info("Clear VMtools");
                Globals.VMTools.Clear();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }

            try
            {
                Globals.log.Info("Clear Update ESXi");
                Globals.UpdateESXi.Clear();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }

            try
            {
                Globals.log.Debug("Clear RepositoryDir");

                Settings.RemoveRepositoryDir();

                Globals.log.Debug("End Clear RepositoryDir");
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }

            Thread.Sleep(3000);
        }

        /// <summary>
        /// Stops the ICMP checks before clearing the host list, then empties the builds, tools and
        /// update lists. There is no try block, so any exception reaches the caller.
        /// </summary>
        private void clearGlobalData()
        {
            Globals.Hosts.stopCheckICMP();

            Globals.log.Debug("Clear Hosts");
            Globals.Hosts.Clear(); 
            
            Globals.log.Debug("Clear Builds");
            Globals.Build.Clear();

            Globals.log.Debug("Clear vmTools");
            Globals.VMTools.Clear();

            Globals.log.Info("Clear Update ESXi");
            Globals.UpdateESXi.Clear();
        }

        /// <summary>
        /// Marks the agent disconnected at once so the loops wait. A reconnect is queued on the
        /// thread pool, keeping the caller's thread free, only for an "Unknow Guid" message or on
        /// the fourth consecutive failure. A queued Connect returns immediately if another is
        /// already running.
        /// </summary>
        private void Connect(Exception ex)
        {         
            Globals.connected = false;

            //specific handling kwoknow cases exceptions
            if (!ex.Message.Contains("Unknow Guid") && ex != null)
            {
                // Example: connectionFailed goes 0→1, 1→2 and 2→3, returning each time; on the
                // fourth failure it reaches 4, which is not below 4, so a reconnect is queued.
                // Connect resets the count to 0.
                if (++connectionFailed < 4)
                    return;
            }

            //execute in new thread
            ThreadPool.QueueUserWorkItem(delegate
                                                 {
                                                     Connect();
                                                 });              
        }

        // try to connect against the web service
        private void Connect()
        {
            // don't run concurrent connect requests
            if (connecting)
                return;

            Globals.connected = false;
            // Resetting the count makes the next run of failures in Connect(Exception) start from
            // zero.
            connectionFailed = 0;
            // The backing field is written directly so no web call is made while disconnected.
            // Going through the property would log a warning and end up at Changing anyway.
            this.mAgentState = pxeAgentStatus.Changing;
 
            // Each pass tries to register and load settings. The loop ends only when
            // Globals.connected is still true at the end of a pass.
            while (!Globals.connected)
            {
                try
                {
                    // Stays true across all retries until the loop exits, so checkWebService keeps
                    // waiting and any other Connect call returns at once.
                    connecting = true;
                    // shutdown all services to block the hosts in case of comunication timeout                   
                    if (serviceStarted)
                    {
                        // The lists are cleared and the services stopped before registering again,
                        // so no host is served while the agent is out of contact.
                        clearGlobalData();
                        Globals.log.Info("Stopping services");
                        stopAllService();
                    }
                    
                    //more than one agent can use the same date in case of HA
                    if (Globals.PXEManager.agentAdd(Settings.Agent))
                    {
                        //continue for global settings
                        Globals.connected = true;
                        // Globals.connected is already true here, so the OffLine state set next is
                        // reported to the manager and pauses both loops.
                        Globals.log.Info("Agent registered");

                        //block agent
                        AgentState = pxeAgentStatus.OffLine;

                        // get pxeAgentSettings
                        Globals.log.Info("Get Agent configuration");
                        // Settings are fetched by this agent's GUID. A null result sets connected
                        // back to false, so the loop retries after the 5-second sleep.
                        pxeAgentSettings AgentSettings = Globals.PXEManager.getAgentSettings(Settings.Agent.GUID);
                        if (AgentSettings != null)
                        {
                            Settings.SetSettings(AgentSettings);

                            //after set settings because ip address can be ise in the registry
                            web_server.changeIP(Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort);
                            if (!web_server.IsAlive)
                                web_server.Start();

                            // False on the first Connect from EntryPoint, which makes the enable
                            // decision itself. On later reconnects the decision is made here.
                            if (Initialized)
                            { 
                                //deployment enabled/disable?
                                Settings.Agent.Enabled = Globals.PXEManager.agentIsEnabled(Settings.Agent.GUID);

                                //this control the services behavior
                                if (Settings.Agent.Enabled)
                                {
                                    Globals.connected = true;
                                    Globals.log.Info("Agent is enabled");
                                    startAllService();
                                } else
                                {

                                    Globals.log.Info("Agent is disabled");
                                    // A disabled agent still reports OnLine, so the loops resume
                                    // while the services stay off.
                                    this.AgentState = pxeAgentStatus.OnLine;
                                }

                                Thread.Sleep(2000);
                            } 
                        } else
                        {
                            Globals.log.Error("Error getting agent settings");
                            Globals.connected = false;
                        }

                    } else 
                        Globals.log.Error("Error Adding Agent");
                                 
                    // Every pass sleeps 5 seconds, including a successful one, before the loop
                    // condition is checked again.
                    Thread.Sleep(5000);
                }
                catch (WebException e)
                {
                    // Connect and receive failures get a short log line; any other web error is
                    // logged in full.
                    switch (e.Status)
                    {
                        case WebExceptionStatus.ConnectFailure:
                            Globals.log.Error("WEB Service connection failed");
                            break;
                        case WebExceptionStatus.ReceiveFailure:
                            Globals.log.Error("WEB Service Receive Failure");
                            break;
                        default:
                            Globals.LogException(e);
                            break;
                    }

                    if (serviceStarted)
                    {
                        Globals.log.Info("Stopping services");
                        stopAllService();
                    }

                    Globals.log.Warn("Retry again to 30 sec  ");
                    // After a web error, the next registration attempt comes 30 seconds later.
                    Thread.Sleep(30000);
                }
                catch (Exception x)
                {
                    Globals.LogException(x);
                    // Any non-web failure sets Program.ForceExit to 2910, which agentBeat checks
                    // each second. The loop still retries after 5 seconds.
                    Program.ForceExit=2910;
                    Thread.Sleep(5000);
                }
            }
            // Reached only once registration and settings have succeeded.
            connecting = false;
        }

        /// <summary>
        /// Reads the finished task's result as an array of updates and applies each one by object
        /// kind and update type. Host, build, tool, update and hostStatus entries are skipped
        /// unless the agent is connected and enabled. Agent and error entries are handled in any
        /// state. Any exception logs its message and goes to Connect(x).
        /// </summary>
        private void processTaskResult(int taskId)
        {
            try
            {
                Globals.PXEManager.getTaskResult(taskId);
                // The result is cast to pxeUpdate[]. A null array logs the task id and stops
                // processing.
                pxeUpdate[] updates = (pxeUpdate[]) Globals.PXEManager.getTaskResult(taskId);

                if (updates == null)
                {
                    Globals.log.ErrorFormat("Task id:{0} return= null", taskId);
                    return;
                }

                foreach (vimPXE.pxeUpdate upd in updates)
                {
                    pxeUpdate update = (pxeUpdate) upd;

                    // At Error, Warn or Info verbosity, updates of type nothing are not logged. At
                    // any other level every update is logged at Info.
                    if (Settings.logVerbosity == Level.Error || Settings.logVerbosity == Level.Warn ||
                        Settings.logVerbosity == Level.Info)
                    {
                        if (update.type != pxeUpdateType.nothing)
                            Globals.log.InfoFormat(
                                "Receive update {0} from PXE Manager object:{1} type:{2} Guid:{3} rawData:{4}",
                                update.ID, update.obj, update.type, update.Guid, update.blob != null ? "Yes" : "No");
                    }
                    else
                    {
                        Globals.log.InfoFormat(
                            "Receive update {0} from PXE Manager object:{1} type:{2} Guid:{3} rawData:{4}",
                            update.ID, update.obj, update.type, update.Guid, update.blob != null ? "Yes" : "No");
                    }

                    switch (update.obj)
                    {
                        case pxeUpdateObject.host:

                            // continue here moves the foreach on to the next update, not just out
                            // of the switch.
                            if (!Globals.connected || !Settings.Agent.Enabled) continue;

                            switch (update.type)
                            {
                                case pxeUpdateType.add:
                                    // The host data comes from the update's blob, cast to
                                    // pxeHostFields.
                                    Globals.Hosts.AddHost((pxeHostFields)update.blob);
                                    //to get ANACONDA options TFTP file must exist and all services running

                                    ThreadPool.QueueUserWorkItem(delegate
                                                                     {
                                                                         Thread.Sleep(1000);
                                                                         Globals.Build.loadBuildsFiles();
                                                                         Globals.Hosts[update.Guid].startCheckICMP();
                                                                     });                                    
                                    break;

                                case pxeUpdateType.updated:
                                    if (Globals.Hosts.Exist(update.Guid))
                                    {
                                        ThreadPool.QueueUserWorkItem(delegate
                                                                         {
                                                                             Thread.Sleep(1000);
                                                                             Globals.Hosts.UpdateHost(update.Guid);
                                                                             Globals.Build.loadBuildsFiles();                                                                           
                                                                         });                                        
                                    }
                                    else
                                    {
                                        Globals.log.WarnFormat("Host Guid {0} not exist on this agent", update.Guid);
                                        // A host that is unknown locally is added from the blob
                                        // instead of being updated.
                                        goto case pxeUpdateType.add;
                                    }

                                        break;

                                case pxeUpdateType.removed:
                                    if (Globals.Hosts.Exist(update.Guid))
                                    {
                                        Globals.Hosts.RemoveHost(update.Guid);
                                    }
                                    else
                                    {
                                        Globals.log.WarnFormat("Host Guid {0} not exist on this agent", update.Guid);
                                    }
                                    break;

                                case pxeUpdateType.WOL:
                                    if (Globals.Hosts.Exist(update.Guid))
                                    {
                                        Globals.log.Info(string.Format("WAKE ON LAN requestID to Host {0} GUID {1}", Globals.Hosts[update.Guid].fullyQualifiedDomainName, update.Guid.ToString()));
                                        ThreadPool.QueueUserWorkItem(delegate {
                                                                                 // Wake-on-LAN runs on a pool thread so sending does
                                                                                 // not hold up the remaining updates.
                                                                                 Globals.Hosts[update.Guid].WakeFunction();
                                        });
                                    }
                                    else
                                    {
                                        Globals.log.WarnFormat("Host Guid {0} not exist on this agent", update.Guid);

                                    }
                                        break;
                            }
                            break;

                        case pxeUpdateObject.build:
                            if (!Globals.connected || !Settings.Agent.Enabled) continue;

                            switch (update.type)
                            {
                             

                                case pxeUpdateType.add:
                                    // The full build is fetched from the manager by GUID; the blob
                                    // is not used for additions.
                                    vimPXE.pxeHostBuild b = Globals.PXEManager.getBuild(update.Guid);         
                                    Globals.Build.Add(b);

                                    Globals.log.InfoFormat("Build Guid {0} Name {1} Version {2} Added", update.Guid.ToString(), Globals.Build[update.Guid].name, Globals.Build[update.Guid].ToString());
                                    ThreadPool.QueueUserWorkItem(delegate { Globals.Build.loadBuildsFiles(); });    
                                    break;

                                case pxeUpdateType.updated:                            
                                    // Renaming copies name, note and enabled from the blob. The
                                    // indexer is read before the copy, so the build must already
                                    // be present.
                                    Globals.log.InfoFormat("Build {0} renamed to {1}", Globals.Build[update.Guid].name, ((vimPXE.pxeHostBuild)update.blob).name);
                                    Globals.Build[update.Guid].name = ((vimPXE.pxeHostBuild) update.blob).name;
                                    Globals.Build[update.Guid].note = ((vimPXE.pxeHostBuild)update.blob).note;
                                    Globals.Build[update.Guid].enabled = ((vimPXE.pxeHostBuild) update.blob).enabled;
                                    break;

                                case pxeUpdateType.removed:                                          
                                    Globals.log.InfoFormat("Build Guid {0} Name {1} Version {2} removed", update.Guid.ToString(), Globals.Build[update.Guid].name, Globals.Build[update.Guid].ToString());
                                    Globals.Build.Remove(update.Guid);
                                    break;
                            }
                            break;

                        case pxeUpdateObject.vmWareTool:
                            if (!Globals.connected || !Settings.Agent.Enabled) continue;

                            switch(update.type)
                            {
                                case pxeUpdateType.add:
                                    ThreadPool.QueueUserWorkItem(delegate
                                                                     {
                                                                         // getvmTool is called twice, once for the list entry
                                                                         // and once for the file, on a pool thread.
                                                                         Globals.VMTools.Add( Globals.PXEManager.getvmTool(update.Guid));
                                                                         Globals.VMTools.AddFile(Globals.PXEManager.getvmTool(update.Guid));
                                                                     });
                                    break;

                                case pxeUpdateType.updated:
                                    Globals.log.InfoFormat("VMtools Version {0} updated", Globals.VMTools[update.Guid].version);
                                    break;

                                case pxeUpdateType.removed:
                                    Globals.VMTools.Remove(update.Guid);
                                    break;
                            }
                            break;

                        case pxeUpdateObject.ESXiUpdate:
                            if (!Globals.connected || !Settings.Agent.Enabled) continue;

                            switch (update.type)
                            {
                                case pxeUpdateType.add:
                                    ThreadPool.QueueUserWorkItem(delegate
                                                                     {
                                                                         // As with tools, getUpdateESXi is called once for
                                                                         // the list and once for the file.
                                                                         Globals.UpdateESXi.Add(Globals.PXEManager.getUpdateESXi(update.Guid));
                                                                         Globals.UpdateESXi.AddFile(Globals.PXEManager.getUpdateESXi(update.Guid));                                                                        
                                                                     });
                                    break;

                                case pxeUpdateType.updated:
                                    Globals.log.InfoFormat("Update {0} updated", Globals.UpdateESXi[update.Guid].property.filename);
                                    break;

                                case pxeUpdateType.removed:
                                   // A removal with Guid.Empty reloads the whole update list and
                                   // its files instead of removing one entry.
                                   if(update.Guid == Guid.Empty)
                                   {
                                       Globals.log.Info("Loading Update ESXi");
                                       Globals.UpdateESXi.loadUpdatesESXi();
                                       Globals.log.Info("Loading Updates ESXi  files");
                                       Globals.UpdateESXi.loadUpdateESXiFiles();
                                   }
                                   else
                                        Globals.UpdateESXi.Remove(update.Guid);
                                    break;
                            }
                            break;

                        case pxeUpdateObject.hostStatus:
                            if (!Globals.connected || !Settings.Agent.Enabled) continue;

                            switch (update.type)
                            {
                                case pxeUpdateType.refresh:
                                    // The host is looked up by GUID through the indexer, with no
                                    // Exist check.
                                    Globals.Hosts[update.Guid].refreshNetworkStatus();
                                    break;

                            }
                            break;

                        case pxeUpdateObject.agent:

                            switch (update.type)
                            {

                                case pxeUpdateType.updated:
                                    // Settings are reloaded for the GUID named in the update, and
                                    // the HTTP server is moved to the configured address and port.
                                    Settings.SetSettings(Globals.PXEManager.getAgentSettings(update.Guid));
                                    
                                   //after set settings because ip address can be ise in the registry
                                    web_server.changeIP(Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort);

                                    Settings.Agent.Enabled = Globals.PXEManager.agentIsEnabled(Settings.Agent.GUID);
                                    if (Settings.Agent.Enabled)
                                    {
                                        // serviceDHCP.Enabled is the sign that services are
                                        // running. If they are off, they are started; if they are
                                        // on, they are restarted with a 10-second gap.
                                        if (!serviceDHCP.Enabled)
                                        {
                                            Globals.log.Info("Enabling Agent");
                                            startAllService();
                                            Globals.log.Info("Agent is now enabled");
                                        }
                                        else
                                        {
                                            //we need to restart all services 
                                            Globals.log.Info("Restarting  SubServices");
                                            // stopAllService clears serviceStarted, which lets the
                                            // following startAllService run instead of returning
                                            // early.
                                            stopAllService();
                                            Globals.log.Info("Wait 10 seconds");
                                            Thread.Sleep(10000);
                                            startAllService();
                                        }
                                    }
                                    else
                                    {
                                        // A disabled agent keeps only the HTTP server, which
                                        // stopAllService has just stopped, so it is started again.
                                        if (serviceDHCP.Enabled)
                                        {
                                            Globals.log.Error("Disabling agent");
                                            stopAllService();
                                            if (!web_server.IsAlive)
                                                web_server.Start();
                                            Globals.log.Error("Agent is now disabled");
                                        }
                                    }
            
                                    break;

                                case pxeUpdateType.refresh:

                                    // A refresh meant for another agent's GUID is skipped, and
                                    // processing moves to the next update.
                                    if (update.Guid != Settings.Agent.GUID) continue;
                                    
                                    //we need to restart all services 
                                    Globals.log.Info("Restarting  SubServices");
                                    stopAllService();
                                    Globals.log.Info("Wait 10 seconds");
                                    Thread.Sleep(10000);
                                    
                                    //recreate builds folder
                                    Settings.RemoveAllRepository();
                                    Settings.CreatePXESFileStructure(0);

                                    //restart services
                                    startAllService();
                                    break;

                            }
                            break;

                        case pxeUpdateObject.error:
                            switch(update.type)
                            {
                                case pxeUpdateType.nothing:
                                    Globals.log.Error("Agent Offline");
                                    Globals.log.Info("Reconecting ");
                                    // The manager reports this agent offline. Connect runs on this
                                    // thread and blocks task processing until registration
                                    // succeeds.
                                    Connect();
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception x)
            {
                // Only the message is logged. Connect(x) then counts the failure or queues a
                // reconnect.
                Globals.log.Error(x.Message);
                Connect(x);
            }
        }

        /// <summary>
        /// Loads all data from the manager, prepares the files, then enables the listeners and
        /// reports OnLine. The state stays OffLine while loading, so the loops wait. A WebException
        /// goes to Connect(e) and leaves the state at Changing; any other exception sets
        /// Program.ForceExit to 3910.
        /// </summary>
        private void startAllService()
        {
            
            try
            {
                //if it is started dont waste time again
                if (serviceStarted)
                    return;

                // Reported through the property, so the manager is told the agent is offline
                // during loading.
                AgentState = pxeAgentStatus.OffLine;
                serviceStarted = true;

                // Global settings and the default installer password are fetched first, since the
                // build and host loading that follows runs after them.
                Settings.GlobalSettings = Globals.PXEManager.getSettings();
                Settings.AnacondaDefaultPassword = Globals.PXEManager.getAnacondaPassword();

                //Load build
                Globals.log.Info("Loading Builds");
                Globals.Build.load();

                //Load VMTools
                Globals.log.Info("Loading VMTools");
                Globals.VMTools.loadVMwareTools();

                //load hosts
                Globals.log.Info("Loading Hosts");
                Globals.Hosts.loadHosts();

                //load update esxi's
                Globals.log.Info("Loading Update ESXi");
                Globals.UpdateESXi.loadUpdatesESXi();
               
                //builds link to TFTP
                if (!pxeutil.enviroment.IsRunningOnMono())
                {
                    // The TFTP service is controlled only when not running on Mono. A start
                    // failure sets the exit code but loading continues.
                    if (!startTFTP())
                        Program.ForceExit = 3910;
                }

                Globals.log.Info("Loading Builds files");
                Globals.Build.loadBuildsFiles();

                Globals.log.Info("Loading vmTools files");
                Globals.VMTools.loadVMToolsFiles();

                Globals.log.Info("Loading Updates ESXi  files");
                Globals.UpdateESXi.loadUpdateESXiFiles();


                //force computername ddns
                Globals.Hosts.CreatePXEMACFiles();

         
                // Start services
                if (!web_server.IsAlive)
                        web_server.Start();

                // The listeners are enabled only after the build, tool and MAC files exist.
                serviceDHCP.Enabled = true;
                PBHost.Enabled = true;
                DDHost.Enabled = true;

                //get ICMP status
                Globals.Hosts.startCheckICMP();

                if (Settings.GPXEvsPXE)
                    Globals.log.Info("GPXE Mode");
                else
                    Globals.log.Info("PXE Mode");


                // return from tar thread
                if (thuntar == null || !thuntar.IsAlive)
                {
                    thuntar = new Thread(Globals.Hosts.CreateVMtoolsLink);
                    thuntar.Name = "CreateVMtoolsLink";
                    thuntar.IsBackground = true;

                    thuntar.Start();
                }

                AgentState = pxeAgentStatus.OnLine;
            }
            catch (WebException e)
            {
                Connect(e);
                // Connect(e) may return early when fewer than four failures have been counted, so
                // the state is set to Changing directly, without a manager call.
                this.mAgentState = pxeAgentStatus.Changing;
            }
            catch (Exception e2)
            {
                Globals.LogException(e2);
                Program.ForceExit = 3910;
            }
        }

        /// <summary>
        /// Starts or restarts the TFTP Windows service, passing the repository directory and a log
        /// file as start arguments. It returns true when the service was started or restarted, or
        /// was in any other state. It returns false on Mono, after a 30-poll timeout, or on any
        /// exception. The controller is always closed.
        /// </summary>
        private bool startTFTP()
        {
            if (!pxeutil.enviroment.IsRunningOnMono())
            {
                int cnt = 0;
                var sControl = new ServiceController(TFTPServiceName);
                // A trailing separator is added if missing; for example, a repository of D:\repo
                // becomes D:\repo\ before being passed after -d.
                string RespDir = Settings.RepositoryDirectory.EndsWith(Path.DirectorySeparatorChar.ToString())
                                     ? Settings.RepositoryDirectory
                                     : Settings.RepositoryDirectory + Path.DirectorySeparatorChar;

                string LogFile = Settings.LogPath.EndsWith(Path.DirectorySeparatorChar.ToString())
                                     ? Settings.LogPath
                                     : Settings.LogPath + Path.DirectorySeparatorChar;

                LogFile += "vm_tftp.log";
                Thread.Sleep(1000);

                string[] argus = new string[] { "-d", RespDir, "-l", LogFile };
                Thread.Sleep(1000);
                try
                {
                    sControl.Refresh();

                    switch (sControl.Status)
                    {
                        case ServiceControllerStatus.Stopped:
                            // The arguments are given only through Start(string[]), so a service
                            // that is already running has to be stopped and started again to pick
                            // them up.
                            sControl.Start(argus);
                            cnt = 0;

                            while (sControl.Status != ServiceControllerStatus.Running)
                            {
                                // Example: cnt goes from 1 to 30 with a 1-second sleep each time,
                                // and the 31st check returns false, so the wait is about 30
                                // seconds.
                                if (++cnt > 30)
                                    return false;

                                Thread.Sleep(1000);
                                sControl.Refresh();
                            }

                            Globals.log.InfoFormat("{0} Started", TFTPServiceName);
                            break;
                        case ServiceControllerStatus.Running:
                        case ServiceControllerStatus.Paused:
                            Globals.log.InfoFormat("{0} Server restarting ", TFTPServiceName);
                            sControl.Stop();
                            cnt = 0;
                            while (sControl.Status != ServiceControllerStatus.Stopped)
                            {
                                if (++cnt > 30)
                                    return false;

                                Thread.Sleep(1000);
                                sControl.Refresh();
                            }

                            // After a restart the method returns without waiting for the service
                            // to reach Running.
                            sControl.Start(argus);
                            Globals.log.InfoFormat("{0} Restarted", TFTPServiceName);

                            break;
                    }
                    return true;
                }
                catch
                {

                    Globals.log.ErrorFormat("{0}  Start operation failed", TFTPServiceName);
                    Thread.Sleep(2000);
                    return (false);
                }
                finally
                {
                    sControl.Close();
                }


            }
            // On Mono there is no TFTP service to control. Callers check for Mono before calling.
            return false;
        }

        /// <summary>
        /// Does nothing if the services are not running. Lists are cleared and the state set to
        /// offline before the listeners stop, and the state is left at Changing. Unlike the disabled
        /// path in EntryPoint, this also stops the HTTP server; callers that need it start it
        /// again. A TFTP stop failure or any exception sets the exit code.
        /// </summary>
        private void stopAllService()
        {
            try
            {
                //no stop twice it
                if (!serviceStarted)
                    return;

                //cleear Lists
                clearGlobalData();

                // OffLine is reported before the listeners stop, so the loops wait during
                // teardown.
                AgentState = pxeAgentStatus.OffLine;
                serviceStarted = false;

                // stop VMTool link thread
                if (thuntar != null && thuntar.IsAlive)
                    thuntar.Abort();

                //stop services
                serviceDHCP.Enabled = false;
                PBHost.Enabled = false;
                DDHost.Enabled = false;

                // The TFTP stop is attempted only on Windows. A failure sets the exit code but
                // teardown continues.
                if (!pxeutil.enviroment.IsRunningOnMono() && !stopTFTP())
                        Program.ForceExit = 3910;

                if (web_server.IsAlive)
                    web_server.Stop();

                // Saved per-host settings and the tools links are removed after the listeners are
                // off.
                Settings.RemoveSavedESXSettings();
                Globals.Hosts.DeleteVMToolsLink();

                Globals.log.Info("Clearing Data");

                AgentState = pxeAgentStatus.Changing;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                Program.ForceExit = 3910;
            }
        }

        /// <summary>
        /// Stops the TFTP Windows service and waits up to about 30 one-second polls for it to
        /// report Stopped. It returns true if the service is already stopped, stops in time or is
        /// in any other state. It returns false on timeout, on exception or on Mono.
        /// </summary>
        private bool stopTFTP()
        {
            if (!pxeutil.enviroment.IsRunningOnMono())
            {
                var sControl = new ServiceController(TFTPServiceName);
                try
                {
                    sControl.Refresh();

                    switch (sControl.Status)
                    {
                        case ServiceControllerStatus.Stopped:
                            return true;
                        case ServiceControllerStatus.Running:
                        case ServiceControllerStatus.Paused:
                            sControl.Stop();
                            int cnt = 0;
                            sControl.Refresh();

                            while (sControl.Status != ServiceControllerStatus.Stopped)
                            {
                                if (++cnt > 30)
                                    return false;

                                Thread.Sleep(1000);
                                sControl.Refresh();
                            }

                            Globals.log.InfoFormat("{0} Stopped", TFTPServiceName);
                            break;
                    }
                    return true;
                }
                catch
                {
                    Globals.log.ErrorFormat("{0}  Stop operation failed", TFTPServiceName);
                    return (false);
                }
                finally
                {
                    sControl.Close();
                }
            }
            return false;
        }

        #region Windows Services stuff

        /// <summary>
        /// Component container used by Dispose; InitializeComponent adds nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the service name that the service control manager uses for this service.
        /// </summary>
        private void InitializeComponent()
        {

            this.ServiceName = "VMware DHCP";

        }

        #endregion         

    }
}
