/*
 * Keeps this agent's in-memory list of managed hosts, built from PXE manager host records and
 * filtered to those whose pxeGUID equals this agent's GUID. Hosts are found by position or by GUID
 * through a linear search. Adding a host prepares its configuration backup file and its PXE MAC
 * file. Bulk methods walk the list to create PXE MAC files or VMware tools links and to start or
 * stop ICMP checks. pbconnect and ddconnect map an incoming IP address to the host configured with
 * it, then bring that host online or suspend its DHCP IP release.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace pelrera
{
    #region Struct

    public struct UdpState
    {
        public IPEndPoint e;
        public UdpClient u;

    }

    /// <summary>
    /// Field names follow the DHCP message layout: the one-byte header fields (op, htype, hlen,
    /// hops) are plain bytes, and the multi-byte and variable-length fields are byte arrays whose
    /// lengths the struct does not enforce.
    /// </summary>
    public struct tcDHCPStruct
    {
        public byte[] D_chaddr, D_ciaddr, D_file, D_flags, D_giaddr;
        public byte D_hlen, D_hops, D_htype, D_op;
        public byte[] D_options;
        public byte[] D_secs;
        public byte[] D_siaddr;
        public byte[] D_sname;
        public byte[] D_xid;
        public byte[] D_yiaddr;


    }

    #endregion
}

#region HostCheck

/// <summary>
/// Values are set explicitly, so code that stores or compares them as integers sees 0 to 3.
/// </summary>
public enum HostManagingResponse
{
    noManaged = 0,
    noBuild = 1,
    Managed = 2,
    Suspended = 3,
}

#endregion

namespace pelrera
{
    /// <summary>
    /// Mantains the list of VMvare ESX to manage
    /// </summary>
    /// 
    public class DHCP_clHosts : CollectionBase
    {
        #region construct
        public DHCP_clHosts()
        {
        }
        #endregion
        #region property
        /// <summary>
        /// The stored object is cast back to DHCP_ESXHost, and an index outside 0..Count-1 throws
        /// from the underlying list.
        /// </summary>
        public virtual DHCP_ESXHost this[int Index]
        {
            get
            {
                return (DHCP_ESXHost)List[Index];
            }
            set
            {
                List[Index] = value;
            }

        }
        /// <summary>
        /// IndexOf gives -1 for an unknown GUID, so the underlying list throws
        /// ArgumentOutOfRangeException on get or set; RemoveHost catches this, while UpdateHost
        /// lets it reach its caller.
        /// </summary>
        public virtual DHCP_ESXHost this[Guid lguid]
        {
            get
            {
                return (DHCP_ESXHost)List[this.IndexOf(lguid)];
            }
            set
            {
                List[this.IndexOf(lguid)] = value;
            }

        }
        #endregion
        #region methods
        /// <summary>
        /// Fetches the record from the PXE manager and hands it to the record overload, which does
        /// the ownership check.
        /// </summary>
        public void AddHost(Guid lguid)
        {
            AddHost(Globals.PXEManager.getHost(lguid));
        }
        public void AddHost(vimPXE.pxeHostFields wHost)
        {
            try
            {
                // A record assigned to another agent is logged and skipped, so only hosts owned by
                // this agent enter the list.
                if (wHost.pxeGUID != Settings.Agent.GUID)
                {
                    Globals.log.InfoFormat("Host:{0} GUID: {1} not owned from this agent: {2}", 
                        wHost.Hostname, wHost.GUID, Settings.Agent.GUID);
                    return;
                }
                DHCP_ESXHost tHost = new DHCP_ESXHost(wHost);
                // Reading and writing buildGUID inside its own try means any exception from that
                // property is logged as a missing build without stopping the add.
                try
                {
                    tHost.buildGUID = tHost.buildGUID;
                }
                catch
                {
                    Globals.log.ErrorFormat("Host {0} Build missing ", tHost.fullyQualifiedDomainName);
                }
                // A non-empty BackupGUID means the host has a configuration backup: a backup file
                // record is created if absent, the config directory is checked, and the file is
                // fetched before the PXE MAC file is written.
                if (tHost.BackupGUID != System.Guid.Empty)
                {
                    if (tHost.ConfigBundleFile == null)
                    {
                        tHost.ConfigBundleFile = new vimPXE.pxeBackupFile();
                        tHost.ConfigBundleFile.GUID = tHost.BackupGUID;
                        tHost.ConfigBundleFile.Hostname = tHost.Hostname;
                    }
                    Settings.CheckDir(tHost.ConfigDir);
                    tHost.GetBackupFile();
                }
                tHost.CreatePXEMACFile();
                // The host is added only after its files are prepared; an exception in any earlier
                // step is logged and the host stays out of the list.
                this.List.Add(tHost);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Returns true at the first host using the build; any exception is logged and rethrown.
        /// </summary>
        public bool BuildInUse(Guid lbuild)
        {
            try
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].buildGUID == lbuild)
                    {
                        Globals.log.DebugFormat("Build GUID:{0} in Use", lbuild);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                throw e;
            }
        }

        /// <summary>
        /// Each host is handled by its build's state. If the build is known and downloaded, the
        /// backup is prepared and the PXE MAC file is created. If it is known but not downloaded,
        /// an error is logged. If it is unknown, an error is logged unless the build GUID is empty,
        /// and in both unknown cases the DHCP IP release is suspended. There is no try, so an
        /// exception from one host stops the loop for the rest.
        /// </summary>
        public void CreatePXEMACFiles()
        {

            for (int i = 0; i < this.Count; i++)
            {
                if (Globals.Build.Exist(this[i].buildGUID))
                {
                    if( Globals.Build[this[i].buildGUID].Downloaded)
		    {
                        if (this[i].BackupGUID != System.Guid.Empty)
                        {
                            if (this[i].ConfigBundleFile == null)
                            {
                                this[i].ConfigBundleFile = new vimPXE.pxeBackupFile();
                                this[i].ConfigBundleFile.GUID = this[i].BackupGUID;
                                this[i].ConfigBundleFile.Hostname = this[i].Hostname;
                            }
                            Settings.CheckDir(this[i].ConfigDir);
                            this[i].GetBackupFile();
                        }
                        this[i].CreatePXEMACFile();
		    }
                    else
                    {
                        Globals.log.ErrorFormat("ESX {0} Guid{1} missing build {2}",
                            this[i].fullyQualifiedDomainName, this[i].GUID.ToString(),this[i].buildGUID);
                    }
                }
                else
                {
                    if (this[i].buildGUID != System.Guid.Empty)
                        Globals.log.ErrorFormat("Build Guid {0} missing ", this[i].buildGUID);
                    this[i].suspendDhcpIPRelease();
                }
            }

        }
        /// <summary>
        /// Links are made only when the VM tools are loaded; one catch wraps the whole loop, so a
        /// failing host leaves the later hosts without a link.
        /// </summary>
        public void CreateVMtoolsLink()
        {
            try
            {
                if (Globals.VMTools.loaded)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        this[i].CreateVMtoolsLink();
                    }
                }
                else
                {
                    Globals.log.Warn("VMTools no present ");
                }
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// Brings online the first host whose configured IP equals the address; Equals compares
        /// address values, so separate IPAddress instances of the same address match. With no
        /// match, only a warning is logged.
        /// </summary>
        public void pbconnect(IPAddress IPAddress)
        {
            int iidx = -1;
            for (int i = 0; i < this.Count; i++)
                if (this[i].networkConfig.ipAddress.Equals(IPAddress))
                {
                    iidx = i;
                    Globals.log.InfoFormat("{0} IP:{1} Go online",
                        this[i].fullyQualifiedDomainName, this[i].networkConfig.ipAddress);
                    this[iidx].goOnline();
                    return;
                }
            Globals.log.WarnFormat("IP:{0} Not managed from this Agent", IPAddress.ToString());
        }
        /// <summary>
        /// Uses the same lookup as pbconnect, but suspends the matched host's DHCP IP release
        /// instead.
        /// </summary>
        public void ddconnect(IPAddress IPAddress)
        {
            int iidx = -1;
            for (int i = 0; i < this.Count; i++)
                if (this[i].networkConfig.ipAddress.Equals(IPAddress))
                {
                    iidx = i;
                    Globals.log.InfoFormat("{0} IP:{1} kickstart started dhcp suspended",
                        this[i].fullyQualifiedDomainName, this[i].networkConfig.ipAddress);
                    this[iidx].suspendDhcpIPRelease();
                    return;
                }
            Globals.log.WarnFormat("IP:{0} Not managed from this Agent", IPAddress.ToString());
        }

        /// <summary>
        /// One catch wraps the whole loop, so an exception from one host leaves the later hosts'
        /// links in place.
        /// </summary>
        public void DeleteVMToolsLink()
        {
            try
            {
                for (int i = 0; i < this.Count; i++)
                {
                    Globals.log.InfoFormat("Remove VMTools Link {0} GUID:{1} ", this[i].fullyQualifiedDomainName, this[i].GUID.ToString());
                    this[i].deleteVMToolsLink();
                }
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Walking from the last index down keeps RemoveAt from shifting hosts not yet visited;
        /// each host is disposed before it leaves the list, which ends empty.
        /// </summary>
        public void Dispose()
        {
            Globals.log.Info("Dispose Hosts ");
            for (int i = this.Count - 1; i >= 0; i--)
            {
                this[i].Dispose();
                this.List.RemoveAt(i);
            }
        }
        public bool Exist(Guid lguid)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid) { return true; }
            }
            return false;
        }
        /// <summary>
        /// Returns the first match or -1, so a duplicate GUID after the first is never found.
        /// </summary>
        public int IndexOf(Guid lguid)
        {
            int iidx = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid)
                {
                    iidx = i;
                    break;
                }
            }
            return iidx;
        }
        /// <summary>
        /// Replaces the list contents and creates no backup or PXE MAC files, unlike AddHost;
        /// CreatePXEMACFiles does that for the loaded list. A null result leaves the list empty.
        /// </summary>
        public void loadHosts()
        {

            this.Clear();

            vimPXE.pxeHostFields[] tHosts = Globals.PXEManager.getHosts();
            if (tHosts != null)
            {
                foreach (vimPXE.pxeHostFields wHost in tHosts)
                {
                    if (wHost.pxeGUID == Settings.Agent.GUID)
                    {
                        DHCP_ESXHost host = new DHCP_ESXHost(wHost);
                        this.List.Add(host);
                    }
                    else
                        Globals.log.ErrorFormat("ESX {0} Guid{1} not managed from this agent",
                            wHost.Hostname, wHost.GUID.ToString());
                }
                // Counts every fetched record, including skipped ones; for example, 5 fetched with
                // 3 owned logs 5 while Count is 3.
                Globals.log.InfoFormat("Loaded {0} hosts", tHosts.Length);
            }
        }
        /// <summary>
        /// Removes the host without disposing it; an unknown GUID is logged, not thrown.
        /// </summary>
        public void Remove(Guid lguid)
        {
            try
            {
                int idx = this.IndexOf(lguid);
                if (idx != -1)
                {
                    List.RemoveAt(idx);
                }
                else
                {
                    Globals.log.ErrorFormat("Host guid {0} error to remove", lguid);
                }
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        public void RemoveAt(int index)
        {
            try
            {
                List.RemoveAt(index);
            }
            catch (Exception e)
            {
                Globals.log.ErrorFormat("Host List RemoveAt(index={0})", index.ToString());
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// If the GUID is absent, the indexer throws already on the log line, so nothing is
        /// disposed or removed and the exception is logged.
        /// </summary>
        public void RemoveHost(Guid lguid)
        {
            try
            {
                Globals.log.InfoFormat("Host:{0} GUID: {1} removed from this agent", this[lguid].fullyQualifiedDomainName, this[lguid].GUID);
                this[lguid].Dispose();
                this.Remove(lguid);

            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// Every host is started; the result is false if any host returns false.
        /// </summary>
        public bool startCheckICMP()
        {
            try
            {
                bool result = true;
                for (int i = 0; i < this.Count; i++)
                {
                    // The host call is the left operand of &&, so it runs for every host even
                    // after a false; for example, true, false, true leaves result false with all
                    // three started.
                    result = this[i].startCheckICMP() && result;
                }
                return result;
            }
            catch (global::System.Exception e)
            {
                Globals.LogException(e);
                throw e;
            }


        }
        /// <summary>
        /// Every host is stopped; the result is false if any host returns false.
        /// </summary>
        public bool stopCheckICMP()
        {
            try
            {
                bool result = true;
                for (int i = 0; i < this.Count; i++)
                {
                    // As in startCheckICMP, the abort call comes first so every host is stopped
                    // regardless of earlier results.
                    result = this[i].abortCheckICMP() && result;
                }
                return result;
            }
            catch (global::System.Exception e)
            {
                Globals.LogException(e);
                throw e;
            }


        }
        /// <summary>
        /// There is no try here, so the indexer's exception for an unknown GUID reaches the caller.
        /// </summary>
        public void UpdateHost(Guid lguid)
        {
            this[lguid].UpdateHost();
        }
        #endregion
    }
}
