/*
 * Builds a post-install shell script from a host's live configuration and shows it in an editor on
 * a wizard page. createAnaconda reads the host's network and storage settings once, then writes
 * commands that re-create vSwitches, uplinks, portgroup policies, VMkernel NICs, IPv6 settings, FT
 * and vMotion options, and iSCSI targets. It stores the finished script in the editor through the
 * Anaconda property and returns it. Anaconda reads empty while the editor is disabled, and
 * OnActivate re-enables it each time the page is shown. ValidateData always passes, so the page
 * never blocks the wizard.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace vpxeclient.Wizard.ConvertESXWizzard
{
    using VpxClientCommon;
    using VpxClientCommon.WizardFramework;
    using log4net;
    using vpxeclient.Builds;

    public partial class TocAnacondaPage : TocWzPage
    {
        public clBuild Build;

        bool EditEnabled;
        
        /// <summary>
        /// Inside createAnaconda, the parameter of the same name hides this field, so that method
        /// works only on the host it is passed.
        /// </summary>
        ESXHost Host;
        public TocAnacondaPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wizard-facing constructor: fills the header, subtitle and table-of-contents text, and
        /// keeps the owning wizard in mWizard.
        /// </summary>
        public TocAnacondaPage(TocWizard myBoss)
        {
            InitializeComponent();
            mTitle = "Post";           // Appears in the header to the right of the icon
            mSubtitle = "Modify Anaconda script"; // bold text below the page title
            mTocEntry = "Post";         // What appears in the table of contents.
            mWizard = myBoss;           // Keep track of the wizard to get to the data
        }

        /// <summary>
        /// Editor-backed script text; the getter returns string.Empty whenever the editor is
        /// disabled, so callers cannot tell a disabled editor from an empty script.
        /// </summary>
        public string Anaconda
        {
            get
            {
                if (_AnacondaEditor.Enabled)
                {
                    // Editor enabled: the user's current text, edits included, is what callers
                    // receive.
                    return _AnacondaEditor.Text;
                }
                return string.Empty;
            }
            set
            {
                _AnacondaEditor.Text = value;
            }
        }


        /// <summary>
        /// Runs each time the page becomes active, making the editor usable and Anaconda readable
        /// again.
        /// </summary>
        public override void OnActivate()
        {
            _AnacondaEditor.Enabled = true;
            
        }

        /// <summary>
        /// Builds the whole script in one StringBuilder, section by section: IPv6, vSwitches with
        /// their uplinks and policies, portgroups, VMkernel NICs with advanced options, then iSCSI.
        /// On success the editor text is replaced with the result. Any exception that escapes the
        /// inner CDP guard ends the build: it is logged, and the partial text plus the exception
        /// message is returned without being written to the editor.
        /// </summary>
        public string createAnaconda(ESXHost Host)
        {
            StringBuilder result = new StringBuilder();
            bool IPV6Enabled = false;

            try
            {

                IPV6Enabled = false;

                // Puts the host's existing post script into the editor first; a successful run
                // overwrites it at the end, but after a failure it stays there.
                Anaconda = Host.Anaconda.post;


                // One config snapshot is fetched here, and every later section reads from this
                // same object.
                Vmomi.Host.ConfigInfo hostConfigInfo = Host.HostSystem.GetConfig();
                // A host that reports no IPv6 state is treated as having IPv6 disabled.
                IPV6Enabled = hostConfigInfo.Network.IpV6Enabled == true;

                // Maps distributed switch UUID to switch name, so VMkernel NICs on a DVS can be
                // written with --dvs-name. Dictionary.Add throws on a duplicate UUID, and a later
                // lookup of an unknown UUID throws too; either one ends the build in the catch.
                Dictionary<string, string> dvsList = new Dictionary<string, string>();


                if (IPV6Enabled)
                {
                    // AppendLine with a leading \n leaves a blank line before each comment header
                    // in the script.
                    result.AppendLine("\n#Enable IPV6");
                    result.AppendLine("esxcfg-vmknic --enable-ipv6 true");

                    result.AppendLine("\n#Set IPV6 default Gateway");
                    // Unlike the other commands, this one is added without a trailing newline.
                    result.AppendFormat("esxcfg-route -f V6 -a default {0}", hostConfigInfo.Network.IpRouteConfig.IpV6DefaultGateway);
                }

                //Get all DVS name
                if (hostConfigInfo.Network.ProxySwitch != null)
                {
                    // Only filled when the host reports proxy switches; without them the map stays
                    // empty.
                    foreach (Vmomi.Host.HostProxySwitch dvs in hostConfigInfo.Network.ProxySwitch)
                    {
                        dvsList.Add(dvs.DvsUuid, dvs.DvsName);
                    }
                }


                // Each standard vSwitch yields a block of commands; the order inside the block is
                // create, uplinks, MTU, CDP, refresh, port count, teaming, shaping, security, then
                // portgroups.
                foreach (Vmomi.Host.VirtualSwitch vswitch in hostConfigInfo.Network.Vswitch)
                {
                    //vSwitch
                    if (vswitch.Name != "vSwitch0")
                    {
                        // Every vSwitch except the one named vSwitch0 gets a create command;
                        // vSwitch0 still receives its uplinks, policies and portgroups below.
                        result.AppendFormat("\n#Create vSwitch {0}\n", vswitch.Name);
                        result.AppendFormat("vim-cmd hostsvc/net/vswitch_add \"{0}\"\n", vswitch.Name);
                    }

                    //Adding Nic

                    for (int i = 0; i < vswitch.Pnic.Count; i++)
                    {
                        // One --link command per physical NIC, in the order the host lists them.
                        result.AppendFormat("\n#Add NIC {0} to vSwitch {1}\n", vswitch.Pnic[i].Device, vswitch.Name);
                        result.AppendFormat("esxcfg-vswitch --link={0} \"{1}\"\n", vswitch.Pnic[i].Device, vswitch.Name);
                    }

                    //MTU
                    if (vswitch.Mtu != 1500 || vswitch.Mtu == null)
                    {
                        // Written whenever the MTU differs from 1500, including when it is absent,
                        // in which case the value prints as empty.
                        result.AppendFormat("\n#Set MTU to {0}  frames on vSwitch {1}\n", vswitch.Mtu, vswitch.Name);
                        result.AppendFormat("esxcfg-vswitch --mtu {0} \"{1}\"\n", vswitch.Mtu,  vswitch.Name);
                    }
                    

                    //CDP
                    try
                    {
                        // Exact type match, so a subclass of BondBridge is skipped. A null Bridge
                        // or discovery config throws here, and the empty catch below skips CDP for
                        // this switch alone without ending the build.
                        if (vswitch.Spec.Bridge.GetType() == typeof(Vmomi.Host.VirtualSwitch.BondBridge) && ((Vmomi.Host.VirtualSwitch.BondBridge)vswitch.Spec.Bridge).LinkDiscoveryProtocolConfig.Operation != "listen")
                        {
                            result.AppendFormat("\n#Set CDP protocol  to {0}  frames on vSwitch {1}\n", ((Vmomi.Host.VirtualSwitch.BondBridge)vswitch.Spec.Bridge).LinkDiscoveryProtocolConfig.Operation, vswitch.Name);
                            result.AppendFormat("esxcfg-vswitch --set-cdp {0} \"{1}\"\n", ((Vmomi.Host.VirtualSwitch.BondBridge)vswitch.Spec.Bridge).LinkDiscoveryProtocolConfig.Operation, vswitch.Name);
                        }
                    }
                    catch { }


                    //Refresh network
                    result.AppendFormat("\n#Configuration refresh\n");
                    // A refresh is written after each vSwitch's base settings, before its port
                    // count and policies.
                    result.Append("vim-cmd hostsvc/net/refresh\n");


                    //Set numbers of Ports
                    result.AppendFormat("\n#Set number of ports\n");
                    // Uses the port count the host reports for this vSwitch.
                    result.AppendFormat("vim-cmd hostsvc/net/vswitch_setnumports   \"{0}\" {1}\n", vswitch.Name, vswitch.NumPorts);

                    //NIC Teaming policy at vSwitch
                    if (vswitch.Spec.Policy.NicTeaming != null)
                    {
                        // Teaming flags are only added for values the host set, so the line holds
                        // just the reported settings.
                        result.AppendFormat("\n#Set policy for vSwitch {0}\n", vswitch.Name);

                        // The trailing space here plus the leading space on each flag gives a
                        // double space; the shell treats it as one separator.
                        result.Append("vim-cmd hostsvc/net/vswitch_setpolicy ");
                        if (vswitch.Spec.Policy.NicTeaming.NotifySwitches != null)
                        {
                            // Nullable values format through ToString, so a true setting prints as
                            // "True", e.g. --nicteaming-notify-switch=True.
                            result.AppendFormat(" --nicteaming-notify-switch={0}",vswitch.Spec.Policy.NicTeaming.NotifySwitches);
                        }
                        if (vswitch.Spec.Policy.NicTeaming.Policy!= null)
                        {
                            result.AppendFormat(" --nicteaming-policy={0}", vswitch.Spec.Policy.NicTeaming.Policy);
                        }
                        if (vswitch.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon != null)
                        {
                            result.AppendFormat(" --failurecriteria-check-beacon={0}", vswitch.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon);
                        }
                        if (vswitch.Spec.Policy.NicTeaming.RollingOrder != null)
                        {
                            result.AppendFormat(" --nicteaming-rollingorder={0}", vswitch.Spec.Policy.NicTeaming.RollingOrder);
                        }

                        // The nic-order flags are written only when at least one active or standby
                        // NIC is listed; each list is comma-joined, e.g. active vmnic0 and vmnic1
                        // give --nicorderpolicy-active=vmnic0,vmnic1.
                        if (vswitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count>0 ||
                            vswitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count >0)
                        {
                            if (vswitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count>0)
                            {
                                result.AppendFormat(" --nicorderpolicy-active={0}",String.Join(",",(string[])vswitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.ToArray()));
                            }
                            if (vswitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count>0)
                            {
                                result.AppendFormat(" --nicorderpolicy-standby={0}", String.Join(",", (string[])vswitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.ToArray()));
                            }
                        }

                        // The quoted vSwitch name closes the command, e.g. vim-cmd
                        // hostsvc/net/vswitch_setpolicy  --nicteaming-policy=loadbalance_srcid
                        // "vSwitch1".
                        result.AppendFormat(" \"{0}\"\n",vswitch.Name);
                    }

                    //Shaping policy at vSwitch
                    if (vswitch.Spec.Policy.ShapingPolicy.AverageBandwidth != null ||
                        vswitch.Spec.Policy.ShapingPolicy.BurstSize !=null  ||
                        vswitch.Spec.Policy.ShapingPolicy.PeakBandwidth !=null||
                        vswitch.Spec.Policy.ShapingPolicy.Enabled!=null)
                    {
                        // Written when any one of the four shaping values is set; each set value
                        // becomes its own flag on a single setpolicy line.
                        result.AppendFormat("\n#Set shaping setting vSwitch {0}\n", vswitch.Name);

                        result.Append("vim-cmd hostsvc/net/vswitch_setpolicy ");
                        if (vswitch.Spec.Policy.ShapingPolicy.Enabled!=null)
                        {
                            result.AppendFormat(" --shapingpolicy-enabled={0}", vswitch.Spec.Policy.ShapingPolicy.Enabled);
                        }

                        if (vswitch.Spec.Policy.ShapingPolicy.AverageBandwidth!=null)
                        {
                            result.AppendFormat(" --shapingpolicy-average-bandwidth={0}", vswitch.Spec.Policy.ShapingPolicy.AverageBandwidth);
                        }
                        if (vswitch.Spec.Policy.ShapingPolicy.BurstSize!=null)
                        {
                            result.AppendFormat(" --shapingpolicy-burst-size={0}", vswitch.Spec.Policy.ShapingPolicy.BurstSize);
                        }
                        if (vswitch.Spec.Policy.ShapingPolicy.PeakBandwidth != null)
                        {
                            result.AppendFormat(" --shapingpolicy-peak-bandwidth={0}", vswitch.Spec.Policy.ShapingPolicy.PeakBandwidth);
                        }

                        result.AppendFormat(" \"{0}\"\n", vswitch.Name);
                    }

                    //Security Policy at vSwitch
                    if (vswitch.Spec.Policy.Security.AllowPromiscuous != null ||
                        vswitch.Spec.Policy.Security.ForgedTransmits != null ||
                        vswitch.Spec.Policy.Security.MacChanges != null)
                    {
                        // The same pattern for security: one setpolicy line whose flags are only
                        // the non-null promiscuous, forged-transmit and MAC-change settings.
                        result.AppendFormat("\n#Set security setting vSwitch {0}\n", vswitch.Name);

                        result.Append("vim-cmd hostsvc/net/vswitch_setpolicy ");
                        if (vswitch.Spec.Policy.Security.AllowPromiscuous != null)
                        {
                            result.AppendFormat(" --securepolicy-promisc={0}", vswitch.Spec.Policy.Security.AllowPromiscuous);
                        }

                        if (vswitch.Spec.Policy.Security.ForgedTransmits != null)
                        {
                            result.AppendFormat(" --securepolicy-forgedxmit={0}", vswitch.Spec.Policy.Security.ForgedTransmits);
                        }
                        if (vswitch.Spec.Policy.Security.MacChanges != null)
                        {
                            result.AppendFormat(" --securepolicy-macchange={0}", vswitch.Spec.Policy.Security.MacChanges);
                        }

                        result.AppendFormat(" \"{0}\"\n", vswitch.Name);
                    }

                    //Portgroups
                    foreach (Vmomi.Host.PortGroup portgroup in vswitch.Portgroup)
                    {
                        // Every portgroup except "Service Console" is added with its VLAN ID, e.g.
                        // vim-cmd hostsvc/net/portgroup_add "vSwitch1" "VM Network" 0.
                        if (portgroup.Spec.Name != "Service Console")
                        {
                            result.AppendFormat("\n#Add {0} Portgroup to {1}\n", portgroup.Spec.Name, vswitch.Name);
                            result.AppendFormat("vim-cmd hostsvc/net/portgroup_add \"{0}\" \"{1}\" {2} \n", vswitch.Name, portgroup.Spec.Name, portgroup.Spec.VlanId);
                        }
                        else
                        {
                            // No add command for this one; its name is rewritten in the fetched
                            // config object, so the policy commands below address "Management
                            // Network".
                            portgroup.Spec.Name = "Management Network";
                        }

                        //Portgroup Security policy
                        if (portgroup.Spec.Policy.Security != null)
                        {
                            // Portgroup policies follow the vSwitch pattern but name both the
                            // vSwitch and the portgroup at the end, and each policy object is
                            // null-checked before its fields are read.
                            if (portgroup.Spec.Policy.Security.AllowPromiscuous != null ||
                                portgroup.Spec.Policy.Security.ForgedTransmits != null ||
                                portgroup.Spec.Policy.Security.MacChanges != null)
                            {
                                result.AppendFormat("\n#Set security setting portgroup {0}\n", portgroup.Spec.Name);

                                result.Append("vim-cmd hostsvc/net/portgroup_set ");
                                if (portgroup.Spec.Policy.Security.AllowPromiscuous != null)
                                {
                                    result.AppendFormat(" --securepolicy-promisc={0}", portgroup.Spec.Policy.Security.AllowPromiscuous);
                                }

                                if (portgroup.Spec.Policy.Security.ForgedTransmits != null)
                                {
                                    result.AppendFormat(" --securepolicy-forgedxmit={0}", portgroup.Spec.Policy.Security.ForgedTransmits);
                                }
                                if (portgroup.Spec.Policy.Security.MacChanges != null)
                                {
                                    result.AppendFormat(" --securepolicy-macchange={0}", portgroup.Spec.Policy.Security.MacChanges);
                                }

                                result.AppendFormat(" \"{0}\" \"{1}\"\n", vswitch.Name, portgroup.Spec.Name);
                            }
                        }


                        //Portgrup Shaping policy
                        if (portgroup.Spec.Policy.ShapingPolicy != null)
                        {
                            // Shaping line for the portgroup: written only when at least one
                            // shaping value is set.
                            if (portgroup.Spec.Policy.ShapingPolicy.AverageBandwidth != null ||
                                portgroup.Spec.Policy.ShapingPolicy.BurstSize != null ||
                                portgroup.Spec.Policy.ShapingPolicy.PeakBandwidth != null ||
                                portgroup.Spec.Policy.ShapingPolicy.Enabled != null)
                            {
                                result.AppendFormat("\n#Set shaping setting portgroup {0}\n", portgroup.Spec.Name);

                                result.Append("vim-cmd hostsvc/net/portgroup_set ");
                                if (portgroup.Spec.Policy.ShapingPolicy.Enabled != null)
                                {
                                    result.AppendFormat(" --shapingpolicy-enabled={0}", portgroup.Spec.Policy.ShapingPolicy.Enabled);
                                }

                                if (portgroup.Spec.Policy.ShapingPolicy.AverageBandwidth != null)
                                {
                                    result.AppendFormat(" --shapingpolicy-average-bandwidth={0}", portgroup.Spec.Policy.ShapingPolicy.AverageBandwidth);
                                }
                                if (portgroup.Spec.Policy.ShapingPolicy.BurstSize != null)
                                {
                                    result.AppendFormat(" --shapingpolicy-burst-size={0}", portgroup.Spec.Policy.ShapingPolicy.BurstSize);
                                }
                                if (portgroup.Spec.Policy.ShapingPolicy.PeakBandwidth != null)
                                {
                                    result.AppendFormat(" --shapingpolicy-peak-bandwidth={0}", portgroup.Spec.Policy.ShapingPolicy.PeakBandwidth);
                                }

                                result.AppendFormat(" \"{0}\" \"{1}\"\n", vswitch.Name, portgroup.Spec.Name);
                            }
                        }


                        //NIC Teaming policy at portgroup
                        if (portgroup.Spec.Policy.NicTeaming != null)
                        {
                            // A non-null NicOrder alone is enough to write this command, even when
                            // neither of its lists holds a NIC.
                            if (portgroup.Spec.Policy.NicTeaming.NotifySwitches != null ||
                            portgroup.Spec.Policy.NicTeaming.Policy != null ||
                            portgroup.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon != null ||
                            portgroup.Spec.Policy.NicTeaming.RollingOrder != null ||
                            portgroup.Spec.Policy.NicTeaming.NicOrder != null)
                            {
                                result.AppendFormat("\n#Set NIC policy for portgroup {0}\n", portgroup.Spec.Name);

                                result.Append("vim-cmd hostsvc/net/portgroup_set ");
                                if (portgroup.Spec.Policy.NicTeaming.NotifySwitches != null)
                                {
                                    result.AppendFormat(" --nicteaming-notify-switch={0}", portgroup.Spec.Policy.NicTeaming.NotifySwitches);
                                }
                                if (portgroup.Spec.Policy.NicTeaming.Policy != null)
                                {
                                    result.AppendFormat(" --nicteaming-policy={0}", portgroup.Spec.Policy.NicTeaming.Policy);
                                }
                                if (portgroup.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon != null)
                                {
                                    result.AppendFormat(" --failurecriteria-check-beacon={0}", portgroup.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon);
                                }
                                if (portgroup.Spec.Policy.NicTeaming.RollingOrder != null)
                                {
                                    result.AppendFormat(" --nicteaming-rollingorder={0}", portgroup.Spec.Policy.NicTeaming.RollingOrder);
                                }

                                // The flags need NicOrder present and at least one listed NIC;
                                // otherwise the command ends with just the two quoted names.
                                if (portgroup.Spec.Policy.NicTeaming.NicOrder != null &&
                                    (portgroup.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count > 0 ||
                                    portgroup.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count > 0))
                                {
                                    if (portgroup.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count > 0)
                                    {
                                        // As in the vSwitch form, these flags carry a leading
                                        // space.
                                        result.AppendFormat(" --nicorderpolicy-active={0}", String.Join(",", (string[])portgroup.Spec.Policy.NicTeaming.NicOrder.ActiveNic.ToArray()));
                                    }
                                    if (portgroup.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count > 0)
                                    {
                                        result.AppendFormat(" --nicorderpolicy-standby={0}", String.Join(",", (string[])portgroup.Spec.Policy.NicTeaming.NicOrder.StandbyNic.ToArray()));
                                    }
                                }
                                result.AppendFormat(" \"{0}\" \"{1}\"\n", vswitch.Name, portgroup.Spec.Name);
                            }
                        }
                        
                        // A blank line separates each portgroup's block.
                        result.AppendLine();
                    }
                }


                foreach (Vmomi.Host.VirtualNic vnic in hostConfigInfo.Network.Vnic)
                {
                    result.Append("esxcfg-vmknic --add");
                    // A NIC on a distributed port is addressed by DVS name and port key; when its
                    // PortgroupKey is empty, no target flag is written at all.
                    if (vnic.Spec.DistributedVirtualPort != null) //DVS
                    {
                        if (vnic.Spec.DistributedVirtualPort.PortgroupKey != "")
                        {
                            // The switch name comes from the map built above, keyed by the port's
                            // switch UUID.
                            result.AppendFormat(" --dvs-name \"{0}\" --dvport-id {1}", dvsList[vnic.Spec.DistributedVirtualPort.SwitchUuid], vnic.Spec.DistributedVirtualPort.PortKey);
                        }
                        
                    }
                    else // vSwitch
                    {
                        result.AppendFormat(" --portgroup \"{0}\"", vnic.Portgroup);
                    }

                    //Set MTU
                    if (vnic.Spec.Mtu != 1500 || vnic.Spec.Mtu == null)
                    {
                        result.AppendFormat(" --mtu {0}", vnic.Spec.Mtu);
                    }

                    // DHCP wins; otherwise only the address and mask are placed in the flags.
                    if (vnic.Spec.Ip.Dhcp == true)
                    {
                        result.Append(" --ip DHCP");
                    }
                    else
                    {
                        result.AppendFormat(" --ip {1} --netmask {2}", vnic.Portgroup, vnic.Spec.Ip.IpAddress, vnic.Spec.Ip.SubnetMask);
                    }

                    result.AppendLine();

                    //IPV6
                    if (IPV6Enabled && vnic.Spec.Ip.IpV6Config != null)
                    {
                        // Written for DHCPv6, autoconfiguration, or more than one IPv6 address.
                        // With both flags off, Count must be at least 2, so the static loop below
                        // writes at least one address.
                        if ((bool)vnic.Spec.Ip.IpV6Config.AutoConfigurationEnabled ||
                            (bool)vnic.Spec.Ip.IpV6Config.DhcpV6Enabled ||
                            vnic.Spec.Ip.IpV6Config.IpV6Address.Count > 1)
                        {
                            // This second line has no --add, only the NIC's target and its IPv6
                            // mode.
                            result.Append("esxcfg-vmknic ");
                            if (vnic.Spec.DistributedVirtualPort != null) //DVS
                            {
                                if (vnic.Spec.DistributedVirtualPort.PortgroupKey != "")
                                {
                                    result.AppendFormat(" --dvs-name \"{0}\" --dvport-id {1}", dvsList[vnic.Spec.DistributedVirtualPort.SwitchUuid], vnic.Spec.DistributedVirtualPort.PortKey);
                                }

                            }
                            else // vSwitch
                            {
                                result.AppendFormat(" --portgroup \"{0}\"", vnic.Portgroup);
                            }

                            //Set IPV6 DHCP
                            if ((bool)vnic.Spec.Ip.IpV6Config.DhcpV6Enabled)
                            {
                                result.Append(" --ip DHCPV6");
                            }
                            else
                            {
                                //Set IPV6 AUTOCONF
                                if ((bool)vnic.Spec.Ip.IpV6Config.AutoConfigurationEnabled)
                                {
                                    result.Append(" --ip AUTOCONF");
                                }
                                else
                                {
                                    //Set IPV6 static address

                                    for (int i = 1; i < vnic.Spec.Ip.IpV6Config.IpV6Address.Count; i++)
                                    {
                                        // Addresses from index 1 onward are written as
                                        // address/prefix, e.g. --ip fd00::5/64; entry 0 is left
                                        // out.
                                        result.AppendFormat(" --ip {1}/{2}", vnic.Portgroup, vnic.Spec.Ip.IpV6Config.IpV6Address[i].IpAddress, vnic.Spec.Ip.IpV6Config.IpV6Address[i].PrefixLength);
                                    }

                                }
                            }
                            result.AppendLine();
                        }
                    }

                    // Because this loop sits inside the vnic loop, every FT.Vmknic and
                    // Migrate.Vmknic option is written once per VMkernel NIC, matched by substring
                    // on the key.
                    foreach (Vmomi.Option.OptionValue option in hostConfigInfo.Option)
                    {
                        if (option.Key.Contains("FT.Vmknic"))
                        {
                            result.AppendLine("\n#Set FT portgroup");
                            result.AppendFormat("vim-cmd hostsvc/advopt/update FT.Vmknic string {0}\n",option.Value);
                        }
                        if (option.Key.Contains("Migrate.Vmknic"))
                        {
                            result.AppendLine("\n#Set vMotion portgroup");
                            result.AppendFormat("vim-cmd hostsvc/advopt/update Migrate.Vmknic string {0}\n", option.Value);
                        }
                    }

                    // A network refresh closes each VMkernel NIC's block.
                    result.AppendLine("vim-cmd hostsvc/net/refresh\n");
                }



                Vmomi.Host.StorageDeviceInfo storage = hostConfigInfo.StorageDevice;
                // Only HBAs whose exact type is InternetScsiHba produce commands, but every
                // adapter adds a blank line.
                foreach (Vmomi.Host.HostBusAdapter hba in storage.HostBusAdapter)
                {
                    if (hba.GetType() == typeof(Vmomi.Host.InternetScsiHba))
                    {
                        Vmomi.Host.InternetScsiHba iSCSIhba = hba as Vmomi.Host.InternetScsiHba;

                        // The enable command is repeated for each iSCSI HBA found.
                        result.AppendLine("# Enable iSCSI Initiator");
                        result.AppendLine("esxcfg-swiscsi -e");

                        if (iSCSIhba.ConfiguredSendTarget.Count > 0)
                        {
                            result.AppendLine("# Add ISCSI Dynamic Targets");
                            for (int s = 0; s < iSCSIhba.ConfiguredSendTarget.Count; s++)
                            {
                                // Send targets use -D and static targets use -S, each as
                                // address:port; both name adapter vmhba33 as written, not the
                                // HBA's own device name.
                                result.AppendFormat("vmkiscsi-tool -D -a {0}:{1} vmhba33\n", iSCSIhba.ConfiguredSendTarget[s].Address, iSCSIhba.ConfiguredSendTarget[s].Port);
                            }
                        }
                        if (iSCSIhba.ConfiguredStaticTarget.Count > 0)
                        {
                            result.AppendLine("# Add ISCSI Static Targets");
                            for (int s = 0; s < iSCSIhba.ConfiguredStaticTarget.Count; s++)
                            {
                                result.AppendFormat("vmkiscsi-tool -S -a {0}:{1} vmhba33\n", iSCSIhba.ConfiguredStaticTarget[s].Address, iSCSIhba.ConfiguredStaticTarget[s].Port);
                            }
                        }
                    }
                    result.AppendLine();
                }

                // The editor is set before returning, so the returned string and the page text
                // match on success.
                Anaconda = result.ToString();
                return Anaconda;

 
            }
            catch (Exception ecp)
            {
                Globals.LogException(ecp);
                // The message is appended after whatever part of the script was built before the
                // failure.
                result.AppendLine(ecp.Message);
                return result.ToString();
            }
        }

        /// <summary>
        /// Always Valid: the page accepts any script, empty included.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            return PageValidationResult.Valid;
        }

    }

   
}
