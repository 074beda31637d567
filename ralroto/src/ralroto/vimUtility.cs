using System;
using VimApi;
namespace ralroto
{
    ///<summary>
    ///vim vsphere c# sdk utility methods
    ///</summary>
    public static class vimUtility
    {
        /// <summary>
        /// Sets the password of the host's local account with id root through the AccountManager
        /// taken from the service content, so the session opened by Connect2ESXi must already
        /// exist. Returns true once UpdateUser returns without throwing. Network errors and any
        /// other exception are logged and turned into false, so the caller learns only success or
        /// failure, not the cause.
        /// </summary>
        public static bool ChangeRootPassword(VimService _vim_svc, ServiceContent _vim_svc_content, string pwd)
        {
            try
            {
                HostAccountSpec user = new HostAccountSpec();
                user.id = "root";
                user.password = pwd;
                _vim_svc.UpdateUser(_vim_svc_content.accountManager, user);
                return true;
            }
            catch (System.Net.WebException ex)
            {
                Globals.LogException(ex);
                return false;
            }
            catch (Exception ex1)
            {
                Globals.LogException(ex1);
                return false;
            }
        }
        /// <summary>
        /// Polls a task's info.state, info.result and info.error once a second until the state is
        /// success or error. It then returns the properties read in that last round, so the caller
        /// can pick the result or the error by name. It returns null if the collector reports
        /// nothing for the task. While the state is neither success nor error it keeps polling,
        /// blocking the calling thread the whole time.
        /// </summary>
        public static DynamicProperty[] CheckTask(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference ltaskMoRef)
        {
            ManagedObjectReference taskMor = ltaskMoRef;
            PropertySpec pSpec = new PropertySpec();
            pSpec.all = false;
            pSpec.type = "Task";
            pSpec.pathSet = new String[] { "info.state", "info.result", "info.error" };

            ObjectSpec oSpec = new ObjectSpec();
            oSpec.obj = taskMor;
            PropertyFilterSpec pfSpec = new PropertyFilterSpec();

            pfSpec.objectSet = new ObjectSpec[] { oSpec };
            pfSpec.propSet = new PropertySpec[] { pSpec };
            while (true)
            {
                int index = 0;
                // Each round issues a fresh RetrieveProperties with the same filter spec, so the
                // state tested is the current one on the server.
                ObjectContent[] ocs = _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, new PropertyFilterSpec[] { pfSpec });
                if (ocs == null)
                {
                    return null;
                }
                DynamicProperty[] dps = ocs[0].propSet;
                // Only the first two entries are considered for info.state: if the first is named
                // info.state the index is 0, otherwise 1 is used. For example, with entries
                // ordered info.error, info.state, info.result, index becomes 1 and dps[1] is
                // tested against success and error. The assignment inside the first indexer sets
                // index before the second comparison reads it.
                if (dps[index = dps[0].name == "info.state" ? 0 : 1].val.Equals(TaskInfoState.success) || dps[index].val.Equals(TaskInfoState.error))
                {
                    return dps;
                }
                else
                    System.Threading.Thread.Sleep(1000);
            }

        }
        /// <summary>
        /// Opens a session on the host as root with the given password through the SessionManager
        /// in the service content; the null locale leaves the choice to the server. The session is
        /// carried by the cookie container that initVimService attached, so later calls must use
        /// this same VimService instance. Any exception, whether from the network or from the
        /// server, is logged and yields false.
        /// </summary>
        public static bool Connect2ESXi(VimService _vim_svc, ServiceContent _vim_svc_content, string pwd)
        {
            bool login = false;
            try
            {
                _vim_svc.Login(_vim_svc_content.sessionManager, "root", pwd, null);
                Globals.log.InfoFormat("Host {0}: login", _vim_svc.Url);
                login = true;
            }
            catch (System.Net.WebException ex)
            {

                Globals.LogException(ex);
                login = false;
            }
            catch (Exception ex1)
            {
                Globals.LogException(ex1);
                login = false;
            }
            return login;
        }
        /// <summary>
        /// Registers a server-side property filter on the listed HostSystem properties of every
        /// host reachable from the root folder. It returns the filter's reference, which the caller
        /// later passes to destroyPropertyFilter. Returns null, after logging, when either service
        /// argument is null or creation throws. The traversal built here is the same one
        /// getObjectContents uses for a one-off read.
        /// </summary>
        public static ManagedObjectReference CreatePropertyFilter(VimService _vim_svc, ServiceContent _vim_svc_content, String[] pathSet)
        {
            try
            {
                if (_vim_svc == null || _vim_svc_content == null)
                {
                    return null;
                }
                PropertyFilterSpec spec;
                // tSpec1 walks from a Datacenter into its hostFolder and then hands off by name to
                // traverseChild, so the folders inside the host folder are walked as well.
                TraversalSpec tSpec1 = new TraversalSpec();
                tSpec1.type = "Datacenter";
                tSpec1.path = "hostFolder";
                tSpec1.selectSet = new SelectionSpec[] { new SelectionSpec() };
                tSpec1.selectSet[0].name = "traverseChild";

                // Next level: ComputeResource => host
                TraversalSpec tSpec2 = new TraversalSpec();
                tSpec2.type = "ComputeResource";
                tSpec2.path = "host";

                // Next level: Folder => childEntity
                TraversalSpec tSpec3 = new TraversalSpec();
                tSpec3.type = "Folder";
                // Selection specs are resolved by name, so this name must match the one used in
                // tSpec1 and in this spec's own selectSet. A mismatch stops the walk at the first
                // folder instead of reaching hosts.
                tSpec3.name = "traverseChild";
                tSpec3.path = "childEntity";
                // The first entry is a bare SelectionSpec named traverseChild that points back at
                // tSpec3 itself, which makes the folder walk recurse to any depth. tSpec1 and
                // tSpec2 handle datacenters and compute resources found among the children, giving
                // paths such as root folder, datacenter, host folder, cluster, host.
                tSpec3.selectSet = new SelectionSpec[] { new SelectionSpec(), tSpec1, tSpec2 };
                tSpec3.selectSet[0].name = tSpec3.name;

                // Start the object set flow using the traversal spec defined above
                ObjectSpec oSpec = new ObjectSpec();
                oSpec.obj = _vim_svc_content.rootFolder;
                oSpec.selectSet = new SelectionSpec[] { tSpec3 };

                // Properties to retrieve
                PropertySpec pSpec = new PropertySpec();
                pSpec.type = "HostSystem";
                pSpec.all = false;
                // allSpecified is the serialization flag that makes the false value of all
                // actually be sent, so only the paths in pathSet come back.
                pSpec.allSpecified = true;
                pSpec.pathSet = pathSet;

                spec = new PropertyFilterSpec();
                spec.propSet = new PropertySpec[] { pSpec };
                spec.objectSet = new ObjectSpec[] { oSpec };
                // With partialUpdates false, a change to a nested property is reported as the
                // whole requested property value rather than just the nested piece.
                return _vim_svc.CreateFilter(_vim_svc_content.propertyCollector, spec, false);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                Globals.LogException(ex);
                return null;
            }
            catch (System.Net.WebException ex)
            {
                Globals.LogException(ex);
                return null;
            }
            catch (Exception ex1)
            {
                Globals.LogException(ex1);
                return null;
            }
        }
        /// <summary>
        /// Removes a filter created by CreatePropertyFilter. Any exception is logged and swallowed,
        /// so the caller gets no signal whether the filter was actually destroyed.
        /// </summary>
        public static void destroyPropertyFilter(VimService _vim_svc, ManagedObjectReference mor)
        {
            try
            {
                _vim_svc.DestroyPropertyFilter(mor);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }
        /// <summary>
        /// Logs out the session that Connect2ESXi opened and records the logout at warning level.
        /// Any exception is swallowed without logging and reported only as false.
        /// </summary>
        public static Boolean Disconnect(VimService _vim_svc, ServiceContent _vim_svc_content)
        {
            try
            {
                _vim_svc.Logout(_vim_svc_content.sessionManager);
                Globals.log.WarnFormat("Host {0}: logout", _vim_svc.Url);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fetches the body at url with a plain WebRequest, reading the response stream in
        /// 1024-byte chunks into a memory buffer until Read returns 0. An empty body gives an empty
        /// array. Any failure is logged and gives null, so callers need to test for null as well as
        /// for length.
        /// </summary>
        public static byte[] downloadData(String url)
        {
            byte[] data = new byte[] { };
            try
            {
                System.Net.WebRequest rq = System.Net.WebRequest.Create(url);
                System.Net.WebResponse wpResp = rq.GetResponse();
                System.IO.Stream s = wpResp.GetResponseStream();

                byte[] buff = new byte[1024];
                int bytesRed = 0;
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                while ((bytesRed = s.Read(buff, 0, buff.Length)) > 0)
                    ms.Write(buff, 0, bytesRed);
                data = ms.ToArray();
                s.Close();
                ms.Close();
                return data;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// Starts the host's enter-maintenance-mode task and returns true as soon as the call is
        /// accepted, not when the host has entered the mode. The task reference the call returns is
        /// dropped, so completion cannot be followed from here. The timeout and evacuation flag are
        /// passed straight through, and the Specified flag decides whether the evacuation value is
        /// sent at all. A null service gives false without any call.
        /// </summary>
        public static Boolean EnterMaintenanceMode(VimService _vim_svc, ManagedObjectReference _HostSystem, int timeout, bool evacuatePoweredOffVms, bool evacuatePoweredOffVmsSpecified)
        {
            try
            {
                if (_vim_svc == null)
                    return false;

                _vim_svc.EnterMaintenanceMode_Task(_HostSystem, timeout, evacuatePoweredOffVms, evacuatePoweredOffVmsSpecified);
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Starts the exit-maintenance-mode task with the given timeout. Like EnterMaintenanceMode,
        /// it reports only that the request was accepted, not that the host has left the mode.
        /// </summary>
        public static Boolean ExitMaintenanceMode(VimService _vim_svc, ManagedObjectReference _HostSystem, int timeout)
        {
            try
            {
                if (_vim_svc == null)
                    return false;

                _vim_svc.ExitMaintenanceMode_Task(_HostSystem, timeout);
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Returns the name of each ClusterComputeResource under a datacenter. The walk goes from
        /// the datacenter into its hostFolder and then recursively through the child entities of
        /// every folder reached. Setting skip to true keeps the datacenter itself out of the
        /// results. Only objects of type ClusterComputeResource produce rows, so standalone compute
        /// resources are not listed. Exceptions from the call reach the caller.
        /// </summary>
        public static ObjectContent[] getComputeResource(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference dcMoRef)
        {
            // Create Property Spec
            PropertySpec propertySpec = new PropertySpec();
            propertySpec.type = "ClusterComputeResource";
            propertySpec.pathSet = new String[] { "name" };

            // Now create Selection and Traversal Specs
            SelectionSpec selectionSpec = new SelectionSpec();
            // This spec refers to the traversal below by the name folder2childEntity. The
            // traversal lists it in its own selectSet, which is what makes the child-entity walk
            // repeat into nested folders.
            selectionSpec.name = "folder2childEntity";

            TraversalSpec accessable2ResourcePool = new TraversalSpec();
            accessable2ResourcePool.type = "Folder";
            accessable2ResourcePool.path = "childEntity";
            accessable2ResourcePool.name = selectionSpec.name;
            accessable2ResourcePool.selectSet = new SelectionSpec[] { selectionSpec };


            TraversalSpec traversalSpec = new TraversalSpec();
            traversalSpec.type = "Datacenter";
            traversalSpec.path = "hostFolder";
            traversalSpec.selectSet = new SelectionSpec[] { accessable2ResourcePool };

            // Now create Object Spec
            ObjectSpec objectSpec = new ObjectSpec();
            objectSpec.obj = dcMoRef;
            objectSpec.selectSet = new SelectionSpec[] { traversalSpec };
            objectSpec.skip = true;

            // Create PropertyFilterSpec using the PropertySpec and ObjectSpec
            // created above.
            PropertyFilterSpec propertyFilterSpec = new PropertyFilterSpec();
            propertyFilterSpec.propSet = new PropertySpec[] { propertySpec };
            propertyFilterSpec.objectSet = new ObjectSpec[] { objectSpec };

            return _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, new PropertyFilterSpec[] { propertyFilterSpec });
        }
        /// <summary>
        /// Returns the configManager value of the first object in the result that carries that
        /// property, cast to HostConfigManager. The caller must have included configManager in the
        /// path set, or the result is null. If the result holds several hosts, only the first match
        /// is returned. Null input or no match gives null, and a failed cast is logged and also
        /// gives null.
        /// </summary>
        public static HostConfigManager getConfigManager(ObjectContent[] occoll)
        {
            try
            {
                if (occoll != null)
                {
                    foreach (ObjectContent oc in occoll)
                    {
                        for (int i = 0; i < oc.propSet.Length; i++)
                        {
                            if (oc.propSet[i].name == "configManager")
                            {


                                return ((HostConfigManager)oc.propSet[i].val);

                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return null;
            }

        }
        /// <summary>
        /// Finds a datacenter reference by name in the output of getDatacenters by comparing the
        /// first property of each object, the only path requested there, with dcName using exact,
        /// case-sensitive equality. The loop does not stop at a match, so when several datacenters
        /// share a name the last one wins. No match gives null, and objects with no property set
        /// are skipped.
        /// </summary>
        public static ManagedObjectReference getDatacenter(ObjectContent[] ocs, String dcName)
        {
            ManagedObjectReference dcmor = null;
            for (int i = 0; i < ocs.Length; ++i)
            {
                ObjectContent oc = ocs[i];
                DynamicProperty[] propertySet = oc.propSet;
                if (propertySet != null)
                {
                    DynamicProperty info = propertySet[0];
                    if (info.val.ToString().Equals(dcName))
                    {
                        dcmor = oc.obj;
                    }
                }
            }
            return dcmor;
        }
        /// <summary>
        /// Lists every Datacenter reachable from the root folder, with its name, by walking
        /// Folder.childEntity recursively; getDatacenter then searches this output. Setting skip to
        /// true keeps the root folder out of the results. The walk follows only folder children and
        /// does not enter a datacenter's host or VM folders.
        /// </summary>
        public static ObjectContent[] getDatacenters(VimService _vim_svc, ServiceContent _vim_svc_content)
        {
            // Create Property Spec
            PropertySpec propertySpec = new PropertySpec();
            propertySpec.type = "Datacenter";
            propertySpec.pathSet = new String[] { "name" };

            // Now create Selection and Traversal Specs
            SelectionSpec selectionSpec = new SelectionSpec();
            selectionSpec.name = "folder2childEntity";

            TraversalSpec accessable2ResourcePool = new TraversalSpec();
            accessable2ResourcePool.type = "Folder";
            accessable2ResourcePool.path = "childEntity";
            accessable2ResourcePool.name = selectionSpec.name;
            accessable2ResourcePool.selectSet = new SelectionSpec[] { selectionSpec };

            // Now create Object Spec
            ObjectSpec objectSpec = new ObjectSpec();
            objectSpec.obj = _vim_svc_content.rootFolder;
            objectSpec.selectSet = new SelectionSpec[] { accessable2ResourcePool };
            objectSpec.skip = true;

            // Create PropertyFilterSpec using the PropertySpec and ObjectSpec
            // created above.
            PropertyFilterSpec propertyFilterSpec = new PropertyFilterSpec();
            propertyFilterSpec.propSet = new PropertySpec[] { propertySpec };
            propertyFilterSpec.objectSet = new ObjectSpec[] { objectSpec };

            return _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, new PropertyFilterSpec[] { propertyFilterSpec });
        }
        /// <summary>
        /// Helper method to retrieve a particular managed entity object property
        /// </summary>
        public static object GetDynamicProperty(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference mor, String propertyName)
        {
            // Passing null as the collector makes GetObjectProperties fall back to the service
            // content's property collector. Only the first object and its first property are read,
            // which suffices because exactly one path is requested. A null result or a null
            // property set gives null.
            ObjectContent[] ocs = GetObjectProperties(_vim_svc, _vim_svc_content, null, mor, new String[] { propertyName });
            object propertyValue = null;
            if (ocs != null)
            {
                DynamicProperty[] dps = ocs[0].propSet;
                if (dps != null)
                {
                    Object dp = dps[0].val;
                    propertyValue = dp;

                }
            }
            return propertyValue;

        }
        /// <summary>
        /// Reads several named properties of one object in a single round trip and returns the
        /// property set of the first object in the order the collector delivered it. Callers should
        /// therefore find entries by name rather than by position.
        /// </summary>
        public static DynamicProperty[] GetDynamicProperty(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference mor, String[] propertyName)
        {
            ObjectContent[] ocs = GetObjectProperties(_vim_svc, _vim_svc_content, null, mor, propertyName);
            return ocs[0].propSet;

        }
        /// <summary>
        /// Returns the name of every Folder under a datacenter's hostFolder, including the host
        /// folder itself and any folders nested in it. skip is false here, but the datacenter is
        /// not a Folder, so it still has no row in the results.
        /// </summary>
        public static ObjectContent[] getFolder(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference dcMoRef)
        {
            // Create Property Spec
            PropertySpec propertySpec = new PropertySpec();
            propertySpec.type = "Folder";
            propertySpec.pathSet = new String[] { "name" };

            // Now create Selection and Traversal Specs
            SelectionSpec selectionSpec = new SelectionSpec();
            selectionSpec.name = "folder2childEntity";

            TraversalSpec accessable2ResourcePool = new TraversalSpec();
            accessable2ResourcePool.type = "Folder";
            accessable2ResourcePool.path = "childEntity";
            accessable2ResourcePool.name = selectionSpec.name;
            accessable2ResourcePool.selectSet = new SelectionSpec[] { selectionSpec };


            TraversalSpec traversalSpec = new TraversalSpec();
            traversalSpec.type = "Datacenter";
            traversalSpec.path = "hostFolder";
            traversalSpec.selectSet = new SelectionSpec[] { accessable2ResourcePool };

            // Now create Object Spec
            ObjectSpec objectSpec = new ObjectSpec();
            objectSpec.obj = dcMoRef;
            objectSpec.selectSet = new SelectionSpec[] { traversalSpec };
            objectSpec.skip = false;

            // Create PropertyFilterSpec using the PropertySpec and ObjectSpec
            // created above.
            PropertyFilterSpec propertyFilterSpec = new PropertyFilterSpec();
            propertyFilterSpec.propSet = new PropertySpec[] { propertySpec };
            propertyFilterSpec.objectSet = new ObjectSpec[] { objectSpec };

            return _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, new PropertyFilterSpec[] { propertyFilterSpec });
        }
        /// <summary>
        /// Same lookup as getConfigManager, but for the runtime property. It returns the first
        /// value found, cast to HostRuntimeInfo, or null when the input is null, nothing matches,
        /// or the cast fails.
        /// </summary>
        public static HostRuntimeInfo getHostRuntimeInfo(ObjectContent[] occoll)
        {
            try
            {
                if (occoll != null)
                {
                    foreach (ObjectContent oc in occoll)
                    {
                        for (int i = 0; i < oc.propSet.Length; i++)
                        {
                            if (oc.propSet[i].name == "runtime")
                            {


                                return ((HostRuntimeInfo)oc.propSet[i].val);

                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return null;
            }


        }
        /// <summary>
        /// Reads the name property of any managed object, using the type stored in the reference
        /// for the property spec so that one method serves hosts, datacenters, folders and other
        /// named entities. If several values come back, each overwrites the previous one and the
        /// last is returned. Null is returned when nothing comes back or when the call throws,
        /// after the exception is logged.
        /// </summary>
        public static String getManagedEntityName(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference mor)
        {
            String fName = null;
            try
            {
                PropertySpec pSpec = new PropertySpec();
                pSpec.all = false;
                pSpec.pathSet = new String[] { "name" };
                pSpec.type = mor.type;

                PropertySpec[] psArr = new PropertySpec[] { pSpec };

                ObjectSpec objSpec = new ObjectSpec();
                objSpec.obj = mor;

                ObjectSpec[] objArr = new ObjectSpec[] { objSpec };

                PropertyFilterSpec pfilter = new PropertyFilterSpec();
                pfilter.propSet = psArr;
                pfilter.objectSet = objArr;

                PropertyFilterSpec[] objFilter = new PropertyFilterSpec[] { pfilter };

                ObjectContent[] objRet = _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, objFilter);
                if (objRet != null)
                    for (int i = 0; i < objRet.Length; i++)
                    {
                        DynamicProperty[] pSetArr = objRet[i].propSet;

                        if (pSetArr != null)
                        {
                            for (int j = 0; j < pSetArr.Length; j++)
                            {
                                fName = ((String)pSetArr[j].val);
                            }
                        }
                    }

                return fName;

            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return fName;


            }

        }
        /// <summary>
        /// Same single-object read as getManagedEntityName, but for any one property path,
        /// returning the raw value without a cast. As there, the last value returned wins, and a
        /// failure is logged and yields whatever had been read before it, normally null.
        /// </summary>
        public static object getManagedEntityObject(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference mor, String property)
        {
            object ofName = null;
            try
            {
                PropertySpec pSpec = new PropertySpec();
                pSpec.all = false;
                pSpec.pathSet = new String[] { property };
                pSpec.type = mor.type;

                PropertySpec[] psArr = new PropertySpec[] { pSpec };

                ObjectSpec objSpec = new ObjectSpec();
                objSpec.obj = mor;

                ObjectSpec[] objArr = new ObjectSpec[] { objSpec };

                PropertyFilterSpec pfilter = new PropertyFilterSpec();
                pfilter.propSet = psArr;
                pfilter.objectSet = objArr;

                PropertyFilterSpec[] objFilter = new PropertyFilterSpec[] { pfilter };

                ObjectContent[] objRet = _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, objFilter);
                if (objRet != null)
                    for (int i = 0; i < objRet.Length; i++)
                    {
                        DynamicProperty[] pSetArr = objRet[i].propSet;

                        if (pSetArr != null)
                        {
                            for (int j = 0; j < pSetArr.Length; j++)
                            {
                                ofName = pSetArr[j].val;
                            }
                        }
                    }

                return ofName;

            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return ofName;


            }

        }
        /// <summary>
        /// Reads the listed properties of every HostSystem reachable from the root folder in one
        /// RetrieveProperties call. getConfigManager, getSummary and getHostRuntimeInfo search this
        /// array, and they find a property only if its path is in pathSet. Null service arguments,
        /// SOAP faults, network errors and any other exception all give null after logging.
        /// </summary>
        public static ObjectContent[] getObjectContents(VimService _vim_svc, ServiceContent _vim_svc_content, String[] pathSet)
        {
            try
            {
                if (_vim_svc == null || _vim_svc_content == null)
                {
                    return null;
                }
                PropertyFilterSpec spec;
                TraversalSpec tSpec1 = new TraversalSpec();
                tSpec1.type = "Datacenter";
                tSpec1.path = "hostFolder";
                tSpec1.selectSet = new SelectionSpec[] { new SelectionSpec() };
                tSpec1.selectSet[0].name = "traverseChild";

                // Next level: ComputeResource => host
                TraversalSpec tSpec2 = new TraversalSpec();
                tSpec2.type = "ComputeResource";
                tSpec2.path = "host";

                // Next level: Folder => childEntity
                TraversalSpec tSpec3 = new TraversalSpec();
                tSpec3.type = "Folder";
                // The walk here matches CreatePropertyFilter's, so a one-off read sees the same
                // hosts that a filter would.
                tSpec3.name = "traverseChild";
                tSpec3.path = "childEntity";
                tSpec3.selectSet = new SelectionSpec[] { new SelectionSpec(), tSpec1, tSpec2 };
                tSpec3.selectSet[0].name = tSpec3.name;

                // Start the object set flow using the traversal spec defined above
                ObjectSpec oSpec = new ObjectSpec();
                oSpec.obj = _vim_svc_content.rootFolder;
                oSpec.selectSet = new SelectionSpec[] { tSpec3 };

                // Properties to retrieve
                PropertySpec pSpec = new PropertySpec();
                pSpec.type = "HostSystem";
                pSpec.all = false;
                pSpec.allSpecified = true;
                pSpec.pathSet = pathSet;

                spec = new PropertyFilterSpec();
                spec.propSet = new PropertySpec[] { pSpec };
                spec.objectSet = new ObjectSpec[] { oSpec };

                PropertyFilterSpec[] pSpecArray = new PropertyFilterSpec[] { spec };
                return _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, pSpecArray);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                Globals.LogException(ex);
                return null;
            }
            catch (System.Net.WebException ex)
            {
                Globals.LogException(ex);
                return null;
            }
            catch (Exception ex1)
            {
                Globals.LogException(ex1);
                return null;
            }
        }
        /// <summary>
        /// Builds a filter for a single object and returns whatever RetrieveProperties gives. A
        /// null or empty property list switches to all properties of the object; otherwise only the
        /// named paths are fetched. A null collector falls back to the service content's property
        /// collector. A null object reference returns null before any call is made.
        /// </summary>
        public static ObjectContent[] GetObjectProperties(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference collector, ManagedObjectReference mobj, String[] properties)
        {
            if (mobj == null)
            {
                return null;
            }
            ManagedObjectReference usecoll = collector;
            if (usecoll == null)
            {
                usecoll = _vim_svc_content.propertyCollector;
            }
            PropertyFilterSpec pspec = new PropertyFilterSpec();
            pspec.propSet = new PropertySpec[] { new PropertySpec() };
            // allSpecified follows all, so when specific paths are given the all flag is left out
            // of the request and pathSet alone decides what comes back.
            pspec.propSet[0].all = (properties == null || properties.Length == 0) ? true : false;
            pspec.propSet[0].allSpecified = pspec.propSet[0].all;
            pspec.propSet[0].type = mobj.type;
            pspec.propSet[0].pathSet = properties;

            pspec.objectSet = new ObjectSpec[] { new ObjectSpec() };
            pspec.objectSet[0].obj = mobj;
            pspec.objectSet[0].skip = false;

            return _vim_svc.RetrieveProperties(usecoll, new PropertyFilterSpec[] { pspec });
        }
        /// <summary>
        /// Asks the ServiceInstance object for its ServiceContent, which holds the session manager,
        /// account manager, property collector and root folder references used by the other
        /// methods. This call works before login. A network failure is logged as an error with the
        /// URL and message. Any other exception goes through Globals.LogException. Both cases give
        /// null.
        /// </summary>
        public static ServiceContent getServiceContent(VimService _vim_svc)
        {

            ManagedObjectReference svcRef = null;

            try
            {
                svcRef = new ManagedObjectReference();
                svcRef.type = "ServiceInstance";
                // The ServiceInstance reference has this fixed type and value on every server,
                // which is why it can be built locally without any lookup.
                svcRef.Value = "ServiceInstance";
                return _vim_svc.RetrieveServiceContent(svcRef);
            }
            catch (System.Net.WebException ex)
            {
                var url = _vim_svc.Url;
                var message = ex.Message;
                // Every status branch only breaks, so all network statuses end in the same error
                // log and null result below.
                switch (ex.Status)
                {
                    case System.Net.WebExceptionStatus.NameResolutionFailure:
                        break;
                    case System.Net.WebExceptionStatus.ConnectFailure:
                        break;
                    case System.Net.WebExceptionStatus.ReceiveFailure:
                        break;
                    case System.Net.WebExceptionStatus.SendFailure:
                        break;
                    case System.Net.WebExceptionStatus.PipelineFailure:
                        break;
                    case System.Net.WebExceptionStatus.RequestCanceled:
                        break;
                    case System.Net.WebExceptionStatus.ProtocolError:
                        break;
                    case System.Net.WebExceptionStatus.ConnectionClosed:
                        break;
                    case System.Net.WebExceptionStatus.TrustFailure:
                        break;
                    case System.Net.WebExceptionStatus.SecureChannelFailure:
                        break;
                    case System.Net.WebExceptionStatus.ServerProtocolViolation:
                        break;
                    case System.Net.WebExceptionStatus.KeepAliveFailure:
                        break;
                    case System.Net.WebExceptionStatus.Pending:
                        break;
                    case System.Net.WebExceptionStatus.Timeout:
                        break;
                    case System.Net.WebExceptionStatus.ProxyNameResolutionFailure:
                        break;
                    case System.Net.WebExceptionStatus.UnknownError:
                        break;
                    case System.Net.WebExceptionStatus.MessageLengthLimitExceeded:
                        break;
                    case System.Net.WebExceptionStatus.CacheEntryNotFound:
                        break;
                    case System.Net.WebExceptionStatus.RequestProhibitedByCachePolicy:
                        break;
                    case System.Net.WebExceptionStatus.RequestProhibitedByProxy:
                        break;
                    default:
                        break;
                }

                Globals.log.ErrorFormat("URI:{0} {1}", url, message);
                return null;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// Returns the host's SSL thumbprint from the summary's config, or an empty string when the
        /// summary is null. If config is missing, the resulting exception is logged and an empty
        /// string is returned as well, so an empty result does not tell the two cases apart.
        /// </summary>
        public static String getsslThumbprints(HostListSummary _Summary)
        {

            try
            {
                if (_Summary == null)
                {
                    return string.Empty;
                }
                return _Summary.config.sslThumbprint;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return string.Empty;
            }

        }
        /// <summary>
        /// Returns the first summary property found in the result as a HostListSummary, or null
        /// when the input is null or holds none. A failed cast is logged and also gives null;
        /// getsslThumbprints accepts that null.
        /// </summary>
        public static HostListSummary getSummary(ObjectContent[] occoll)
        {
            try
            {
                if (occoll != null)
                {
                    foreach (ObjectContent oc in occoll)
                    {
                        for (int i = 0; i < oc.propSet.Length; i++)
                        {
                            switch (oc.propSet[i].name)
                            {
                                case "summary":
                                    return ((HostListSummary)oc.propSet[i].val);


                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return null;
            }


        }
        /// <summary>
        /// Creates the SOAP client for the given endpoint, using the URL string exactly as it was
        /// written in the Uri. A fresh CookieContainer is attached so the session cookie set by
        /// Login is sent back on later calls; without it, no call after Login would belong to the
        /// session. Failures print the stack trace to the console rather than the log and return
        /// null.
        /// </summary>
        public static VimService initVimService(Uri vcConnect)
        {

            VimService vim_svc = new VimService();
            try
            {
                vim_svc.Url = vcConnect.OriginalString;
                vim_svc.CookieContainer = new System.Net.CookieContainer();

                return vim_svc;
            }
            catch (UriFormatException ex)
            {
                System.Console.WriteLine(ex.StackTrace);
            }

            catch (Exception ex1)
            {
                System.Console.WriteLine(ex1.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// Sets the VLAN id of the port group named Management on the standard switch vSwitch0,
        /// using the network system from configManager. Both outcomes are logged with the host part
        /// of the service URL. A failure is logged at info level, followed by the exception, and
        /// returns false.
        /// </summary>
        public static bool setManagementVLAN(VimService _vim_svc, HostConfigManager _ConfigManager, int vlanId)
        {
            try
            {
                if (_vim_svc == null)
                    return false;
                // VLAN 0 means no change is made and the call still reports success. A non-zero id
                // is copied into the Management port group spec and sent as an update.
                if (vlanId != 0)
                {
                    HostPortGroupSpec portGroupSpec = new HostPortGroupSpec();
                    portGroupSpec.vswitchName = "vSwitch0";
                    portGroupSpec.name = "Management";
                    portGroupSpec.vlanId = vlanId;
                    // The port group is addressed by its current name, Management, and the spec
                    // repeats that name and switch so the group keeps them.
                    _vim_svc.UpdatePortGroup(_ConfigManager.networkSystem, "Management", portGroupSpec);
                    Globals.log.InfoFormat("Host:{0} Management VLAN configured",
                        new Uri(_vim_svc.Url).Host);
                }
                else
                {
                    Globals.log.InfoFormat("Host:{0} Management VLAN 0 configuration not needed",
                        new Uri(_vim_svc.Url).Host);
                }
                return true;
            }
            catch (Exception ex)
            {
                Globals.log.InfoFormat("Host:{0} Management VLAN configuration failed",
                       new Uri(_vim_svc.Url).Host);
                Globals.LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Points the host's NTP client at the two servers in ntpConfig, using the date-time system
        /// from configManager. An empty server0 means nothing to configure and still counts as
        /// success. Only the empty string counts as unset, so a null server0 goes on to the update.
        /// server1 is sent as given even when empty, giving a two-entry list in every case.
        /// </summary>
        public static bool setNTP(VimService _vim_svc, HostConfigManager _ConfigManager, pxeHostNtpConfig ntpConfig)
        {
            try
            {
                if (_vim_svc == null)
                    return false;
                if (ntpConfig.server0 == string.Empty)
                {
                    Globals.log.InfoFormat("Host:{0} no NTP settings",
                    new Uri(_vim_svc.Url).Host);
                    return true;
                }
                HostDateTimeConfig dateTimeConfig = new HostDateTimeConfig();
                dateTimeConfig.ntpConfig = new HostNtpConfig();
                dateTimeConfig.ntpConfig.server = new string[] { ntpConfig.server0, ntpConfig.server1 };
                _vim_svc.UpdateDateTimeConfig(_ConfigManager.dateTimeSystem, dateTimeConfig);
                Globals.log.InfoFormat("Host:{0} Time set to : NTP1 {1} NTP2 {2}",
                    new Uri(_vim_svc.Url).Host, ntpConfig.server0, ntpConfig.server1);
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }

        }
        /// <summary>
        /// Gives the vmk0 interface the address and subnet mask from networkConfig when dhcp is
        /// false. When dhcp is true, nothing is sent and the result is still true. No other field
        /// of the NIC spec is filled in. A failure is logged with the host and then the exception,
        /// and returns false.
        /// </summary>
        public static bool setStaticIP(VimService _vim_svc, HostConfigManager _ConfigManager, pxeHostNetworkConfig networkConfig)
        {
            try
            {
                if (_vim_svc == null)
                    return false;
                if (!networkConfig.dhcp)
                {
                    HostVirtualNicSpec IPConfig = new HostVirtualNicSpec();
                    IPConfig.ip = new HostIpConfig();
                    IPConfig.ip.ipAddress = networkConfig.ipAddress;
                    IPConfig.ip.dhcp = networkConfig.dhcp;
                    IPConfig.ip.subnetMask = networkConfig.subnetMask;
                    _vim_svc.UpdateVirtualNic(_ConfigManager.networkSystem, "vmk0", IPConfig);
                    Globals.log.InfoFormat("Host:{0} vmk0 set to static address:{1}/{2}",
                        new Uri(_vim_svc.Url).Host, networkConfig.ipAddress, networkConfig.subnetMask);
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {

                Globals.log.InfoFormat("Host:{0} Failed to set static networkConfig.ipAddress",
                    new Uri(_vim_svc.Url).Host);
                Globals.LogException(ex);

                return false;
            }
        }
        public static bool setSyslogV4(VimService _vim_svc, HostConfigManager _ConfigManager, string _Syslog)
        {
            try
            {
                if (_vim_svc == null)
                    return false;
                // Default port for logHost is 514
                int port = 514;
                string syslogHost = string.Empty;
                // Split always yields at least one element, so hostList[0] exists even for an
                // empty input string, which then takes the empty-entry branch.
                string[] hostList = _Syslog.Split(',');
                //v4ESX can only handle one syslog host URL correctly for udp:// //
                for (int i = 0; i < 1; i++)
                {
                    if (hostList[i].StartsWith("ssl://"))
                    {
                        Globals.log.InfoFormat("Host:{0} Syslog setting cannot be changed to {1} ssl protocol unsupported on ESXi4.x",
                            new Uri(_vim_svc.Url).Host, hostList[i]);
                        return false;
                    }
                    if (hostList[i].StartsWith("udp://"))
                    {
                        syslogHost = hostList[i].Substring(6);
                        int pos = syslogHost.IndexOf(':');
                        if (pos > -1)
                        {
                            port = Convert.ToInt32(syslogHost.Substring(pos + 1));
                            syslogHost = syslogHost.Substring(0, pos);
                        }
                    }
                    else if (hostList[i] != string.Empty)
                    {
                        // An entry with no scheme is copied as it is, colon included, so
                        // loghost:1514 would be sent whole as the host name with port 514.
                        syslogHost = hostList[i];
                    }
                    else
                    {
                        Globals.log.InfoFormat("Host:{0} Syslog setting cannot be changed to {1} unknow URI format",
                            new Uri(_vim_svc.Url).Host, hostList[i]);
                        return false;
                    }
                }//end for loop
                // Both options go in one UpdateOptions call, with the port stored as a boxed int
                // rather than a string.
                OptionValue[] optionValueArray = new OptionValue[2];
                optionValueArray[0] = new OptionValue();
                optionValueArray[0].key = "Syslog.Remote.Hostname";
                optionValueArray[0].value = syslogHost;
                optionValueArray[1] = new OptionValue();
                optionValueArray[1].key = "Syslog.Remote.Port";
                optionValueArray[1].value = (int)port;
                _vim_svc.UpdateOptions(_ConfigManager.advancedOption, optionValueArray);
                Globals.log.InfoFormat("Host:{0} Syslog setting changed to hostName{1} ",
                    new Uri(_vim_svc.Url).Host, syslogHost);
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Sets the single advanced option Syslog.global.logHost to the caller's string unchanged,
        /// so lists, schemes and ports pass through for the host to interpret; setSyslogV4, by
        /// contrast, parses them. A null service returns false. Any failure from the call is logged
        /// and returns false.
        /// </summary>
        public static bool setSyslogV5(VimService _vim_svc, HostConfigManager _ConfigManager, string _Syslog)
        {
            try
            {
                if (_vim_svc == null)
                    return false;
                OptionValue[] optionValueArray = new OptionValue[1];
                optionValueArray[0] = new OptionValue();
                optionValueArray[0].key = "Syslog.global.logHost";
                optionValueArray[0].value = _Syslog;
                _vim_svc.UpdateOptions(_ConfigManager.advancedOption, optionValueArray);
                Globals.log.InfoFormat("Host:{0} Syslog setting changed to {1}",
                    new Uri(_vim_svc.Url).Host, _Syslog);
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Sets the host clock to this machine's current local time, using the date-time system
        /// from configManager, and returns the time that was sent. DateTime.MinValue is the failure
        /// value, both for a null service and for any exception, so a caller tells failure from
        /// success by comparing with it.
        /// </summary>
        public static DateTime setTime(VimService _vim_svc, HostConfigManager _ConfigManager)
        {
            try
            {
                if (_vim_svc == null)
                    return DateTime.MinValue;
                DateTime theDate = DateTime.Now;
                _vim_svc.UpdateDateTime(_ConfigManager.dateTimeSystem, theDate);
                Globals.log.InfoFormat("Host:{0} Time set to {1}",
                    new Uri(_vim_svc.Url).Host, theDate);
                return theDate;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Uploads data to url with an HTTP PUT, using the user name and password from connectSpec
        /// and sending the bytes as application/octet-stream. After writing the body it waits one
        /// second, then reads the response text as ASCII and logs it. True means a response was
        /// received. HTTP error statuses surface from GetResponse as a WebException, which is
        /// logged and gives false, as does any other exception.
        /// </summary>
        public static bool uploadData(String url, pxeHostConnectSpec connectSpec, byte[] data)
        {
            try
            {
                Globals.log.InfoFormat("Url {0} starting Upload ", url);
                string responseId;
                System.Net.WebRequest rqst = System.Net.WebRequest.Create(url);
                System.Net.WebResponse resp = null;
                rqst.Method = "PUT";
                rqst.Credentials = new System.Net.NetworkCredential(connectSpec.userName, connectSpec.password);
                rqst.ContentType = "application/octet-stream";
                rqst.AuthenticationLevel = System.Net.Security.AuthenticationLevel.None;
                // ContentLength has to equal the bytes written below, since the request stream
                // receives the whole array in one Write and is then closed.
                rqst.ContentLength = data.Length;
                System.IO.Stream rqstStream = rqst.GetRequestStream();
                rqstStream.Write(data, 0, data.Length);
                rqstStream.Close();
                System.Threading.Thread.Sleep(1000);
                resp = rqst.GetResponse();

                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream(), System.Text.Encoding.ASCII);
                responseId = sr.ReadToEnd();
                resp.Close();
                sr.Close();
                Globals.log.InfoFormat("Url {0} PUT  Response {1}", url, responseId);
                return true;
            }
            catch (System.Net.WebException ex)
            {
                Globals.LogException(ex);
                return false;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }
    }
}
