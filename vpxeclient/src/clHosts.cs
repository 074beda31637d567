/*
 * Keeps the client's list of ESXHost objects, built from host records fetched from the PXE manager
 * web service, and offers lookup by position, GUID, name or IP address. Adding goes through
 * duplicate checks. The ESXHost overload also registers the host with the service before keeping
 * it locally. Removal deletes the host on the service side, or through its vCenter HostSystem when
 * one is attached and not powered off, then drops the local entry. Every add, load and removal
 * path updates the stateful and stateless counters, which Refresh and load reset to zero.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using vimPXE;
using pxeutil;

namespace vpxeclient
{
    //
    // Collection of all Hosts objects indexed by GUID
    //
    public class clHosts : CollectionBase
    {
        private bool mLoading;
        /// <summary>
        /// Number of hosts whose installationType is stateful. The Add overloads and load raise it,
        /// Remove lowers it, and load and Refresh set it to zero.
        /// </summary>
        private int mStatefulCount;
        private int mStatelessCount;
        private string _ID;

        public clHosts()
        {
            mLoading = false;
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public bool Loading
        {
            get { return mLoading; }
            set { mLoading = value; }
        }

        
        public int StatefulCount
        {
            get { return mStatefulCount; }
        }

        public int StatelessCount
        {
            get { return mStatelessCount; }
        }


        /// <summary>
        /// Any failure, such as an index outside 0..Count-1, is logged. The getter then returns
        /// null and the setter swallows the error, so callers must check for null rather than
        /// catch.
        /// </summary>
        public virtual ESXHost this[int Index]
        {
            get
            {
                try
                {
                    return (ESXHost)List[Index];
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    List[Index] = value;
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                }
            }
        }

        /// <summary>
        /// Resolves the GUID through IndexOf. An unknown GUID gives -1, the list access throws, and
        /// the getter logs it and returns null.
        /// </summary>
        public virtual ESXHost this[Guid lguid]
        {
            get
            {
                try
                {
                    return (ESXHost)List[IndexOf(lguid)];
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    List[IndexOf(lguid)] = value;
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                }
            }
        }

        /// <summary>
        /// Builds an ESXHost from a service record. Returns 0 without adding when the GUID is
        /// already present, -1 on a MAC clash or any exception, and otherwise the new list index.
        /// </summary>
        public virtual int Add(pxeHostFields lWebHosts)
        {
            try
            {
                if(exist(lWebHosts.GUID)) return 0;
                if (checkDuplicateMAC(lWebHosts.MACvmnic0,lWebHosts.MACvmnic1))
                {
                    Globals.log.ErrorFormat("Host {0} MACs {1} {2} already exist", lWebHosts.Hostname, lWebHosts.MACvmnic0,lWebHosts.MACvmnic1);
                    return -1;
                }
                ESXHost newItem = new ESXHost(lWebHosts, true);
                int lIndex = List.Add(newItem);
                if (lIndex != -1)
                {
                    switch (newItem.installationType)
                    {
                        case pxeInstallationType.stateful:
                            mStatefulCount += 1;
                            break;
                        case pxeInstallationType.stateless:
                            mStatelessCount += 1;
                            break;
                        default:
                            break;
                    }
                }
                return lIndex;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return -1;
            }
        }

        /// <summary>
        /// Returns an empty string when the host can be added. Otherwise it returns a message for
        /// the first check that failed, in this order: FQDN already in this list, GUID already
        /// known to the PXE manager, MAC clash.
        /// </summary>
        public string checkForAdd(ESXHost lHost)
        {
            if ((IndexOf(lHost.fullyQualifiedDomainName)!=-1))
            {
                return string.Format("Host FQDN already exist", lHost.fullyQualifiedDomainName);
            }
            if ((Globals.PXEManager.existHost(lHost.GUID)))
            {
                return string.Format("Host {0} GUID {1} already exist", lHost.hostName,lHost.GUID);
            }
            if (checkDuplicateMAC(lHost.MACvmnic0, lHost.MACvmnic1))
            {
                return string.Format("Host {0} MACs {1} {2} already exist", lHost.hostName, lHost.MACvmnic0, lHost.MACvmnic1);
            }
            return string.Empty;
        }

        public virtual int Add(ESXHost lHost)
        {           
            // Nothing is sent to the service when a local or remote duplicate is found.
            string lreturn=checkForAdd(lHost);
            if (lreturn != string.Empty)
            {
                Globals.log.Error(lreturn);
                return -1;
            }
            // waitTask's result must be the boolean true. False, null or any other value counts as
            // failure, and the host is then neither listed nor counted.
            if (true.Equals(formUtility.waitTask(Globals.PXEManager,
                Globals.PXEManager.hostAdd_task(lHost.UpdateToWebService()))))
                {
                    Globals.log.InfoFormat("Host {0}  Guid {1} Added  to repository", lHost.hostName, lHost.GUID.ToString());
                    int lIndex = List.Add(lHost);
                    if (lIndex != -1)
                    {
                        switch (lHost.installationType)
                        {
                            case pxeInstallationType.stateful:
                                mStatefulCount += 1;
                                break;
                            case pxeInstallationType.stateless:
                                mStatelessCount += 1;
                                break;
                            default:
                                break;
                        }
                    }
                    return lIndex;
                }
                Globals.log.ErrorFormat("Host List Add {0}", lHost.hostName);
                return -1;
        }

        /// <summary>
        /// Returns true when any listed host's MACvmnic0 equals either argument. For example, a new
        /// host whose MACvmnic1 matches an existing host's MACvmnic0 is reported as a duplicate.
        /// </summary>
        public bool checkDuplicateMAC(MacAddr mac0,MacAddr mac1)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if ((this[i].MACvmnic0 == mac0) || (this[i].MACvmnic0 == mac1)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Hands the state check to each host in list order.
        /// </summary>
        public void CheckState()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].CheckState();
            }
        }

        /// <summary>
        /// Uses the same linear GUID scan as IndexOf(Guid), reduced to a found or not-found answer.
        /// </summary>
        public bool exist(Guid lguid)
        {
            int lIndex = -1;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].GUID.Equals(lguid))
                {
                    lIndex = i;
                    break;
                }
            }

            if (lIndex == -1) return (false);
            else return true;
        }

        /// <summary>
        /// The hostname match here is exact and case-sensitive, unlike IndexOf(string).
        /// </summary>
        public bool exist(string lhostname)
        {
            int lIndex = -1;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].hostName == lhostname)
                {
                    lIndex = i;
                    break;
                }
            }

            if (lIndex == -1) return (false);
            else return true;
        }

        /// <summary>
        /// Find index by different forms of name
        /// <param name="name">shortname,servername.domain or IP</param>
        /// <returns></returns>
        /// </summary>
        public int IndexOf(string name)
        {
            int lindex = -1;
            for (int i = 0; i < Count; i++)
            {
                if ((string.Compare(this[i].shortName, name, true) == 0)
                    || (string.Compare(this[i].fullyQualifiedDomainName, name, true) == 0)
                    || (this[i].networkConfig.ipAddress.ToString().CompareTo(name) == 0))
                {
                    lindex = i;
                    break;
                }
            }

            return (lindex);
        }

        public int IndexOf(Guid lguid)
        {
            int lIndex = -1;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].GUID.Equals(lguid))
                {
                    lIndex = i;
                    break;
                }
            }
            return (lIndex);
        }

        public bool load()

        {
            try
            {
                Globals.log.InfoFormat("Load Hosts from {0}", Globals.PXEManager.Url);
                // The list is cleared before fetching, so a null reply leaves it empty and the
                // method returns false.
                this.List.Clear();
                pxeHostFields [] lWebHosts = Globals.PXEManager.getHosts();
                if (lWebHosts == null) return false;
                this.load(lWebHosts);
                // links the hosts vCenter knows to their HostSystem
                Globals.vCenter.getHostData();
                return true;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                // Exceptions are logged and then passed on to the caller.
                throw e;
            }
        }

        private void load(pxeHostFields []lHosts)
        {
            // The counters are reset because this overload appends every record without duplicate
            // checks. After load() has cleared the list, the counters therefore match the fetched
            // set.
            this.mStatefulCount = 0;
            this.mStatelessCount = 0;
            foreach (pxeHostFields hostFs in lHosts)
            {
                ESXHost myHost = new ESXHost(hostFs,true);
                int Index = this.List.Add(myHost);
                if (Index != -1)
                {
                    switch (myHost.installationType)
                    {
                        case pxeInstallationType.stateful:
                            this.mStatefulCount += 1;
                            break;
                        case pxeInstallationType.stateless:
                            this.mStatelessCount += 1;
                            break;
                        default:
                            break;
                    }
                }
           
            }
        }


        /// <summary>
        /// Reload one Host object from the web service
        /// </summary>
        public bool loadHost(Guid lguid)
        {
            // Fetches one record and applies it to the matching entry in Globals.Hosts. The result
            // is whatever UpdateEverythingFromWebService reports.
            pxeHostFields hostFs = Globals.PXEManager.getHost(lguid);
            return Globals.Hosts[lguid].UpdateEverythingFromWebService(hostFs);
        }

        public void Refresh()
        {
            try
            {
                // Empties the list and counters and increments Globals.RequestID before asking the
                // service for hosts. This method does not use the return value of getHosts.
                Loading = true;
                Clear();
                mStatefulCount = 0;
                mStatelessCount = 0;
                Globals.RequestID++;
                Globals.PXEManager.getHosts();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// Removes an existing Host
        /// </summary>
        public void Remove(Guid lguid)
        {
            // Index is captured before any removal so the later RemoveAt targets the right slot.
            // An unknown GUID makes this[lguid] null, the property access throws, and the catch
            // turns it into IndexOutOfRangeException.
            int Index = 0;
            try
            {
                Index = this.IndexOf(lguid);
                string lhostname = this[lguid].hostName;
                pxeInstallationType lType = this[lguid].installationType;
                if (Globals.PXEManager.existHost(lguid))
                {
                    // A host attached through Vmomi that is not powered off is destroyed through
                    // its HostSystem, followed by a four-second pause before the local entry is
                    // removed. Otherwise the PXE manager deletes it directly.
                    if ((this[lguid].HostSystem != null) && Settings.GlobalSettings.useVmomi
                        //check powerstate
                        && (this[lguid].HostSystem.GetRuntime().PowerState != Vmomi.HostSystem.PowerState.poweredOff))
                    {
                        this[lguid].HostSystem.Destroy();
                        Thread.Sleep(4000);
                        Globals.log.InfoFormat("Host {0}  Guid {1} removed globally", lhostname, lguid.ToString());
                        this.List.RemoveAt(Index);
                    }
                    else if (Globals.PXEManager.destroyHost(lguid))
                    {
                        Globals.log.InfoFormat("Host {0}  Guid {1} removed globally", lhostname, lguid.ToString());
                        this.List.RemoveAt(Index);
                    }
                    else
                    {
                        Globals.log.ErrorFormat("Host List RemoveAt(index={0})", Index);
                    }
                }
                else
                {
                    // A host unknown to the service only needs its local entry dropped.
                    this.List.RemoveAt(Index);
                    Globals.log.InfoFormat("Host {0}  Guid {1} removed locally", lhostname, lguid.ToString());
                }

                // The type was read before removal because the entry may already be gone at this
                // point.
                switch (lType)
                {
                    case pxeInstallationType.stateful:
                        this.mStatefulCount -= 1;
                        break;
                    case pxeInstallationType.stateless:
                        this.mStatelessCount -= 1;
                        break;
                    default:
                        break;
                }

            }
            catch (Exception e)
            {
                Globals.log.ErrorFormat("Host List RemoveAt (index={0})", Index);
                Globals.LogException(e);
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Removes an existing Host
        /// </summary>
        /// <param name="index">The host index within the collection</param>
        public void RemoveAt(int index)
        {
            try
            {
                // An invalid index makes the indexer return null, so reading GUID throws and comes
                // out as IndexOutOfRangeException. Any failure inside Remove comes out the same
                // way.
                Guid lguid = this[index].GUID;
                Remove(lguid);
            }
            catch (Exception e)
            {
                Globals.log.ErrorFormat("Host List RemoveAt (index={0})", index);
                Globals.LogException(e);
                throw new IndexOutOfRangeException();
            }
        }


        /// <summary>
        /// Calls Update(true) on each host in list order.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Update(true);
            }
        }

    }
}
