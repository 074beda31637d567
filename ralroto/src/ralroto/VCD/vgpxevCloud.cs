/*
 * Wraps a vCloud Director client for one configured endpoint and keeps its connection state.
 * Building it from a stored pxeVCD creates the API URI and client, subscribes to the client's
 * login, logout and refresh events, and queues a background login. Login runs on a thread pool
 * worker that waits for Globals.started, tries once, then retries about every two minutes while
 * the endpoint is enabled and disconnected. The login event marks the object connected, publishes
 * an update to Globals.Clients and fills the provider VDC cache through getPVDC. The logout event
 * marks it disconnected and publishes again. ConnectionState is the state shared by these
 * handlers, the Enabled setter, logout and getPVDC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

using VMwareCloudDirector;


public class pxeVersion
{
    public int Build;
    public int Major;
    public int MajorRevision;
    public int Minor;
    public int MinorRevision;
    public int Revision;
}


namespace ralroto.VCD
{
    public class vcd : pxeVCD
    {



        private const string ver = "1.0";
        /// <summary>
        /// Stays null when the parameterless constructor is used; logout and the connectSpec setter
        /// check for that.
        /// </summary>
        VMwareCloudDirector.vCloud vcdClient;

        Uri uri;

        /// <summary>
        /// Cache from provider VDC name to its vCenter mapping, also used as the lock object;
        /// entries are only ever added, never updated or removed.
        /// </summary>
        Dictionary<string, pxeVCD2vCenterFolder> pvdc = new Dictionary<string, pxeVCD2vCenterFolder>();

        /// <summary>
        /// Creates a disconnected, unconfigured instance with a fresh GUID; no client is built and
        /// no login is started.
        /// </summary>
        public vcd()
        {
            GUID = Guid.NewGuid();
            connectSpec = new pxeVCDConnectSpec();
            ConnectionState = VimApi.HostSystemConnectionState.disconnected;
        }

        /// <summary>
        /// Copies identity, settings and enable flag from the stored object, then builds the client
        /// and queues a login with a 40-second initial delay.
        /// </summary>
        public vcd(pxeVCD lpxeVCD)
        {

            GUID = lpxeVCD.GUID;

            // vcdClient is still null here, so the setter only stores the spec and the URI has to
            // be built explicitly below.
            connectSpec = lpxeVCD.connectSpec;

            Note = lpxeVCD.Note;
            // Writes base.Enabled directly, so this class's Enabled setter, with its log message
            // and login or logout, does not run; Login at the end starts the connection instead.
            base.Enabled = lpxeVCD.Enabled;




            uri = new Uri(String.Format("http{0}://{1}:{2}/api/v1.0/",
               connectSpec.SSL ? "s" : String.Empty,
               connectSpec.hostName,
               connectSpec.port));
            ConnectionState = VimApi.HostSystemConnectionState.disconnected;

            vcdClient = new VMwareCloudDirector.vCloud(uri, connectSpec.userName, "System", connectSpec.password);

            // The handlers are attached before Login is queued, so the first successful login
            // already reaches myEventHandlerLogin.
            vcdClient.eventHandlerLogout += myEventHandlerLogout;
            vcdClient.eventHandlerLogin += myEventHandlerLogin;
            vcdClient.eventHandlerRefresh += myEventHandlerRefresh;

            // Returns at once; the worker waits for Globals.started and then 40 seconds before the
            // first attempt, and nothing is queued if the instance is disabled.
            Login(40);
        }


        /// <summary>
        /// Hides the base property with the typed spec. Setting it while a client exists pushes the
        /// new URI and credentials into that client but does not reconnect.
        /// </summary>
        new public pxeVCDConnectSpec connectSpec
        {
            get { return (pxeVCDConnectSpec)base.connectSpec; }
            set
            {
                base.connectSpec = value;
                if (vcdClient != null)
                {
                    vcdClient.uri = uri = new Uri(String.Format("http{0}://{1}:{2}/api/v1.0/",
               value.SSL ? "s" : String.Empty,
               connectSpec.hostName,
               value.port));
                    vcdClient.userName = value.userName;
                    vcdClient.password = value.password;
                }
            }
        }

        /// <summary>
        /// Acts only on a real change: enabling queues a login after 5 seconds, and disabling logs
        /// out only when connected. Errors are logged, never thrown.
        /// </summary>
        new public bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                if (value != base.Enabled)
                {
                    try
                    {
                        Globals.log.InfoFormat("VMWare Cloud Director {0} now is {1}", connectSpec.hostName, value ? "enabled" : "disabled");
                        base.Enabled = value;


                        if (value)
                            Login(5);
                        else if (ConnectionState == VimApi.HostSystemConnectionState.connected)
                            logout();

                    }
                    catch (Exception e)
                    {
                        Globals.LogException(e);
                    }
                }
            }
        }

        new public string hostName
        {
            get { return connectSpec.hostName; }
            set { connectSpec.hostName = value; }
        }

        /// <summary>
        /// Looks up key1 among the host references, falling back to key2 when key1 is absent. It
        /// asks vCD to prepare that host as root with the given password and blocks until the task
        /// ends, returning true only on success. Any failure, including neither key existing, is
        /// logged and gives false.
        /// </summary>
        public bool addHost(string key1, string key2, string password)
        {
            try
            {
                Dictionary<string, VMwareCloudDirector.ReferencesType> hosts = vcdClient.getHostReferences();
                string key = hosts.ContainsKey(key1) ? key1 : key2;
                vcdTask task = vcdClient.PrepareHost(hosts[key], "root", password);
                return vcdClient.WaitForTaskCompletion(task) == TaskStatusType.success;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return false;
            }
        }






        /// <summary>
        /// Returns the cached mappings after adding new ones, or null when disconnected. A provider
        /// VDC is cached only if its vim server host is found in Globals.vCenter and that vCenter
        /// is connected, so one skipped now is tried again on the next call.
        /// </summary>
        public pxeVCD2vCenterFolder[] getPVDC()
        {
            lock (pvdc) // the login handler and the clients' calls fill the cache at the same time
            if (ConnectionState == VimApi.HostSystemConnectionState.connected)
            {
                Dictionary<string, VMwareCloudDirector.ReferencesType> provideVDCsList = vcdClient.getProvideVDCReferences();
                foreach (string provideVDCName in provideVDCsList.Keys)
                {

                    // Names that are already cached skip the extra API calls.
                    if (!pvdc.ContainsKey(provideVDCName))
                    {
                        VMwareCloudDirector.ProviderVDC p = vcdClient.getProvideVDC(provideVDCsList[provideVDCName]);

                        VMwareCloudDirector.VimServer vim = vcdClient.getVimServer(p.vimServer);
                        // -1 when no vCenter with this host name is known.
                        int i = Globals.vCenter.IndexOf(vim.Url.Host);
                        if ((i >= 0) && (Globals.vCenter[i].ConnectionState == VimApi.HostSystemConnectionState.connected))
                        {
                            pxeVCD2vCenterFolder pvCenterFolder = new pxeVCD2vCenterFolder();
                            pvCenterFolder.provideVDC = provideVDCName;
                            pvCenterFolder.isEnabled = p.isEnabled;
                            pvCenterFolder.Datastores = p.dataStoreRefs.Count;

                            pvCenterFolder.vCenterFolder = Globals.vCenter[i].getClusterFromResource(p.resourcePoolRef);

                            pvdc.Add(provideVDCName, pvCenterFolder);
                        }



                    }
                }
                // A new array on each call, holding the cached objects themselves.
                return pvdc.Values.ToArray();

            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Does nothing when disabled. Otherwise a pool thread polls every sleep seconds until
        /// Globals.started, waits sleep seconds more and tries once. While still disconnected, it
        /// retries on every 121st one-second tick until connected, disabled or the application is
        /// ending; Login(5) therefore waits at least 5 s.
        /// </summary>
        public void Login(int sleep)
        {
            if (Enabled)
                ThreadPool.QueueUserWorkItem(delegate(object a)
                    {
                        try
                        {

                            while (!Globals.started)
                            {

                                Globals.log.InfoFormat("Vcloud {0} connection waiting a vCenter connection", connectSpec.hostName);
                                Thread.Sleep(sleep * 1000);
                            }
                            Globals.log.InfoFormat("Vcloud {0} wait {1} sec to login", connectSpec.hostName, sleep);
                            Thread.Sleep(sleep * 1000);
                            // Failures are logged by type below; a WebException also logs its
                            // message, and other exceptions are logged in full.
                            _login();
                        }
                        catch (WebException e)
                        {
                            Globals.log.ErrorFormat("Vcloud {0} Connection Error", connectSpec.hostName);
                            Globals.log.Error(e.Message);
                            Globals.log.Warn("Try to reconnect in 2 minutes  ");
                        }
                        catch (VCDException e)
                        {
                            Globals.log.ErrorFormat("Vcloud {0} {1}", connectSpec.hostName, e.Message);
                            Globals.log.Warn("Try to reconnect in 2 minutes  ");
                        }
                        catch (Exception e)
                        {
                            Globals.log.ErrorFormat("Vcloud {0} Connection Error", connectSpec.hostName);
                            Globals.log.Warn("Try to reconnect in 2 minutes  ");
                            Globals.LogException(e);
                        }

                        // Only the login event handler sets the state to connected, and that is
                        // what ends this loop after a successful _login.
                        int i = 0;
                        while (Enabled && ConnectionState == VimApi.HostSystemConnectionState.disconnected && !Globals.application_Ending)
                            try
                            {
                                i++;
                                if (i > 120)
                                {
                                    i = 0;
                                    _login();
                                }
                                else
                                    Thread.Sleep(1000);
                            }
                            catch (WebException e)
                            {
                                Globals.log.ErrorFormat("Vcloud {0} Connection Error ", connectSpec.hostName);
                                Globals.log.Error(e.Message);
                                Globals.log.Warn("Try to reconnect in 2 minutes  ");

                            }
                            catch (Exception e)
                            {
                                Globals.log.ErrorFormat("Vcloud {0} Connection Error", connectSpec.hostName);
                                Globals.log.Warn("Try to reconnect in 2 minutes  ");

                                // Unlike the first attempt, retry failures other than WebException
                                // go only to the debug log.
                                Globals.LogDebugException(e);
                            }
                    });
        }

        /// <summary>
        /// Sets disconnected directly after the client's logout, besides whatever the logout event
        /// does; if the call throws, the error is logged and the state is left unchanged.
        /// </summary>
        public void logout()
        {
            try
            {
                if (vcdClient != null)
                {
                    vcdClient.logout();
                    ConnectionState = VimApi.HostSystemConnectionState.disconnected;
                }
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }


        /// <summary>
        /// Plain pxeVCD with this instance's identity, settings and state, used as the payload of
        /// client updates.
        /// </summary>
        public pxeVCD toPXEVCD()
        {
            return new pxeVCD() { connectSpec = connectSpec,  Enabled = Enabled, ConnectionState = ConnectionState, GUID = GUID,Note = Note };
        }

        /// <summary>
        /// The state is set to connected before getPVDC, which would return null otherwise; clients
        /// are notified before the cache is filled.
        /// </summary>
        private void myEventHandlerLogin(object sender, LoginEventArgs e)
        {
            ConnectionState = VimApi.HostSystemConnectionState.connected;
            Globals.log.InfoFormat("Connected to VMware Cloud Directory {0}", vcdClient.uri);

            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vcd, pxeUpdateType.updated, GUID, toPXEVCD()));
            getPVDC();
        }

        /// <summary>
        /// Publishes the disconnected state to clients.
        /// </summary>
        private void myEventHandlerLogout(object sender, LogoutEventArgs e)
        {
            ConnectionState = VimApi.HostSystemConnectionState.disconnected;
            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vcd, pxeUpdateType.updated, GUID, toPXEVCD()));
        }

        /// <summary>
        /// Publishes the current state to clients without changing it.
        /// </summary>
        private void myEventHandlerRefresh(object sender, RefreshEventArgs e)
        {
            Globals.log.InfoFormat("VMware Cloud Directory {0}   refreshed ", vcdClient.uri);
            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vcd, pxeUpdateType.updated, GUID, toPXEVCD()));

        }



        /// <summary>
        /// A null result from vcdClient.login is only logged; success is signalled by the login
        /// event, not the return value. Exceptions go on to Login's handlers.
        /// </summary>
        private void _login()
        {
            try
            {
                Globals.log.Info("Vcloud Login");
                Dictionary<string, VMwareCloudDirector.ReferencesType> orgVDCs = vcdClient.login();

                if (orgVDCs == null)
                {
                    Globals.log.Info("Login Failed\n");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }











    }

}
