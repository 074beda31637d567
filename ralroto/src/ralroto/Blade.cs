/*
 * Wraps a stored blade enclosure record in a live client connection, keeps it logged in, and
 * builds an inventory tree of its chassis and blades for connected clients. The constructor copies
 * the stored settings and, for the TelvoVia product only, creates the UCS client, hooks its login,
 * logout and refresh events and starts a login. Logging in runs on a pool thread that retries
 * about every two minutes; each successful login or cookie refresh pushes an updated snapshot to
 * Globals.Clients and rebuilds the tree with getTree(true). getTree reads chassis, blades and host
 * Ethernet interfaces, then fills one element per chassis and per blade on pool threads, matching
 * blade MACs to known ESX hosts. The treeRunning flag makes a getTree call that arrives during a
 * build wait for it and reuse its result.
 */
namespace ralroto
{
    using System;
    using System.Threading;
    using System.Xml.Serialization;
    using TelvoVia;
    using TelvoVia.aaa;
    using TelvoVia.adaptor;
    using TelvoVia.compute;
    using TelvoVia.equipment;
    using pxeutil;
    using VimApi;
    using System.Collections.Generic;

    public class Blade : pxeBladeSystem
    {
        #region Fields

        /// <summary>
        /// Client for the enclosure; it is created only in the constructor and only for the
        /// TelvoVia product, and the connectSpec setter is the only member that checks it for null.
        /// </summary>
        private UCS enclosure;
        /// <summary>
        /// Set while getTree is building a tree and cleared in its finally block; other getTree
        /// calls poll it once a second, and getTreeRunning exposes it.
        /// </summary>
        private bool treeRunning;

        #endregion

        #region Constructors

