/*
 * Holds one vCenter connection's VMOMI objects and reads its host inventory. Both host queries
 * need the connection state to be connected and ServiceInstanceContent to be set. They collect the
 * HostSystem objects under the root folder into list_of_hosts, then sort them by each host's
 * ProductLineId. getLegacyESXHost builds new ESXHost objects for "esx" hosts. getHostsData instead
 * updates matching entries in the shared Globals.Hosts collection. clearVMOMIData drops the
 * connection objects and detaches HostSystem only from hosts that belong to this vCenter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VMware.VIClient.Plugins2;

using SchemaVim = Vmomi;
using SchemaHost = Vmomi.Host;
using VpxClientCommon.Util;
using log4net;
using System.Net;
using System.Xml.XPath;
using pxeutil;
using VmomiSupport;
namespace vpxeclient
{
    public class VCenter : vimPXE.pxevCenter
    {

        public Service Service;
        public ManagedObjectReference ServiceInstance;
        public SchemaVim.ServiceInstanceContent ServiceInstanceContent;
        public bool vmomiPresent = false;
        private string hostName;
        /// <summary>
        /// Rebuilt from scratch by each host query, so it only reflects the most recent walk of the
        /// root folder.
        /// </summary>
        private List<SchemaVim.HostSystem> list_of_hosts;
        private string _ID;
        
        
        public VCenter()
        {
        }
        public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }
        public string ID
        {
            get { return _ID; }
            // Setting the ID also writes it into the shared Globals.Hosts collection, so the two
            // always hold the same ID after a set.
            set
            {
                _ID = value;
                Globals.Hosts.ID = value;
            }
        }

        public vimPXE.HostSystemConnectionState realConnectionState { get; set; }

        # region "VMOMI Methods"

        public void clearVMOMIData()
        {
            ServiceInstance = null;
            Service = null;
            ServiceInstanceContent = null;
            // Hosts are matched by their folder's vCenterGuid against this object's GUID. Hosts of
            // other vCenters keep their HostSystem.
            foreach (ESXHost esx in Globals.Hosts)
            {
                if (esx.vCenterFolder.vCenterGuid == GUID)
                {
                    esx.HostSystem = null;
                }

            }
        }
        public void Dispose()
        {
            // Only the cached host list is released; Service, ServiceInstance and
            // ServiceInstanceContent stay set.
            list_of_hosts = null;
        }

     
        public string DownloadFirmware(SchemaHost.ConfigManager ConfManager)
        {
            SchemaHost.FirmwareSystem firm = ConfManager.FirmwareSystem;
            // Returns the backup text from BackupConfiguration, or an empty string when the host
            // has no firmware system.
            if (firm != null)
            {
                string retVal = ConfManager.FirmwareSystem.BackupConfiguration();
                return retVal;
            }
            return string.Empty;
        }
        public bool GetFolder()
        {
            bool queyOK = false;
            try
            {
                queyOK = true;
            }
            catch (WebException wex)
            {
                Dialogs.ShowException(wex, "Error");
                Globals.LogException(wex);
                queyOK = false;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Dialogs.ShowException(ex, "Error");
                queyOK = false;
            }
            return queyOK;
        }
        public List<ESXHost> getLegacyESXHost()
        {
            List<ESXHost> ret = new List<ESXHost>();
            try
            {
                // If the connection is not ready, no query runs and an empty list comes back.
                if ((this.ConnectionState == vimPXE.HostSystemConnectionState.connected) && ((this.ServiceInstanceContent != null)))
                {
                    list_of_hosts = new List<SchemaVim.HostSystem>();
                    SchemaVim.ManagedEntity entity;
                    entity = ServiceInstanceContent.RootFolder;
                    // Hosts are gathered only when the root entity is a Folder; AddChildHosts
                    // copies its direct children without descending further.
                    if (entity is Vmomi.Folder)
                        AddChildHosts(list_of_hosts, ((entity as SchemaVim.Folder)).GetChildEntity());
                    if (list_of_hosts.Count == 0) return ret;
                    this.list_of_hosts.ForEach(delegate(SchemaVim.HostSystem hs)
                    {
                        // Each host has its own try block, so one host that throws is logged and
                        // skipped while the rest are still checked.
                        try
                        {
                            if (hs.GetConfig() == null) { Globals.log.ErrorFormat("Problem on GetConfig function on Host {0}", hs.GetName()); }
                            else
                            {
                                // Only the "esx" product line is taken here. Each match gets a
                                // fresh Guid, a stateful installation type and its live
                                // HostSystem.
                                if (hs.GetConfig().Product.ProductLineId == "esx")
                                {
                                    string prod = hs.GetConfig().Product.ProductLineId;
                                    ESXHost newhost = new ESXHost(Guid.NewGuid());
                                    newhost.hostName = hs.GetName();
                                    newhost.installationType = vimPXE.pxeInstallationType.stateful;
                                    newhost.HostSystem = hs;
                                    ret.Add(newhost);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Globals.LogException(ex);
                        }
                    });
                 
                }
            }
            catch (WebException wex)
            {
                Dialogs.ShowException(wex, "Error");
                Globals.LogException(wex);
                // Returns the list as it stood when the exception was thrown, after showing and
                // logging the error.
                return ret;
            }
            catch (Exception ex)
            {
                Dialogs.ShowException(ex, "Error");
                Globals.LogException(ex);
            }
            return ret;
        }
        /// <summary>
        /// Returns true when the host list is empty or at least one "embeddedEsx" host was seen. It
        /// returns false when the connection is not ready, on an outer exception, or when every
        /// host has another product line. Example: hosts A ("esx") and B ("embeddedEsx") give true;
        /// A alone gives false.
        /// </summary>
        public bool getHostsData()
        {

            bool queyOK = false;
            try
            {
                if ((this.ConnectionState == vimPXE.HostSystemConnectionState.connected) && ((this.ServiceInstanceContent != null)))
                {
                    list_of_hosts = new List<SchemaVim.HostSystem>();
                    SchemaVim.ManagedEntity entity;
                    entity = ServiceInstanceContent.RootFolder;
                    if (entity is Vmomi.Folder)
                        AddChildHosts(list_of_hosts, ((entity as SchemaVim.Folder)).GetChildEntity());

                    if (list_of_hosts.Count == 0) return true;
                    this.list_of_hosts.ForEach(delegate(SchemaVim.HostSystem hs)
                    {
                        try
                        {
                            if (hs.GetConfig() == null) { Globals.log.ErrorFormat("Problem on GetConfig function on Host {0}", hs.GetName()); }
                            else
                            {
                                if (hs.GetConfig().Product.ProductLineId == "embeddedEsx")
                                {
                                    int index = -1;
                                    String name = hs.GetName();
                                    // Matching is by host name, and IndexOf gives -1 for names not
                                    // in Globals.Hosts; such hosts change nothing.
                                    index = Globals.Hosts.IndexOf(name);

                                    try
                                    {
                                        if (index != -1)
                                        {
                                            // An embedded host is marked as not needing conversion
                                            // and gets its live HostSystem attached.
                                            Globals.Hosts[index].toConvert2ESXi = false;
                                            Globals.Hosts[index].HostSystem = hs;
                                        }
                                    }
                                    catch
                                    {
                                        // If attaching fails, the entry's HostSystem is cleared so
                                        // it does not keep a stale object.
                                        if (index != -1)
                                            Globals.Hosts[index].HostSystem = null;
                                    }
                                    // Set even when the name had no match in Globals.Hosts, so the
                                    // result reports that such a host exists, not that one was
                                    // updated.
                                    queyOK = true;
                                }
                                else
                                {
                                    int index = -1;
                                    string name = hs.GetName();
                                    index = Globals.Hosts.IndexOf(name);
                                    if (index != -1)
                                        Globals.Hosts[index].toConvert2ESXi = true;
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            Globals.LogException(ex);
                        }
                    });

                }
            }
            catch (WebException wex)
            {
                Dialogs.ShowException(wex, "Error");
                Globals.LogException(wex);
                queyOK = false;
            }
            catch (Exception ex)
            {
                Dialogs.ShowException(ex, "Error");
                Globals.LogException(ex);
                queyOK = false;
            }
            return queyOK;
        }
        private void AddChildHosts(List<SchemaVim.HostSystem> list, SchemaVim.HostSystemArray hsArray)
        {
            // Appends the array's elements in order and never clears the target list first.
            for(int i = 0;i< hsArray.Count;i++)
                list.Add(hsArray[i]);

        }

        # endregion
    }
}
