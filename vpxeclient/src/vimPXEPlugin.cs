/*
 * Hosts a PXE management plug-in inside the VMware vSphere client. Load validates the host
 * application and the user's access, then finds the server-side extension whose URL seeds
 * Settings. It captures the loading thread's synchronization context, builds the main view and
 * host panel, and registers the menu and view extensions. Initialize later checks the version and
 * creates the web-service proxy on a pool thread, setting operative once the server answers.
 * AssignServiceInfo binds each client server connection to an entry in Globals.vCenter. callUnload
 * and Unload tear the plug-in down, and background threads reach the UI only by posting to the
 * captured context.
 */
namespace vpxeclient
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using vimPXE;
    using vpxeclient.Properties;
    using vpxeclient.View;
    using VmomiSupport;
    using VpxClient.Common;
    using VpxClientCommon.Util;
    using VMware.VIClient.Plugins2;
    using VpxClientCommon;
    using vpxeclient;

    /// <summary>
    /// Plug-in object loaded by the client; it owns the views it creates and the flags that control
    /// initialization.
    /// </summary>
    public class vimPXEPlugin : Plugin
    {
        /// <summary>
        /// Detail panel for the host inventory view; Load creates it on top of the main view and
        /// Unload clears it.
        /// </summary>
        public panelDetails hostPanelDetails;
        /// <summary>
        /// Home-screen application extension created by AddViewExtension; Unload clears it.
        /// </summary>
        public Extension mainExtension;
        /// <summary>
        /// Main PXE view; Initialize calls Init on it before the server check and Initialize after
        /// the server answers; Unload closes it.
        /// </summary>
        public pvMainPXE myPropViewPXE;
        /// <summary>
        /// Set to true only on the pool thread once the About call succeeds; Load resets it. Once
        /// it is true, repeated Initialize calls return true at once.
        /// </summary>
        public bool operative;
        /// <summary>
        /// Static, so every instance in the process shares it; it is false after Load and true from
        /// the start of Unload.
        /// </summary>
        private static bool mexitProgram;
        /// <summary>
        /// Static host application reference, exposed through VIApplication and assigned only after
        /// Load's checks pass.
        /// </summary>
        private static VIApp m_viapp;
        private Service m_svc;
        /// <summary>
        /// Captured in Load from the thread that calls it; pool-thread code posts to it so that
        /// dialogs and the host Unload call run on that thread. Unload sets it to null.
        /// </summary>
        private SynchronizationContext _loaderSyncContext;
        /// <summary>
        /// Read only by OnAnyCallback to decide whether a callback arrived after unload.
        /// </summary>
        private bool _unloaded;
        /// <summary>
        /// Server-side extension record found in Load. Its first server URL becomes
        /// Settings.PXEManager, checkExtension compares its Version, and its first client URL is
        /// the update download source.
        /// </summary>
        private Vmomi.Extension srvExtension;
        /// <summary>
        /// Guards Initialize against concurrent starts; it is set on the first call and cleared
        /// only when the background connection fails, which allows a retry.
        /// </summary>
        private bool initializing;

        public static bool exitProgram
        {
            get { return mexitProgram; }
            set { mexitProgram = value; }
        }

        /// <summary>
        /// Only Load and Unload assign this; the private setter keeps other code from replacing it.
        /// </summary>
        public static VIApp VIApplication
        {
            get { return m_viapp; }
            private set { m_viapp = value; }
        }

        public Service Service
        {
            get { return m_svc; }
            private set { m_svc = value; }
        }

        /// <summary>
        /// Ensures every server connection in the client has an entry in Globals.vCenter bound to a
        /// live Vmomi service. It returns true when the whole list is processed. The first
        /// exception is logged and returns false, and servers after it are skipped while entries
        /// already handled stay in place.
        /// </summary>
        public bool AssignServiceInfo()
        {
            string host;
            Guid vcguid;
            VCenter v;
            try
            {
                host = string.Empty;
                foreach (ServerInfo i in VIApplication.ServerList)
                {
                    Globals.log.InfoFormat("AssignServerI vCenter:{0} URL:{1}",i.ServiceInstance,i.ServiceUrl);
                    
                    // Check existence of vCenter in this connection before get a new one                        
                    vcguid = new Guid(i.ServiceInstance.ServerUuid);
                    if (Globals.vCenter.exist(vcguid))
                    {
                        Globals.log.InfoFormat("vCenter:{0} URL:{1} Already registered", i.ServiceInstance, i.ServiceUrl);
                        // An existing entry is rebound only when its ServiceInstance is missing,
                        // so calling again for servers that are already bound changes nothing.
                        if (Globals.vCenter[vcguid].ServiceInstance == null)                        
                        {                         
                            Globals.vCenter[vcguid].ServiceInstance = i.ServiceInstance;
                            // The service reuses the client's session cookie, so no separate login
                            // takes place.
                            Globals.vCenter[vcguid].Service = VmomiSupport.ServiceManager.GetService(new Uri(i.ServiceUrl), i.UserSession.SessionCookie);                                
                            // ToGuid builds the key under which the ServiceInstance managed object
                            // is stored in ManagedObjects; its RetrieveContent supplies the
                            // PropertyCollector that the updates manager needs.
                            host = VirtualInfrastructure.ManagedObject.ToGuid( Globals.vCenter[vcguid].ServiceInstance.ServerUuid, Globals.vCenter[vcguid].ServiceInstance.WsdlTypeName, Globals.vCenter[vcguid].ServiceInstance.Id);
                            Globals.vCenter[vcguid].ServiceInstanceContent = (Globals.vCenter[vcguid].Service.ManagedObjects[host] as Vmomi.ServiceInstance).RetrieveContent();
                            // The PropertyCollector is assigned before Enabled is turned on, so
                            // updates start with a collector in place.
                            Globals.vCenter[vcguid].Service.UpdatesManager.PropertyCollector = Globals.vCenter[vcguid].ServiceInstanceContent.PropertyCollector;
                            Globals.vCenter[vcguid].Service.UpdatesManager.Enabled = true;
                            Globals.vCenter[vcguid].vmomiPresent = true;
                        }
                    }                    
                    else
                    {
                        Globals.log.InfoFormat("vCenter:{0} URL:{1} Missing - Starting to register", i.ServiceInstance, i.ServiceUrl);
                        v = new VCenter();
                        // Only the host part of ServiceUrl is kept as the display host name.
                        v.HostName = new Uri(i.ServiceUrl).Host;
                        v.connectSpec = new pxevCenterConnectSpec { URI = i.ServiceUrl };
                        v.GUID = new Guid(i.ServiceInstance.ServerUuid);
                        v.ServiceInstance = i.ServiceInstance;
                        v.Service = VmomiSupport.ServiceManager.GetService(new Uri(i.ServiceUrl), i.UserSession.SessionCookie);
                        host = VirtualInfrastructure.ManagedObject.ToGuid(v.ServiceInstance.ServerUuid, v.ServiceInstance.WsdlTypeName, v.ServiceInstance.Id);
                        v.ServiceInstanceContent = (v.Service.ManagedObjects[host] as Vmomi.ServiceInstance).RetrieveContent();
                        v.Service.UpdatesManager.PropertyCollector = v.ServiceInstanceContent.PropertyCollector;
                        v.Service.UpdatesManager.Enabled = true;
                        v.vmomiPresent = true;

                        // Scans the server settings for the instance name and stops at the first
                        // match; when no such key exists, InstanceName keeps its default.
                        var q = v.ServiceInstanceContent.Setting.GetSetting();
                        foreach (Vmomi.Option.OptionValue k in q)
                        {
                            if (k.Key == "VirtualCenter.InstanceName")
                            {
                                v.InstanceName = k.Value.ToString();
                                break;
                            }
                        }
                        // Only new entries get their state set here; rebound entries keep whatever
                        // ConnectionState they already had.
                        v.ConnectionState = HostSystemConnectionState.connected;
                        // The entry is added only after every field is filled, so an exception
                        // above leaves no partial entry in the collection.
                        Globals.vCenter.Add(v);
                        Globals.log.InfoFormat("vCenter Name {0} Uuid: {1} added", v.HostName, v.GUID.ToString());
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }
        
        /// <summary>
        /// Reconnects one known vCenter in the background and returns at once. A pool thread scans
        /// the server list up to 20 times, sleeping 2 seconds after each failed scan, which gives
        /// about 40 seconds. Globals.vCenter must already contain lguid, because its indexer is
        /// read on every match test.
        /// </summary>
        public void AssignServiceInfo(Guid lguid)
        {
            ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    for(int intent=0;intent<20;intent++)
                    {
                        string host;
					    foreach (ServerInfo i in VIApplication.ServerList)
					    {
                            // The test also fails once ServiceInstance is set, so an entry that is
                            // already bound is never rebound; the loop then just runs out its
                            // attempts.
                            if (lguid == new Guid(i.ServiceInstance.ServerUuid) &&                                
                                Globals.vCenter[lguid].ServiceInstance == null)
                            {
                                host = VirtualInfrastructure.ManagedObject.ToGuid(i.ServiceInstance.ServerUuid, i.ServiceInstance.WsdlTypeName, i.ServiceInstance.Id);
                                Globals.vCenter[lguid].ServiceInstance = i.ServiceInstance;
                                Globals.vCenter[lguid].Service = VmomiSupport.ServiceManager.GetService(new Uri(i.ServiceUrl), i.UserSession.SessionCookie);                                
                                Globals.vCenter[lguid].ServiceInstanceContent = (Globals.vCenter[lguid].Service.ManagedObjects[host] as Vmomi.ServiceInstance).RetrieveContent();
                                Globals.vCenter[lguid].Service.UpdatesManager.PropertyCollector = Globals.vCenter[lguid].ServiceInstanceContent.PropertyCollector;
                                Globals.vCenter[lguid].Service.UpdatesManager.Enabled = true;
                                Globals.log.InfoFormat("Reconnected to vCenter {0}",Globals.vCenter[lguid].HostName);                                
                                Globals.vCenter[lguid].ConnectionState = HostSystemConnectionState.connected;
                                // Host data is fetched only after the state is marked connected.
                                Globals.vCenter[lguid].getHostsData();
                                // Returning from the lambda ends every remaining attempt.
                                return;
                            }
                        }
                        Thread.Sleep(2000);
                    }
                }
                catch(System.Exception ex)
                {
                    // An exception stops the retries; it is logged and nothing else is reported.
                    Globals.LogException(ex);
                }
            });            
        }

        /// <summary>
        /// Asks the host to unload this plug-in without blocking the caller. Load's failure paths
        /// throw right after calling it, so the request lands after Load has already failed. Any
        /// exception on this path, such as an empty server list, is swallowed, and then no unload
        /// is requested.
        /// </summary>
        public void callUnload()
        {
            ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    // Waits 10 seconds on a pool thread before asking for the unload.
                    Thread.Sleep(10000);
                    List<VMware.VIClient.Plugins2.ServerInfo> servers = new List<ServerInfo>(1);
                    // Only the first server connection is passed to the host's Unload.
                    servers.Add(VIApplication.ServerList[0]);

                    // Posted so that the host Unload runs on the thread that called Load, not on
                    // the pool thread.
                    _loaderSyncContext.Post(b =>
                    {
                        VIApplication.Unload(servers);
                    }, null);
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Returns true when the plug-in is already operative or when the background connection has
        /// been started. It returns false while another start is pending, when the version check is
        /// declined, or on a synchronous error. A true result does not mean the server answered;
        /// that is signalled later by operative.
        /// </summary>
        public bool Initialize()
        {
            try
            {
                // A second call during a pending start returns false, and once operative is set it
                // returns true.
                if (initializing)
                {
                    
                    if (operative)
                        return true;
                       
                    Globals.log.Debug("Already Plugin is initializing");
                    return false;
                }
                initializing = true;
                // A proxy that already exists means an earlier start succeeded, so the call simply
                // returns true.
                if (Globals.PXEManager == null)
                {
                    myPropViewPXE.Init();
                    // checkExtension may show dialogs or throw; a throw reaches the outer catch
                    // and returns false with initializing still set.
                    if (checkExtension())
                    {
                        ThreadPool.QueueUserWorkItem(a =>
                        {
                            try
                            {
                                // The proxy is stored globally before the first call, so the catch
                                // can still read its Url for the message.
                                Globals.PXEManager = new vimpxe();
                                Globals.PXEManager.Url = Settings.PXEManager.AbsoluteUri;                                                               
                                Globals.PXEManager.Timeout = Settings.WebClientTimeout;
                                // The timeout is divided by 1000 for the log; for example, 30000
                                // is logged as 30.
                                Globals.log.InfoFormat("PXEManager WebService TimeOut: {0} Seconds",Globals.PXEManager.Timeout / 1000);
                                
                                // A cookie store lets cookies that the server sets on one call be
                                // sent on later calls through this proxy.
                                Globals.PXEManager.CookieContainer = new CookieContainer();
                                                                
                                // About is the first round trip, so an unreachable server fails
                                // here and goes to the catch.
                                pxeAboutInfo info = Globals.PXEManager.About();
                                Globals.log.InfoFormat("Connected to URL: {0}", Globals.PXEManager.Url);
                                Globals.log.InfoFormat("Server Version {0}.{1}  Build {2} Revision {3}", info.version.Major, info.version.Minor, info.version.Build, info.version.Revision);
                                Globals.log.InfoFormat("Hostname: {0}", Globals.userSession.ipAddress);
                                Globals.log.InfoFormat("User:{0} Session:{1}", Globals.userSession.userName, Globals.userSession.Guid);
                                myPropViewPXE.Initialize();
                                // Set last, so operative never becomes true before the view has
                                // been initialized.
                                operative = true;
                            }
                            catch (System.Exception ex)
                            {
                                Globals.LogException(ex);
                                // The URL is read before the proxy is cleared. Clearing both the
                                // proxy and initializing lets the next Initialize call start over.
                                string url = Globals.PXEManager != null ? Globals.PXEManager.Url : string.Empty;
                                Globals.PXEManager = null;
                                initializing = false;
                                // Copied to a local because Unload can set the field to null at
                                // any time; the error dialog is then shown on the loader thread.
                                SynchronizationContext ctx = _loaderSyncContext;
                                if (ctx != null)
                                {
                                    ctx.Post(b =>
                                    {
                                        Dialogs.ShowError(string.Format("{0}, the\nVMware PXE pClient plug-in will be disabled.\nYou can enable it again from the Plug-in Manager,once the server is\navailable.", url), "Server Connection Invalid");
                                    }, null);
                                }
                            }
                        });
                        
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Globals.LogException(ex);
                // A dialog is posted only when a proxy exists; otherwise the failure is only
                // logged.
                if (Globals.PXEManager != null)
                {
                    string str2 = string.Format("VMware PXE\nURL:{0}\n{1}", Globals.PXEManager.Url, ex.Message);
                    _loaderSyncContext.Post(a =>
                    {
                        Dialogs.ShowError(string.Format("{0}, the\nVMware PXE pClient plug-in will be disabled.\nYou can enable it again from the Plug-in Manager,once the server is\navailable.", Globals.PXEManager.Url), "Server Connection Invalid");
                    }, null);
                }
                return false;
            }
        }

        /// <summary>
        /// Entry point the host calls with its application object. Every failed check requests a
        /// delayed unload and then throws, so the host sees the load fail. VIApplication is
        /// assigned and UI is built only after all checks pass.
        /// </summary>
        public void Load(VIApp viApp)
        {
            exitProgram = false;
            operative = false;
            if (viApp == null)
            {
                callUnload();
                throw new Exception("Plugin.Load() viApp is null. Failing load!");
            }

            // Fixes formatting and UI culture to en-US, but only for the thread running Load; pool
            // threads keep their own culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            // When Globals.Init returns false, the load is refused with an access message.
            if (!Globals.Init()) {
                callUnload();
                throw new Exception("User have to be in Administrators group or PXE-Admin group");
            }

            srvExtension = VpxClient.Common.Globals.Vmomi.ServiceContent.ExtensionManager.FindExtension("com.vmware.pxe");

            // An extension registered without any server entry is treated the same as a missing
            // one.
            if (srvExtension == null || srvExtension.Server.Count == 0)
            {
                callUnload();
                throw new Exception("Plugin.Load() Server extension missing. Failing load!");
            }
            else
            {
                // Only the first registered server URL is used as the PXE manager address.
                Settings.PXEManager = new Uri(srvExtension.Server[0].Url);
                if (!Settings.Init())
                {
                    callUnload();
                    throw new Exception("Plugin.Load() Init Fail!");
                }
            }
            
            VIApplication = viApp;
           
            try
            {
                ExtensionAboutTMI.VI_APP = viApp;
                var about = VpxClient.Common.Globals.Vmomi.ServiceContent.About;
                // Captured here so later pool-thread work can post back to the thread that called
                // Load.
                _loaderSyncContext = SynchronizationContext.Current;
                

                // The view is created first because the host panel is built on top of it.
                myPropViewPXE = new pvMainPXE(this);
                hostPanelDetails = new panelDetails(this, myPropViewPXE, true);
                
                // Registers the Home view, then the host menus, then the main menus, then the host
                // view tab.
                AddViewExtension();
                AddAllInventoryMenus();
                AddAllMainMenus();
                AddAllViews();
                                               
            }
            catch (WebException ex)
            {
                Globals.LogException(ex);
                Dialogs.ShowException(ex, string.Format("VMware PXE (URL:{0}) connection error", Globals.PXEManager.Url));
                callUnload();
                throw ex;
            }
            catch (System.Exception ex)
            {
                Globals.LogException(ex);
                Dialogs.ShowException(ex, string.Format("VMware PXE (URL:{0}) connection error", Globals.PXEManager.Url));
                callUnload();
                throw ex;
            }
        }

        public bool checkExtension() {
            if (srvExtension.Version.Contains(Settings.pluginVersion.version.Build.ToString()))
            {
                return true;
            }
            else
            {
                if (Dialogs.ShowYesNoQs("To continue to use PXE Manager you have to update your version.\nDo you want do it now?", string.Format("New Build {0} available", srvExtension.Version)) == DialogResult.Yes)
                {
                    using (formUpdate f = new formUpdate())
                    {
                        f.url = srvExtension.Client[0].Url;
                        // The installer is saved as setup.exe in the temp directory and started
                        // after the download dialog closes.
                        f.dest = Path.Combine(pxeutil.utility.GetTempDirectory(), "setup.exe");
                        f.ShowDialog();
                        System.Diagnostics.Process.Start(f.dest);
                    }
                    callUnload();
                }
                else
                {
                    callUnload();
                    throw new Exception("Plugin.Load() Server extension version mismatch. Failing load!");
                }
                return false;
            }
        }

        /// <summary>
        /// Tears the plug-in down: it sets exitProgram first, closes the main view, and logs off
        /// from the web service when connected. It then cleans the globals, saves the settings, and
        /// drops the references to the host and the sync context.
        /// </summary>
        public void Unload()
        {
           
            exitProgram = true;

            if (myPropViewPXE != null)
            {
                myPropViewPXE.Close();
                myPropViewPXE = null;
                Globals.log.Info("Clean MainView ");
            }

            hostPanelDetails = null;

            Globals.log.Info("Clean HostPanel ");

            try
            {
                // Logs off only when a proxy exists and the status is Connected; a logoff failure
                // is logged, and teardown continues.
                if (Globals.PXEManager != null && Globals.ConnectionStatus == connectStatus.Connected)
                {
                    Globals.log.Info("Try to logoff from Web Service");
                    Globals.PXEManager.logoff();
                }
            }
            catch
            {
                Globals.log.Error("Logoff Failed");
            }

            
            Globals.clean();            
            // Settings are written during teardown, so changes made in the session persist.
            Settings.writeSettings();
            Service = null;
            VIApplication = null;
            _loaderSyncContext = null;
            VIApplication = null;
            ExtensionAboutTMI.VI_APP = null;
            mainExtension = null;
            Globals.log.Info("Plugin Unloaded");
        }

        /// <summary>
        /// Adds the About item to the given menu; its content is built on first activation.
        /// </summary>
        private void AddAboutMenuExtension(VIApp app, string extensionPoint)
        {
            Extension menuItem = VIApplication.NewExtension();
            menuItem.Name = "ExtensionAboutTMI";
            menuItem.Activated += OnMenuAboutExtensionActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);
        }

        /// <summary>
        /// Adds the plug-in's items to the host right-click menu.
        /// </summary>
        private void AddAllInventoryMenus()
        {

            string extensionPoint = "InventoryMenus.HostSystem";
            AddHostsMenuExtension(VIApplication, extensionPoint);
        }

        /// <summary>
        /// Adds the separator, import and convert items to the Administration menu in that order,
        /// then About to the Help menu.
        /// </summary>
        private void AddAllMainMenus()
        {
            AddFileImportMenuSeparatorExtension(VIApplication, ExtensionPoints.Menus.Main.Administration);
            AddFileImportMenuExtension(VIApplication, ExtensionPoints.Menus.Main.Administration);
            AddFileConvertESXMenuExtension(VIApplication, ExtensionPoints.Menus.Main.Administration);
            AddAboutMenuExtension(VIApplication, ExtensionPoints.Menus.Main.Help);
        }

        private void AddAllViews()
        {
            string extensionPoint = "InventoryMenus.HostSystem";            
            AddViewHostExtension(extensionPoint);
        }

        private void AddFileImportMenuExtension(VIApp app, string extensionPoint)
        {
            Extension menuItem = VIApplication.NewExtension();
            menuItem.Name = "ExtensionImportTMI";
            menuItem.Activated += OnMenuFileImportExtensionActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);
        }

        private void AddFileConvertESXMenuExtension(VIApp app, string extensionPoint)
        {
            Extension menuItem = VIApplication.NewExtension();
            menuItem.Name = "ExtensionConvertESXTMI";
            menuItem.Activated += OnMenuESXConvertExtensionActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);
        }

        private void AddFileImportMenuSeparatorExtension(VIApp app, string extensionPoint)
        {
            Extension menuItem = VIApplication.NewExtension();
            menuItem.Name = "ExtensionImportSeparatorTMI";
            menuItem.Activated += OnMenuFileImportSeparatorExtensionActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);
        }

        /// <summary>
        /// Adds five host menu entries: a separator named "-" followed by four actions; each one
        /// builds its menu item on first activation.
        /// </summary>
        private void AddHostsMenuExtension(VIApp app, string extensionPoint)
        {
            Extension menuItem = VIApplication.NewExtension();
            menuItem.Name = "-";
            menuItem.Activated += OnHostMenuSeparatorExtensionActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);

            menuItem = VIApplication.NewExtension();
            menuItem.Name = "Save State";
            menuItem.Activated += OnHostMenuHostSaveStateExtensionActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);

            menuItem = VIApplication.NewExtension();
            menuItem.Name = "Restore State";
            menuItem.Activated += OnHostMenuHostRestoreStateExtensionActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);

            menuItem = VIApplication.NewExtension();
            menuItem.Name = "Wake On Line";
            menuItem.Activated += OnHostMenuHostWOLActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);

            menuItem = VIApplication.NewExtension();
            menuItem.Name = "Scan Patches";
            menuItem.Activated += OnHostMenuHostScanPatchesExtensionActivated;
            VIApplication.AddExtension(extensionPoint, menuItem);
        }

        /// <summary>
        /// Extension point where the main view appears among the Home applications.
        /// </summary>
        private string extensionPoints = ExtensionPoints.Views.Home.Applications;

        /// <summary>
        /// Registers the main Home view with a fixed Id and icons from the resources; its content
        /// is attached on first activation.
        /// </summary>
        private void AddViewExtension()
        {
            mainExtension = VIApplication.NewExtension();
            mainExtension.Id = "pxe.vmware.com";
            mainExtension.Name = "PXE Manager for vCenter";
            mainExtension.Image = Resources.MainIconx32;
            mainExtension.SmallImage = Resources.MainIconx16;
            mainExtension.Activated += OnViewExtensionActivated;
            mainExtension.ContextChanged += OnViewExtensionContextChanged;
            VIApplication.AddExtension(extensionPoints, mainExtension);
        }

        /// <summary>
        /// Registers the host states tab in the host inventory view with an empty customization
        /// list.
        /// </summary>
        private void AddViewHostExtension(string extensionPoint)
        {
            Extension viewPXEHost = VIApplication.NewExtension();
            viewPXEHost.Name = "Host States Archive";
            viewPXEHost.Activated += OnViewHostExtensionActivated;
            viewPXEHost.ContextChanged += OnViewHostExtensionContextChanged;

            List<KeyValuePair<string, object>> customizations = new List<KeyValuePair<string, object>>();
            viewPXEHost.Customizations = customizations;
            VIApplication.AddExtension(ExtensionPoints.Views.Inventory.Host, viewPXEHost);

        }

        /// <summary>
        /// Diagnostic hook called by the handlers. When _unloaded is set, it logs the caller's
        /// stack with file details and skips this method's own frame.
        /// </summary>
        private void OnAnyCallback()
        {
            if (_unloaded)
            {
                StackTrace stackTrace = new StackTrace(1, true);
                StringBuilder messageBuilder = new StringBuilder("Callback after unload identified in Sample plug-in");
                messageBuilder.AppendLine("");
                messageBuilder.Append(stackTrace.ToString());
                Globals.log.Error(messageBuilder.ToString());
            }
        }

        /// <summary>
        /// Builds the Restore State menu item on first activation, owned by the main view's form;
        /// the type check stops a second build once content exists.
        /// </summary>
        private void OnHostMenuHostRestoreStateExtensionActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                // Needs myPropViewPXE to be non-null, since its ParentForm is passed as the owner.
                sender.Content = new ExtensionhostRestoreStateTMI(sender, this, myPropViewPXE.ParentForm);
                sender.Activated -= OnMenuAboutExtensionActivated;
            }
        }

        /// <summary>
        /// Builds the Save State menu item when no ToolStripItem content exists yet.
        /// </summary>
        private void OnHostMenuHostSaveStateExtensionActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                sender.Content = new ExtensionHostSaveStateTMI(sender, this);
                sender.Activated -= OnMenuAboutExtensionActivated;
            }
        }

        /// <summary>
        /// Builds the Scan Patches menu item when no ToolStripItem content exists yet.
        /// </summary>
        private void OnHostMenuHostScanPatchesExtensionActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                sender.Content = new ExtensionhostScanPatchesTMI(sender, this);
                sender.Activated -= OnMenuAboutExtensionActivated;
            }
        }

        /// <summary>
        /// Builds the Wake On Line menu item when no ToolStripItem content exists yet.
        /// </summary>
        private void OnHostMenuHostWOLActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                sender.Content = new ExtensionhostWOLTMI(sender, this);
                sender.Activated -= OnMenuAboutExtensionActivated;
            }
        }

        /// <summary>
        /// Builds the host menu separator item when no ToolStripItem content exists yet.
        /// </summary>
        private void OnHostMenuSeparatorExtensionActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                sender.Content = new ExtensionHostSeparatorTMI(sender);
                sender.Activated -= OnMenuAboutExtensionActivated;
            }
        }

        /// <summary>
        /// Builds the About item once and then detaches itself, so later activations do not call
        /// it.
        /// </summary>
        private void OnMenuAboutExtensionActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                sender.Content = new ExtensionAboutTMI(sender, this);
                sender.Activated -= OnMenuAboutExtensionActivated;
            }
        }

        /// <summary>
        /// Builds the import item once, owned by the main view's form, and then detaches itself.
        /// </summary>
        private void OnMenuFileImportExtensionActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                sender.Content = new ExtensionImportTMI(sender, this, myPropViewPXE.ParentForm);
                sender.Activated -= OnMenuFileImportExtensionActivated;
            }
        }

        /// <summary>
        /// Builds the convert item once, owned by the main view's form, and then detaches itself.
        /// </summary>
        private void OnMenuESXConvertExtensionActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                sender.Content = new ExtensionConvertESXTMI(sender, this, myPropViewPXE.ParentForm);
                sender.Activated -= OnMenuESXConvertExtensionActivated;
            }
        }

        /// <summary>
        /// Builds the Administration menu separator once and then detaches itself.
        /// </summary>
        private void OnMenuFileImportSeparatorExtensionActivated(Extension sender)
        {
            OnAnyCallback();
            if (!(sender.Content is ToolStripItem))
            {
                sender.Content = new ExtensionImportSeparatorTMI(sender);
                sender.Activated -= OnMenuFileImportSeparatorExtensionActivated;
            }
        }

        private static SendOrPostCallback dl;

        /// <summary>
        /// Places the view instance created in Load as the Home extension content, docked to fill
        /// with a 3D border, and then calls OnActivate. On any error it shows and logs the
        /// exception and requests an unload.
        /// </summary>
        private void OnViewExtensionActivated(Extension sender)
        {
            try
            {
                OnAnyCallback();
                if (!(sender.Content is pvMainPXE))
                {
                    sender.Content = myPropViewPXE;
                    sender.Activated -= OnViewExtensionActivated;
                    ((Control)sender.Content).Dock = DockStyle.Fill;
                    ((UserControl)sender.Content).BorderStyle = BorderStyle.Fixed3D;

                    myPropViewPXE.OnActivate();
                }
            }            
            catch (System.Exception ex)
            {
                Dialogs.ShowException(ex);
                Globals.LogException(ex);
                callUnload();                
            }
        }
        
        /// <summary>
        /// Detaches itself on the first context change and does nothing else.
        /// </summary>
        private void OnViewExtensionContextChanged(Extension sender)
        {
            sender.ContextChanged -= OnViewExtensionContextChanged;
        }

        /// <summary>
        /// Attaches the shared host panel as the tab content and detaches the handler. It then
        /// initializes the panel with the main view for stateful installations; failures request an
        /// unload.
        /// </summary>
        private void OnViewHostExtensionActivated(Extension sender)
        {
            try
            {
                OnAnyCallback();
                hostPanelDetails.addExtension(sender);
                sender.Content = hostPanelDetails;
                sender.Activated -= OnViewHostExtensionActivated;

                hostPanelDetails.Init(myPropViewPXE, pxeInstallationType.stateful);
                
            }
            catch (System.Exception ex) {
                Dialogs.ShowException(ex);
                Globals.LogException(ex);
                callUnload();
            }
        }

        private void OnViewHostExtensionContextChanged(Extension sender)
        {
            sender.ContextChanged -= OnViewExtensionContextChanged;
        }
    }
}