        public Blade(pxeBladeSystem bl): base()
        {
            // This goes through the connectSpec setter below, but enclosure is still null here, so
            // only the base value is stored; the client is built from connectSpec afterwards.
            this.connectSpec = bl.connectSpec;
            // Writes the base property directly, so the Enabled setter's login or logout does not
            // run before the client exists.
            base.Enabled = bl.Enabled;
            this.GUID = bl.GUID;
            this.Note = bl.Note;
            this.product = bl.product;
            this.name = bl.name;
            // TelvoVia   
            if (product == pxeBladeEnclosureProducts.TelvoVia)
            {
                Uri luri = new Uri(String.Format("http{0}://{1}:{2}//nuova", connectSpec.SSL? "s":string.Empty, connectSpec.hostName, connectSpec.port));
                this.enclosure = new UCS(luri, connectSpec.userName, connectSpec.password);
                // Handlers are attached before login() so that the first successful login already
                // raises myEventHandlerLogin, which notifies clients and builds the tree.
                enclosure.eventHandlerLogout += new EventHandlerLogout(myEventHandlerLogout);
                enclosure.eventHandlerLogin += new EventHandlerLogin(myEventHandlerLogin);
                enclosure.eventHandlerRefresh += new EventHandlerRefresh(myEventHandlerRefresh);
                // Login 
                login();
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Reports connected only while the UCS client's connected flag is true; every other case
        /// reads as disconnected.
        /// </summary>
        public HostSystemConnectionState ConnectionState
        {
            get 
            {
                if (enclosure.connected)
                    return HostSystemConnectionState.connected;
                else
                    return HostSystemConnectionState.disconnected;
            }
        }

        /// <summary>
        /// Hides the base property so that a changed spec also reaches the live client: the URI is
        /// rebuilt (https when SSL is set, http otherwise, then host and port) and the credentials
        /// are copied. The setter does not log out or log in again by itself.
        /// </summary>
        public new  pxeBladeConnectSpec connectSpec 
        {
            get { return base.connectSpec; }
            set
            {
                base.connectSpec = value;
                // TelvoVia
                if (enclosure != null)
                {
                    enclosure.uri = new Uri(String.Format("http{0}://{1}:{2}//nuova", value.SSL? "s":string.Empty, value.hostName, value.port));
                    enclosure.userName = value.userName;
                    enclosure.password = value.password;
                }
            }
        }

        /// <summary>
        /// Acts only on a real change. base.Enabled is stored before login() runs because login()
        /// and the retry loop in _login both check Enabled; when disabling, the logout handler then
        /// sees Enabled false and does not reconnect. Any exception is logged and swallowed, so the
        /// flag may already be changed when the login or logout call fails.
        /// </summary>
        public new  bool Enabled 
        {
            get { return base.Enabled; }
            set
            {
                if (value != base.Enabled)
                {
                    try
                    {
                        Globals.log.InfoFormat("UCS {0} now is {1}", enclosure.uri, value? "enabled":"disabled");
                        base.Enabled = value;
                        if (value)
                        {
                            login();
                        }
                        else
                        {
                            enclosure.logout();
                        }
                    }
                    catch (Exception ex) { Globals.LogException(ex); }
                }
            }
        }

        public bool getTreeRunning { get { return this.treeRunning; } }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the cached tree unless refresh is true or the cache is missing or has no
        /// elements. While another call is building, this one polls treeRunning every second and
        /// reuses that result; if that build failed and left BladeTree null, it builds again. A
        /// build replaces BladeTree at once with an object whose treeElements stay null until all
        /// workers finish, so a concurrent non-refresh caller does not take that partial tree as
        /// cached and waits instead.
        /// </summary>
        public pxeBladeClassObjects getTree(bool refresh)
        {
            try
            {
                // A disabled or disconnected enclosure yields an empty tree carrying only this
                // GUID, and the cached BladeTree is left as it is.
                if (!Enabled || this.ConnectionState != HostSystemConnectionState.connected)
                {
                    return new pxeBladeClassObjects() { GUID = this.GUID };
                }

                if (!refresh && this.BladeTree != null && this.BladeTree.treeElements != null)
                {
                    Globals.log.InfoFormat("Get tree (refresh) for UCS {0}", this.enclosure.uri);
                    return this.BladeTree;
                }

                if (this.treeRunning)
                {
                    Globals.log.InfoFormat("Get tree for UCS {0} is already running", this.enclosure.uri);
                    // Wait task halted
                    while (this.treeRunning)
                    {
                        Thread.Sleep(1000);
                    }
                    // Task halted check if BladeTree is not null
                    if (this.BladeTree != null)
                    {
                        return this.BladeTree;
                    }
                }
                // From here until the finally block clears it, other callers wait on this flag.
                this.treeRunning = true;
                Globals.log.InfoFormat("Get tree for UCS {0}", this.enclosure.uri);
                List<pxeBladeObjects> ret = new List<pxeBladeObjects>();
                // Create new tree
                 
                this.BladeTree = new pxeBladeClassObjects();
                this.BladeTree.GUID = this.GUID;

                // Get ucs
                List<Chassis> Chassis = this.enclosure.getChassis();
                // Get blades
                List<TelvoVia.compute.Blade> bladeCollection = this.enclosure.getBlades();
                // Get hostEthIf
                List<HostEthIf> hostEthCollection = this.enclosure.getHostEthIf();
                // The chassis worker and every blade worker all add to ret, so each Add takes this
                // lock; the order of elements in the final array depends on which worker finishes
                // first.
                object locker = new object();
                // Set in the worker's finally block, so the wait below returns even when the
                // chassis loop throws.
                ManualResetEvent chassisDone = new ManualResetEvent(false);
                // Queues the process to get enclosure
                ThreadPool.QueueUserWorkItem((a) =>
                {
                    try
                    {
                        // Add new tree element
                        foreach (Chassis chassis in Chassis)
                        {
                            // Chassis elements carry the chassis serial as UUID, slot 0 and empty
                            // MACs, and are told apart from blades by element.
                            pxeBladeObjects bladeObject = new pxeBladeObjects();
                            bladeObject.dn = chassis.dn;
                            bladeObject.chassisId = chassis.id;
                            bladeObject.vendor = chassis.vendor;
                            bladeObject.UUID = chassis.serial;
                            bladeObject.slotId = 0;
                            bladeObject.MAC0 = string.Empty;
                            bladeObject.MAC1 = string.Empty;
                            bladeObject.element = pxeUCSelement.chassis;
                            // Lock ret object to avoid object access while executin threads
                            lock (locker)
                            {
                                // Add to the return list
                                ret.Add(bladeObject);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Globals.LogException(e);
                    }
                    finally
                    {
                        chassisDone.Set();
                    }
                });

                // One event per blade, indexed like bladeCollection; with no blades the array is
                // empty and only the chassis event is waited on.
                ManualResetEvent[] threadBladeDone = new ManualResetEvent[bladeCollection.Count];
                WaitCallback bladeCallBack = null;

                // Scan all blades and get BIOS,MAC and UUID
                for (int i = 0; i < bladeCollection.Count; i++)
                {
                    threadBladeDone[i] = new ManualResetEvent(false);
                    // The callback is created on the first pass and reused for every blade; the
                    // blade and the index of its event travel in the bladeWindex state object.
                    if (bladeCallBack == null)
                    {
                        bladeCallBack = new WaitCallback((data) =>
                        {
                            try
                            {
                                TelvoVia.compute.Blade blade = ((bladeWindex)data).blade;
                                pxeBladeObjects bladeObject = new pxeBladeObjects();
                                bladeObject.dn = blade.dn;
                                bladeObject.chassisId = blade.chassisId;
                                bladeObject.serviceProfileDn = blade.assignedToDn;
                                bladeObject.slotId = blade.slotId;
                                bladeObject.UUID = blade.uuid;
                                bladeObject.vendor = blade.vendor;
                                bladeObject.MAC0 = string.Empty;
                                bladeObject.MAC1 = string.Empty;
                                bladeObject.element = pxeUCSelement.blade;


                                // Port 1 fills MAC0 and port 2 fills MAC1 from the interfaces in
                                // the same chassis and slot, and the scan stops once both are set.
                                // For example, a blade with chassisId 1 and slotId 3 takes its
                                // MACs only from interfaces whose chassisId is 1 and slotId is 3.
                                foreach (HostEthIf hostEth in hostEthCollection)
                                {
                                    // Get Mac data
                                    if (bladeObject.slotId == hostEth.slotId && bladeObject.chassisId == hostEth.chassisId)
                                    {
                                        if (hostEth.portId == 1)
                                        {
                                            bladeObject.MAC0 = hostEth.mac.ToString();
                                            // All MAC resolved ?
                                            if (bladeObject.MAC1 != string.Empty) break;
                                        }
                                        if (hostEth.portId == 2)
                                        {
                                            bladeObject.MAC1 = hostEth.mac.ToString();
                                            // All MAC resolved ?
                                            if (bladeObject.MAC0 != string.Empty) break;
                                        }
                                    }
                                }
                                // Search host GUID corresponding to MAC address
                                foreach (ESXHost h in Globals.Hosts)
                                {
                                    // don't check configured MAC (it avoid the search of unconfigured blades)
                                    if (bladeObject.MAC0 != bladeObject.MAC1 )
                                    {
                                        // When no interface was found, both MACs stay empty and
                                        // equal, so the host search is skipped and no HostGuid is
                                        // assigned. Otherwise a host matches when its vmnic0
                                        // equals MAC0, or when MAC1 is set and its vmnic1 equals
                                        // MAC1; the first matching host in Globals.Hosts links the
                                        // blade to that host.
                                        if (h.MACvmnic0 == (MacAddr)bladeObject.MAC0 || (bladeObject.MAC1 != string.Empty && h.MACvmnic1 == (MacAddr)bladeObject.MAC1))
                                        {
                                            bladeObject.HostGuid = h.GUID;
                                            break;
                                        }
                                    }
                                }

                                // Lock ret object to avoid object access while executin threads
                                lock (locker)
                                {
                                    // Add to the return list
                                    ret.Add(bladeObject);
                                }
                            }
                            catch (Exception ex)
                            {
                                Globals.LogException(ex);
                            }
                            finally
                            {
                                // Sets this blade's own event in finally, so a blade that throws
                                // still lets the wait below complete; its element is then missing
                                // from the tree.
                                threadBladeDone[((bladeWindex)data).index].Set();
                            }
                        });
                    }
                    // Each blade is queued with its own bladeWindex, so the shared callback knows
                    // which blade to read and which event to set.
                    ThreadPool.QueueUserWorkItem(bladeCallBack, new bladeWindex(bladeCollection[i], i));                         
                }

                // Waits all thread are completed
                chassisDone.WaitOne();
                // Waits on the blade events in turn after the chassis event; the order does not
                // matter because a ManualResetEvent stays set once signalled.
                foreach (ManualResetEvent bladeDone in threadBladeDone)
                {
                    bladeDone.WaitOne();
                }
                // Update tree
                this.BladeTree.treeElements = ret.ToArray();
                Globals.log.InfoFormat("Get tree for UCS {0} return {1} elements", this.enclosure.uri, this.BladeTree.treeElements.Length);

                // Refresh this UCS (all clients) 
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(),
                    pxeUpdateObject.blades,
                    pxeUpdateType.refresh,
                    this.GUID, this.BladeTree));


                return this.BladeTree;

            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                // On failure the cache is cleared, so the next call rebuilds and callers waiting
                // on treeRunning fall through to a new build; the exception then goes back to the
                // caller.
                this.BladeTree = null;
                throw ex;
            }
            finally
            {
                // Clears the flag when the call leaves, whether it returns or throws.
                this.treeRunning = false;
            }
        }

        /// <summary>
        /// Starts the retry loop only when enabled and otherwise only logs. It returns at once
        /// because _login does its work on a pool thread.
        /// </summary>
        public void login()
        {
            if (Enabled)
            {
                Globals.log.DebugFormat("Connecting to UCS {0}:", this.enclosure.uri);
                _login();
            }
            else
            {
                Globals.log.InfoFormat("UCS {0} disabled", this.enclosure.uri);
            }
        }

        /// <summary>
        /// Unlike setting Enabled to false, this leaves Enabled unchanged.
        /// </summary>
        public void logout()
        {
            this.enclosure.logout();
            Globals.log.InfoFormat("Logout from UCS {0}", this.enclosure.uri);
        }

        public void refresh()
        {
            this.enclosure.refresh();
            Globals.log.InfoFormat("Refresh UCS {0}", this.enclosure.uri);
        }

        /// <summary>
        /// The enum cast maps by numeric value, so pxeBladePowerState and TelvoVia.ls.PowerState
        /// must keep matching underlying values; the client's boolean result is returned unchanged.
        /// </summary>
        public bool serviceProfilePower(string dn, pxeBladePowerState powerState)
        {
            return enclosure.lspower(dn, (TelvoVia.ls.PowerState)powerState);
        }

        /// <summary>
        /// Copies this object's settings, current ConnectionState and tree reference into a plain
        /// pxeBladeSystem, which is what the update notifications carry to clients.
        /// </summary>
        public pxeBladeSystem ToPxeBlade()
        {
            return new pxeBladeSystem()
            {
                connectSpec = this.connectSpec,
                ConnectionState = this.ConnectionState,
                Enabled = this.Enabled,
                GUID = this.GUID,
                Note = this.Note,
                product = this.product,
                name = this.name,
                BladeTree = this.BladeTree
            };
        }

        /// <summary>
        /// Runs on the thread that raises the event; getTree(true) builds the tree there, so the
        /// handler returns only after the full scan.
        /// </summary>
        private void myEventHandlerLogin(object sender, LoginEventArgs e)
        {
            Globals.log.InfoFormat("Connected to UCS {0}", this.enclosure.uri);

            // Notify
            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(),
                pxeUpdateObject.blades,
                pxeUpdateType.updated,
                this.GUID, ToPxeBlade()));
            // Get blade system infrastructure tree
            getTree(true);
        }

