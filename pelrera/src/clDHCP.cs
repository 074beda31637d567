/*
 * Runs a DHCP responder for PXE-booting hosts and decides which known host each client belongs to.
 * Setting Enabled to true creates a clsDHCP bound to the agent's own address, hooks its Announced
 * and Request events and starts it; setting it to false disposes that server. Each event handler
 * walks Globals.Hosts and asks every host whether it owns the client's MAC. For the first managed
 * owner, it fills the reply with that host's network settings plus the agent's address as server
 * and TFTP source. Announced replies with DHCPOFFER and Request with DHCPACK; when no host claims
 * the MAC, nothing is sent.
 */
using System;
using log4net;
using log4net.Config;
using pxeutil;
using csHttp;
using Nini.Config;
using vimPXE;

namespace pelrera
{
    class clDHCP
    {
        /// <summary>
        /// Set when the server is enabled and cleared when it is disabled; both event handlers send
        /// their replies through it.
        /// </summary>
        clsDHCP cDhcp;
        /// <summary>
        /// Becomes true only after StartDHCPServer returns. A failed start therefore leaves it
        /// false, and a later set to true tries again.
        /// </summary>
        bool _Enabled;
        public clDHCP()
        {

        }

        public bool Enabled { get { return _Enabled; } 
        
            set {
                if (value)
                {

                        // Setting true while already enabled is ignored, so a second server is not
                        // created for the same address.
                        if (!_Enabled)
                        {
                            try
                            {
                                Globals.log.Info("DHCP Starting");
                                cDhcp = new clsDHCP(Settings.Agent.networkConfig.ipAddress );
                                Globals.log.InfoFormat("DHCP Bind to {0} address",Settings.Agent.networkConfig.ipAddress );
                                // The handlers are attached before StartDHCPServer, so they are in
                                // place from the moment the server starts.
                                cDhcp.Announced += new clsDHCP.AnnouncedEventHandler(cDhcp_Announced);
                                cDhcp.Request += new clsDHCP.RequestEventHandler(cDhcp_Request);
                                cDhcp.StartDHCPServer();
                                Globals.log.Info("DHCP Start");
                                 _Enabled = true;
                            }
                            catch (Exception ex)
                            {
                                // A failure while creating or starting the server is only logged.
                                // Enabled stays false, and the exception does not reach the
                                // caller.
                                Globals.LogException(ex);
                            }
                        }
                }
                 else
                {
                    // Disabling when not enabled does nothing, which also avoids calling Dispose
                    // on a null server.
                    if (_Enabled )
                    {
                        Globals.log.Info("DHCP Stopping");
                        cDhcp.Dispose();
                        cDhcp = null;
                        Globals.log.Info("DHCP Stopped");
                        _Enabled = false;
                    }
                }
            }
        
        
        }
        
        /// <summary>
        /// Answers a client's discovery with an offer. The loop stops at the first host that
        /// answers Managed or noBuild, while noManaged and Suspended fall through to the next host.
        /// For example, with hosts A (noManaged) and B (Managed), A is skipped and B's settings are
        /// offered.
        /// </summary>
        public void cDhcp_Announced(cDHCPStruct d_DHCP, string MacId)
        {
            foreach (DHCP_ESXHost h in Globals.Hosts)
            {
                // Null entries in Globals.Hosts are skipped.
                if (h != null)
                {
                    HostManagingResponse hr = h.CheckMAC(MacId); 
                        switch (hr)
                    
                        {
                            case HostManagingResponse.Managed :
                                // When PXEDisabledOnBootNoneHost is set, a managed host whose
                                // bootMode is None gets no offer. The return below still ends the
                                // search, so no later host is tried.
                                if (Settings.PXEDisabledOnBootNoneHost && h.bootMode == pxeBootMode.None)
                                {
                                        Globals.log.DebugFormat("Mac:{0} is not authorized to release an IP PXEEnableOnBootNoneHost enabled", MacId);
                                }
                                else
                                {
                                    // The client's address comes from the matching host's
                                    // configuration. MyIP and TFTPServerName both carry the
                                    // agent's own address, so the client fetches BootFileName from
                                    // this agent.
                                    d_DHCP.dData.IPAddr = h.networkConfig.ipAddress.ToString();
                                    d_DHCP.dData.SubMask = h.networkConfig.subnetMask;
                                    d_DHCP.dData.RouterIP = h.networkConfig.defaultGateway;
                                    d_DHCP.dData.DomainNameServerIP = h.networkConfig.server0;
                                    d_DHCP.dData.LeaseTime = Settings.LeaseTime;
                                    d_DHCP.dData.HostName = h.shortName;
                                    d_DHCP.dData.DomainName = h.domainName;
                                    d_DHCP.dData.MyIP = Settings.Agent.networkConfig.ipAddress;
                                    d_DHCP.dData.LogServerIP = Settings.logServer;
                                    d_DHCP.dData.BootFileName = h.bootFileName;
                                    d_DHCP.dData.TFTPServerName = Settings.Agent.networkConfig.ipAddress;
                                    cDhcp.SendDHCPMessage(DHCPMsgType.DHCPOFFER, d_DHCP);
                                    // The six values in the array fill placeholders {0} to {5} in
                                    // order.
                                    Globals.log.InfoFormat("DHCPOFFER to Host:{0} Mac:{1} IP:{2} Mask:{3} GW:{4}  BootFile:{5}",
                                                                                        new object[]{h.fullyQualifiedDomainName ,
                                                                                        MacId , 
                                                                                        h.networkConfig.ipAddress,
                                                                                        h.networkConfig.subnetMask ,
                                                                                        h.networkConfig.defaultGateway , 
                                                                                        h.bootFileName});
                                }
                                return;
                            case HostManagingResponse.noBuild:
                                // A host that owns the MAC but has no build ends the search
                                // without a reply, leaving the client to retry.
                                Globals.log.WarnFormat("Mac:{0} has no build at moment please retry !!", MacId);
                                return;
                            case HostManagingResponse.noManaged:
                                Globals.log.DebugFormat("Mac:{0} is not managed from this agent!", MacId);
                                break;
                            case HostManagingResponse.Suspended:
                                   Globals.log.DebugFormat("Mac:{0} is not authorized to release an IP!", MacId);
                                break;
                        
                        }



                }

        }

     }

