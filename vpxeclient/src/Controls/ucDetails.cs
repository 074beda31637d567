/*
 * Shows one host's details in two read-only rich text boxes and a grid of network cards.
 * RefreshPanel always stores the host in mHost, and only when ForcedRefresh is true does it build
 * two RTF documents, hardware facts into _rtbHardware and configuration into _rtbDesc, then call
 * designGridMAC to refill the grid from the same host. The other members read or reset mHost:
 * getHost returns it, resetPanel nulls it, and the refresh picture's click handler checks it for
 * null before asking the host to update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using vimPXE;
using vpxeclient.Controls.GridView;
using VirtualInfrastructure;
using vpxeclient.Properties;

namespace vpxeclient.Controls {
   public partial class ucDetails : UserControl {

      /// <summary>
      /// Host last passed to RefreshPanel; null before the first call and after resetPanel.
      /// </summary>
      private ESXHost mHost;

      public ucDetails() {
         InitializeComponent();
      }


      /// <summary>
      /// Empties only the grid; unlike resetPanel, mHost and both text boxes keep their content.
      /// </summary>
      public void Clear() {
         _gridMAC.Rows.Clear();
      }

      public ESXHost getHost() {
         return mHost;
      }

      /// <summary>
      /// With ForcedRefresh false only mHost is replaced and nothing is redrawn. With it true,
      /// lHost is dereferenced at once, so a null host throws NullReferenceException.
      /// </summary>
      public void RefreshPanel(ESXHost lHost, bool ForcedRefresh) {
         mHost = lHost;

         if (ForcedRefresh) {
            // The refresh icon is shown only when the host has a HostSystem.
            _pictRefresh.Visible = mHost.HostSystem != null;

            System.Text.StringBuilder rec = new System.Text.StringBuilder();
            // RTF header: Tahoma as font f0 and a colour table; \fs17 counts half-points, so text
            // is 8.5 pt, and \sl480\slmult1 gives double line spacing.
            rec.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fnil\fcharset0 Tahoma;}}\viewkind4\uc1\pard\lang1033\f0\fs17");
            rec.Append(@"{\colortbl ;\red255\green0\blue0;\red75\green172\blue198;}");
            rec.Append(@"\viewkind4\uc1\pard\sl480\slmult1\f0\fs17");
            if (mHost.HardwareInfo != null) {
               // Each field is written as a label, the value in bold (\b ... \b0) and \par to end
               // the line.
               rec.AppendFormat("Manufacturer:  \\b {0}\\b0 \\par ", mHost.HardwareInfo.SystemInfo.Vendor);
               rec.AppendFormat("Model:  \\b {0}\\b0 \\par ", mHost.HardwareInfo.SystemInfo.Model);
               // The UUID line is written only when BIOS info is also present.
               if (mHost.HardwareInfo.BiosInfo != null) {
                  rec.AppendFormat("Bios Version:  \\b {0}\\b0  \\tab Release:  \\b {1}\\b0 \\par ", mHost.HardwareInfo.BiosInfo.BiosVersion, mHost.HardwareInfo.BiosInfo.ReleaseDate);
                  rec.AppendFormat("UUID:  \\b {0}\\b0 \\par ", mHost.HardwareInfo.SystemInfo.Uuid);
               }
            }

            // Blade details appear only for a host with a non-empty blade GUID; manufacturer and
            // UUID come from the blade instead when HardwareInfo is missing.
            if (mHost.blade.GUID != Guid.Empty) {
               rec.AppendFormat("System Name:  \\b {0}\\b0 \\par ", mHost.getBlade().name);
               if (mHost.HardwareInfo == null) {
                  rec.AppendFormat("Manufacturer:  \\b {0}\\b0 \\par ", mHost.blade.vendor);
                  rec.AppendFormat("UUID:  \\b {0}\\b0 \\par ", mHost.blade.UUID);
               }
               rec.AppendFormat("Service Profile:  \\b {0}\\b0 \\par ", mHost.blade.serviceProfileDn);
               // The DN is split on '/', and items 1 and 2 are printed, so it needs at least two
               // slashes; for "a/b/c" the line shows b and c, while fewer slashes throw
               // IndexOutOfRangeException.
               string[] enclosure = mHost.blade.DN.Split('/');
               rec.AppendFormat("Enclosure Model:  \\b {0}\\b0 \\tab Name  \\b {1} \\tab {2} \\tab {3} \\b0\\par ",
                  Globals.Blades[mHost.blade.GUID].product.ToString(),
                  Globals.Blades[mHost.blade.GUID].connectSpec.hostName, enclosure[1], enclosure[2]);
            }
            // Closes the \rtf1 group opened in the header; setting Rtf parses the whole string at
            // once.
            rec.Append(@"}");
            _rtbHardware.Rtf = rec.ToString();

            System.Text.StringBuilder rtf = new System.Text.StringBuilder();

            rtf.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fnil\fcharset0 Tahoma;}}\viewkind4\uc1\pard\lang1033\f0\fs17");
            rtf.Append(@"{\colortbl ;\red255\green0\blue0;\red75\green172\blue198;}");
            rtf.Append(@"\viewkind4\uc1\pard\sl480\slmult1\f0\fs17");

            rtf.AppendFormat(@"HostName:  \b {0}\b0 \par Status:  \b {1}\b0 \tab  Ping:  \b {2}\b0 \tab  Boot Mode:  \b {3}\b0\par ", mHost.fullyQualifiedDomainName, mHost.HostStatus2String(), mHost.hostStatus.networkState.ToString(), mHost.bootMode);

            // Three cases: an empty build GUID prints Undefined, a GUID unknown to Globals.Build
            // falls back to getBuild().ToString(), and a known one prints version, build number
            // and name.
            if (mHost.buildGUID != Guid.Empty) {
               if (Globals.Build.Exist(mHost.buildGUID)) {
                  rtf.AppendFormat(@"Build  Version:  \b {0}.{1}\b0 \tab Build:  \b {2}\b0 \tab Name: \b {3}\b0\par ",
                     mHost.getBuild().MajorVersion, mHost.getBuild().MinorVersion, mHost.getBuild().build, mHost.getBuild().name);
               } else {
                  rtf.AppendFormat("Build:  \\b {0}\\b0\\par ", mHost.getBuild().ToString());
               }
            } else {
               rtf.Append(@"Build:  \b Undefined\b0\par ");
            }

            // Printed as the negation of dhcp, so a DHCP host shows False.
            rtf.AppendFormat(@"Static IP:  \b {0}\b0 \par ", !mHost.networkConfig.dhcp);
            rtf.AppendFormat(@"IP Address:  \b {0}\b0   \tab  Mask:  \b {1}\b0 \tab Gateway:  \b {2}\b0\par ", mHost.networkConfig.ipAddress, mHost.networkConfig.subnetMask, mHost.networkConfig.defaultGateway.ToString());

            // DNS lines are written only when server0 is non-empty; a server1 without server0 is
            // not shown.
            if (mHost.networkConfig.server0 != string.Empty) {
               if (mHost.networkConfig.server1 != string.Empty) {
                  rtf.AppendFormat(@"DNS Servers: Primary:  \b {0}\b0 \tab Secondary:  \b {1}\b0\par ", mHost.networkConfig.server0, mHost.networkConfig.server1);
               } else {
                  rtf.AppendFormat(@"DNS Server:  \b {0}\b0\par ", mHost.networkConfig.server0);
               }
            }

            // Stays empty for any agent status not handled by the switch, leaving the State field
            // blank.
            string st = "";
            if (mHost.pxeGUID != Guid.Empty) {
               switch (mHost.getAgent().Status) {
                  case pxeAgentStatus.OnLine:
                     st = "On Line";
                     break;
                  case pxeAgentStatus.OffLine:
                     st = "Off Line";
                     break;
                  case pxeAgentStatus.Changing:
                     st = "Changing State";
                     break;
               }
               rtf.AppendFormat(@"PXE Agent:  \b {0}\b0 \tab State: \b {1}\b0 \tab Enabled: \b {2}\b0\par ", mHost.getAgent().hostname, st, mHost.getAgent().Enabled);
            }

            // Any exception while reading the tools is swallowed, so the rest of the description
            // is still built.
            try {
               if (mHost.installationType == pxeInstallationType.stateless) {
                  if (mHost.getVMTools() != null) {
                     rtf.AppendFormat(@"VMware Tools:  \b {0}\b0\par ", mHost.getVMTools().version);
                  } else {
                     rtf.Append(@"VMware Tools:  \b VMware Tools not assigned\b0\par");
                  }
               }
            } catch { }

            if (mHost.ntpConfig.server0 != string.Empty) {
               if (mHost.ntpConfig.server1 == string.Empty) {
                  rtf.AppendFormat(@"NTP Server:  \b {0}\b0\par ", mHost.ntpConfig.server0);
               } else {
                  rtf.AppendFormat(@"NTP Servers: Primary:  \b {0}\b0 \tab Secondary:  \b {1}\b0\par ", mHost.ntpConfig.server0, mHost.ntpConfig.server1);
               }
            }

            // For stateless hosts the scratch mountpoint is shown as agent IP, colon, export path.
            if (mHost.installationType == pxeInstallationType.stateless) {
               rtf.AppendFormat(@"NFS Scratch mountpoint:  \b  {0}:{1}\b0  \par ", mHost.getAgent().networkConfig.ipAddress, mHost.getAgent().scratchExport);
            }

            if (mHost.syslogConfig != string.Empty) {
               rtf.AppendFormat(@"Syslog Server(s):  \b {0}\b0\par ", mHost.syslogConfig);
            }


            // Only cluster, datacenter and folder types write a vCenter line; the vCenter type and
            // any other value add nothing.
            switch (mHost.vCenterFolder.Type) {
               case pxevCenterFolderType.ClusterComputeResource:
                  rtf.AppendFormat(@"vCenter Instance:  \b {0}\b0 \tab Datacenter:  \b {1}\b0  \tab Cluster:  \b {2}\b0\par ",
                     mHost.getVCenter().InstanceName, mHost.vCenterFolder.datacenterName, mHost.vCenterFolder.Name);
                  break;
               case pxevCenterFolderType.Datacenter:
                  rtf.AppendFormat(@"vCenter Instance:  \b {0}\b0 \tab Datacenter:  \b {1}\b0\par ",
                     mHost.getVCenter().InstanceName, mHost.vCenterFolder.datacenterName);
                  break;
               case pxevCenterFolderType.Folder:
                  rtf.AppendFormat(@"vCenter Instance:  \b {0}\b0 \tab Datacenter:  \b {1}\b0  \tab Folder:  \b {2}\b0\par ",
                     mHost.getVCenter().InstanceName, mHost.vCenterFolder.datacenterName, mHost.vCenterFolder.Name);
                  break;
               case pxevCenterFolderType.vCenter:
                  break;
            }

            // The cloud director line needs both a non-empty pVDC GUID and name.
            if (mHost.pVDC.GUID != Guid.Empty && mHost.pVDC.name != string.Empty) {
               rtf.AppendFormat(@"VMware Cloud Director:  \b {0}\b0 \tab ProviderVDC:  \b {1}\b0  \tab Agent Install:  \b {2}\b0\par ",
                  Globals.VMCloudDirectors[mHost.pVDC.GUID].connectSpec.hostName, mHost.pVDC.name, mHost.pVDC.agentInstall);
            }


            // With a named host profile, a credentials table is written only when authentication
            // is required, with the password always shown as asterisks. \sl276\slmult1 gives 1.15
            // line spacing and \tx1440, \tx2880, \tx4320 set tab stops at 1, 2 and 3 inches (1440
            // twips per inch).
            if (mHost.hostProfile.name != string.Empty && mHost.hostProfile.name != null) {
               if (mHost.hostProfile.authRequired) {
                  rtf.Append(@"\viewkind4\uc1\pard\sl276\slmult1\f0\fs17 Host Profile    \tab User Name \tab Password \par");
                  rtf.AppendFormat(@"\pard\sl276\slmult1\tx1440\tx2880\tx4320\b {0}\b0\tab\b {1} \b0\tab \b {2}\b0 \par\par", mHost.hostProfile.name, mHost.hostProfile.user, "******");
               }

               // The network-settings header is written once, before the first entry, and not at
               // all when the list is empty.
               bool first = true;
               if (mHost.hostProfile != null) {
                  foreach (pxeHostProfileNetworkSettings hpi in mHost.hostProfile.hostProfileNetworkSettings) {
                     if (first) {
                        rtf.Append(@"\viewkind4\uc1\pard\sl276\slmult1\f0\fs17 Host Profile    \tab Interface  \tab IP Address \tab  Mask   \par");
                        first = false;
                     }
                     rtf.AppendFormat(@"\pard\sl276\slmult1\tx1440\tx2880\tx4320\b {0}\b0\tab\b {1} \b0\tab \b {2}\b0  \tab\b {3}\b0\par", mHost.hostProfile.name, hpi.name, hpi.ipAddress, hpi.netMask);
                  }
               }
            }

            rtf.Append(@"}");

            _rtbDesc.Rtf = rtf.ToString();

            // Called after both texts so the grid reflects the same host.
            designGridMAC();
         }
      }

      /// <summary>
      /// Drops the host and the grid rows but leaves both text boxes showing the previous host.
      /// </summary>
      public void resetPanel() {
         mHost = null;

         _gridMAC.Rows.Clear();
      }

      /// <summary>
      /// Rebuilds the grid: one row per physical NIC when NetworkInfo is available, otherwise a
      /// vmnic0 row from the stored MAC plus a vmnic1 row only when that MAC is valid. Any
      /// exception is logged, and rows added before it stay in the grid.
      /// </summary>
      private void designGridMAC() {
         try {
            _gridMAC.Rows.Clear();
            if (mHost.NetworkInfo != null) {
               foreach (Vmomi.Host.PhysicalNic mac in mHost.NetworkInfo.Pnic) {
                  int row = _gridMAC.Rows.Add();
                  _gridMAC.Rows[row].Cells["MACCol"].Value = mac.Mac;
                  _gridMAC.Rows[row].Cells["NICCol"].Value = mac.Device;
                  string sp = string.Empty;
                  GridViewExImageCell cell;
                  cell = (GridViewExImageCell)_gridMAC.Rows[row].Cells["StatusCol"];
                  // A null LinkSpeed means the link is down: red status and "down". Otherwise,
                  // e.g. 1000 with Duplex true gives "1Gb Full Duplex"; a speed outside the four
                  // cases, such as 25000, leaves sp empty and shows only "Full Duplex".
                  if (mac.LinkSpeed != null) {
                     switch (mac.LinkSpeed.SpeedMb) {
                        case 10:
                           sp = "10Mb ";
                           break;
                        case 100:
                           sp = "100Mb ";
                           break;
                        case 1000:
                           sp = "1Gb ";
                           break;
                        case 10000:
                           sp = "10Gb ";
                           break;
                     }
                     _gridMAC.Rows[row].Cells["SpeedCol"].Value = sp + ((mac.LinkSpeed.Duplex) ? "Full Duplex" : "Half Duplex");
                     cell.Image = Resources.statusGreen;
                  } else {
                     cell.Image = Resources.statusRed;
                     _gridMAC.Rows[row].Cells["SpeedCol"].Value = "down";
                  }

                  GridViewExImageCell cellWOL;
                  cellWOL = (GridViewExImageCell)_gridMAC.Rows[row].Cells["WOLCol"];
                  // Only supported Wake-on-LAN gets a green image; otherwise the cell keeps no
                  // image.
                  if (mac.WakeOnLanSupported) {
                     cellWOL.Image = Resources.statusGreen;
                  }
                  _gridMAC.Rows[row].Cells["DriverCol"].Value = mac.Driver;
               }
            } else {
               int row = _gridMAC.Rows.Add();
               _gridMAC.Rows[row].Cells["MACCol"].Value = mHost.MACvmnic0;
               _gridMAC.Rows[row].Cells["NICCol"].Value = "vmnic0";
               if (mHost.MACvmnic1.IsValid()) {
                  row = _gridMAC.Rows.Add();
                  _gridMAC.Rows[row].Cells["MACCol"].Value = mHost.MACvmnic1;
                  _gridMAC.Rows[row].Cells["NICCol"].Value = "vmnic1";
               }
            }
         } catch (Exception ex) {
            Globals.LogException(ex);
         }
      }

      /// <summary>
      /// Having a handler at all stops the DataGridView from showing its default error dialog; data
      /// errors are silently ignored.
      /// </summary>
      private void _gridMAC_DataError(object sender, DataGridViewDataErrorEventArgs e) {

      }

      /// <summary>
      /// Only asks the host to update; the panel text is not rebuilt here.
      /// </summary>
      private void _pictRefresh_Click(object sender, EventArgs e) {
         if (mHost != null) {
            mHost.updateFromVMOMI();
         }
      }
   }
}