        /// <summary>
        /// Clients are notified first. A new login starts only when the logout call reported
        /// success and the enclosure is still enabled; disabling sets Enabled false before logging
        /// out, so it does not reconnect.
        /// </summary>
        private void myEventHandlerLogout(object sender, LogoutEventArgs e)
        {
            // Notify 
            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(),
                pxeUpdateObject.blades,
                pxeUpdateType.updated,
                this.GUID, ToPxeBlade()));
            // Re-login
            if (e.ret.outStatus == outStatus.success && Enabled)
            {
                _login();
            }
        }

        /// <summary>
        /// A cookie refresh is handled like a new login: clients get a fresh snapshot and the tree
        /// is rebuilt with refresh forced.
        /// </summary>
        private void myEventHandlerRefresh(object sender, RefreshEventArgs e)
        {
            Globals.log.InfoFormat("UCS {0} cookie refreshed ", this.enclosure.uri);
            // Notify 
            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(),
                pxeUpdateObject.blades,
                pxeUpdateType.updated,
                this.GUID, ToPxeBlade()));
            // Get blade system infrastructure tree
            getTree(true);
        }

        /// <summary>
        /// Runs on a pool thread, so callers, the constructor included, do not block. It first
        /// waits, checking every 5 seconds, until Globals.started is set.
        /// </summary>
        private void _login()
        {
            // Queues the process to start server
            ThreadPool.QueueUserWorkItem((a) =>
            {
                while (!Globals.started)
                {
                    Globals.log.InfoFormat("Vcloud {0} connection waiting a vCenter connection"
                        , this.connectSpec.hostName);
                    Thread.Sleep(5000);
                }
                // Starting at 120 makes the first pass increment it to 121, above the limit, so
                // the first login happens at once. After each attempt it is reset to 0, and 120
                // one-second sleeps pass before the next attempt, about two minutes between tries.
                Int32 connectionWatchDog = 120;

                // Stops retrying once connected, disabled or when the application is ending; a failed
                // login still waits the full cycle.
                while (!enclosure.connected && Enabled && !Globals.application_Ending)
                {
                    try
                    {
                        if (++connectionWatchDog > 120)
                        {
                            // Reinizilize connectionWatchDog
                            connectionWatchDog = 0;
                            // Connect
                            enclosure.login();
                        }
                        else
                        {
                            Thread.Sleep(1000);
                        }
                    }
                    catch (System.Net.WebException ex)
                    {
                        // A WebException logs only its message; the counter was reset before login
                        // was called, so the next try still comes after the full wait.
                        Globals.log.ErrorFormat("Enclosure {0} Connection Error", this.connectSpec.hostName);
                        Globals.log.Error(ex.Message);
                        Globals.log.Warn("Try to reconnect in 2 minutes  ");
                    }
                    catch (Exception ex)
                    {
                        Globals.LogException(ex);
                        Globals.log.ErrorFormat("Enclosure {0} Connection Error", this.connectSpec.hostName);
                        Globals.log.Warn("Try to reconnect in 2 minutes  ");
                    }
                }
            });
        }

        #endregion

        /// <summary>
        /// State for the shared blade callback: the blade to read and the position of its event in
        /// threadBladeDone.
        /// </summary>
        internal class bladeWindex
        {
            public TelvoVia.compute.Blade blade;
            public int index;

            public bladeWindex(TelvoVia.compute.Blade lblade, int lindex)
            {
                this.blade = lblade;
                this.index = lindex;
            }
        }

        /// <summary>
        /// Pairs a HostEthIf with a list position, in the same shape as bladeWindex.
        /// </summary>
        internal class HostEthIfWindex
        {
            public HostEthIf hostEthIf;
            public int index;

            public HostEthIfWindex(HostEthIf lhostlEthIf, int lindex)
            {
                this.hostEthIf = lhostlEthIf;
                this.index = lindex;
            }
        }
    }
}