       /// <summary>
       /// Answers a client's request with an acknowledgement, using the same host search as
       /// cDhcp_Announced. It has no bootMode check, so a Managed host is always acknowledged.
       /// </summary>
       public void cDhcp_Request(cDHCPStruct d_DHCP, string MacId)
        {
            foreach (DHCP_ESXHost h in Globals.Hosts)
            {
                if (h != null)
                {
                    HostManagingResponse hr = h.CheckMAC(MacId); 
                        switch (hr)
                    
                        {
                            case HostManagingResponse.Managed :

                                    d_DHCP.dData.IPAddr = h.networkConfig.ipAddress.ToString();
                                    d_DHCP.dData.SubMask = h.networkConfig.subnetMask;
                                    d_DHCP.dData.RouterIP = h.networkConfig.defaultGateway ;
                                    d_DHCP.dData.DomainNameServerIP = h.networkConfig.server0 ;
                                    d_DHCP.dData.LeaseTime = Settings.LeaseTime;
                                    d_DHCP.dData.HostName = h.shortName; ;
                                    d_DHCP.dData.DomainName = h.domainName;
                                    d_DHCP.dData.MyIP = Settings.Agent.networkConfig.ipAddress;
                                    d_DHCP.dData.LogServerIP = Settings.logServer;
                                    d_DHCP.dData.BootFileName = h.bootFileName;                                    
                                // Marks the host as pxeIPAssigned for this request. This happens
                                // before SendDHCPMessage, so the status is already set even if
                                // sending throws.
                                h.Status = pxeHostStatus.pxeIPAssigned;
                                d_DHCP.dData.TFTPServerName = Settings.Agent.networkConfig.ipAddress; 
                                cDhcp.SendDHCPMessage(DHCPMsgType.DHCPACK, d_DHCP);
                                Globals.log.InfoFormat("DHCPACK to Host:{0} Mac:{1} IP:{2} Mask:{3}  GW:{4}  BootFile:{5}",
                                                                                        new object[]{h.fullyQualifiedDomainName ,
                                                                                        MacId , 
                                                                                        h.networkConfig.ipAddress,
                                                                                        h.networkConfig.subnetMask ,
                                                                                        h.networkConfig.defaultGateway , 
                                                                                        h.bootFileName});

                                return;
                            case HostManagingResponse.noBuild:
                                Globals.log.WarnFormat("Mac: {0} has no build at moment please retry !!", MacId);
                                return;
                            // noManaged and Suspended only log, and the loop continues with the
                            // next host in Globals.Hosts.
                            case HostManagingResponse.noManaged:
                                Globals.log.DebugFormat("Mac:  {0} is not managed from this agent!", MacId);
                                break;
                            case HostManagingResponse.Suspended:
                                   Globals.log.DebugFormat("Mac:{0} is not authorized to release an IP!", MacId);
                                break;
                         }

                }

            }
    }
    

}
}
