/*
 * Holds the client-side settings of one ESX host for PXE deployment and converts them to and from
 * the web service's pxeHostFields record. A new host comes from the Guid constructor with
 * placeholder addresses and defaults, while a stored host is filled from a pxeHostFields record
 * through UpdateFromWebService. UpdateToWebService builds the outgoing record, and clone reuses it
 * to make a copy with a fresh GUID. Conversion failures are logged through Globals.LogException
 * and reported as false or null instead of being thrown.
 */
using System;
using System.Windows.Forms;
using vimPXE;
using pxeutil;
namespace vpxeclient
{
   public class ESXHostFields
   {
      /// <summary>
      /// Placeholder for an address not yet entered: a dotted quad whose four parts are all blank.
      /// The Guid constructor puts it in all five network address fields.
      /// </summary>
      public const string EmptyIP = "...";
      protected pxeHostSystemStatus _hostStatus;
      /// <summary>
      /// Set only by UpdateFromWebService from the service record. It stays false for a host built
      /// from a Guid, and UpdateToWebService does not send it back.
      /// </summary>
      private bool _PasswordIsClean = false;

      public pxeBlade blade;
      public pxeInstalledUpdates installedUpdates;
      public pxeHostNetworkConfig networkConfig;
      public pxeHostNtpConfig ntpConfig;
      public pxePVDC pVDC;
      public pxeHostScratchConfig scratchConfig;
      public string syslogConfig;
      public pxevCenterFolder vCenterFolder;

      /// <summary>
      /// Builds a host that has not yet been stored, with the given GUID and default settings.
      /// BackupGUID, pxeGUID, buildGUID and vmToolGuid stay Guid.Empty.
      /// </summary>
      public ESXHostFields(Guid g)
      {
         GUID = g;
         networkConfig = new pxeHostNetworkConfig();
         ntpConfig = new pxeHostNtpConfig();
         networkConfig = new pxeHostNetworkConfig();
         scratchConfig = new pxeHostScratchConfig();
         blade = new pxeBlade();
         pVDC = new pxePVDC();
         vCenterFolder = new pxevCenterFolder();

         // A new host starts as powered off, not responding and out of maintenance mode until a
         // service record replaces this status.
         _hostStatus = new pxeHostSystemStatus();
         _hostStatus.connectionState = vimPXE.HostSystemConnectionState.notResponding;
         _hostStatus.powerState = vimPXE.HostSystemPowerState.poweredOff;
         _hostStatus.connectionState = vimPXE.HostSystemConnectionState.notResponding;
         _hostStatus.inMaintenanceMode = false;

         // The IP address, gateway, mask and both server fields all start as EmptyIP rather than
         // null or empty.
         networkConfig.ipAddress = EmptyIP;
         networkConfig.defaultGateway = EmptyIP;
         networkConfig.subnetMask = EmptyIP;
         networkConfig.server0 = EmptyIP;
         networkConfig.server1 = EmptyIP;
         hostName = String.Empty;
         MACvmnic0 = new MacAddr();
         MACvmnic1 = new MacAddr();
         installationType = pxeInstallationType.stateful;
         bootMode = pxeBootMode.Normal;
         scratchConfig.swapEnable = true;
         Lockdown = false;

         // Kickstart settings start disabled, with BootDisk "Default" and empty driver and
         // post-install text.
         Anaconda = new pxeAnaconda();
         Anaconda.enabled = false;
         Anaconda.AddDefaultVMPortGroup = false;
         Anaconda.FirstDiskOverwriteVMFS = false;
         Anaconda.BootDisk = "Default";
         Anaconda.DeviceDrivers = String.Empty;
         Anaconda.post = String.Empty;

         hostProfile = new pxeHostProfile();
         hostProfile.authRequired = false;
         hostProfile.name = String.Empty;
         hostProfile.password = String.Empty;
         hostProfile.user = String.Empty;

         installedUpdates = new pxeInstalledUpdates();
      }

      /// <summary>
      /// hostName and both MAC addresses get defaults first, so they still have values if
      /// UpdateFromWebService logs an exception and returns false partway through. The result of
      /// that call is not checked here.
      /// </summary>
      public ESXHostFields(pxeHostFields lhost)
      {
         GUID = lhost.GUID;
         hostName = String.Empty;
         MACvmnic0 = new MacAddr();
         MACvmnic1 = new MacAddr();
         UpdateFromWebService(lhost);
      }

      /// <summary>
      /// Used for kickstart file
      /// </summary>
      public pxeAnaconda Anaconda { get; set; }

      public pxeBootMode bootMode { get; set; }

      public Guid buildGUID { get; set; }

      /// <summary>
      /// Text after the first dot of hostName, for example "esx01.lab.local" gives "lab.local". A
      /// name without a dot gives an empty string. hostName must not be null.
      /// </summary>
      public string domainName
      {
         get
         {
            int pos = hostName.IndexOf('.');
            if (pos != -1)
            {
               return hostName.Substring(pos + 1);
            }
            else
            {
               return String.Empty;
            }
         }
      }

      /// <summary>
      /// Returns hostName unchanged, so it is only fully qualified when hostName includes a domain.
      /// </summary>
      public string fullyQualifiedDomainName
      {
         get
         {
            return hostName;
         }
      }

      public Guid GUID { get; protected set; }

      public string hostName { get; set; }

      public pxeHostProfile hostProfile { get; set; }

      public pxeInstallationType installationType { get; set; }

      public bool Lockdown { get; set; }

      public virtual MacAddr MACvmnic0 { get; set; }

      public virtual MacAddr MACvmnic1 { get; set; }

      public string Note { get; set; }

      public Guid pxeGUID { get; set; }

      /// <summary>
      /// Text before the first dot, for example "esx01.lab.local" gives "esx01". A name without a
      /// dot is returned whole.
      /// </summary>
      public string shortName
      {
         get
         {
            int pos = hostName.IndexOf('.');
            if (pos != -1)
            {
               return hostName.Substring(0, pos);
            }
            else
            {
               return hostName;
            }
         }
      }

      public string sslThumbprints { get; set; }

      public Guid vmToolGuid { get; set; }

      /// <summary>
      /// Carried through both conversions but not exposed publicly. clone clears it on the copy.
      /// </summary>
      protected Guid BackupGUID { get; set; }

      /// <summary>
      /// Populates the pxehost object with the local fields. 
      /// </summary>
      public pxeHostFields clone()
      {
         try
         {
            pxeHostFields host = new pxeHostFields();
            // If UpdateToWebService returns null, the first assignment to host throws, and clone
            // returns null through the catch.
            host = UpdateToWebService();
            // UpdateToWebService has already copied BackupGUID into host, so the copy's
            // BackupGUID is cleared and this object keeps its own. The copy then gets a
            // new GUID, giving it its own identity.
            host.BackupGUID = Guid.Empty;
            host.GUID = Guid.NewGuid();
            return host;
         }
         catch (Exception e)
         {
            Globals.LogException(e);
            return null;
         }
      }

      public bool PasswordIsClean()
      {
         return _PasswordIsClean;
      }

      /// <summary>
      /// Update the local host object with the data from the webservice.
      /// </summary>
      public bool UpdateFromWebService(pxeHostFields lhost)
      {
         // Members are assigned in place one after another, so an exception partway leaves this
         // object partly updated and the method returns false.
         try
         {
            buildGUID = lhost.buildGUID;
            BackupGUID = lhost.BackupGUID;
            pxeGUID = lhost.pxeGUID;
            pVDC = lhost.pVDC;
            vCenterFolder = lhost.vCenterFolder;
            scratchConfig = lhost.scratchConfig;
            _hostStatus = lhost.hostStatus;
            Lockdown = lhost.Lockdown;
            networkConfig = lhost.networkConfig;
            ntpConfig = lhost.ntpConfig;
            vmToolGuid = lhost.vmToolGuid;
            sslThumbprints = lhost.sslThumbprints;
            GUID = lhost.GUID;
            hostName = lhost.Hostname;
            // MAC values are converted with MacAddr's explicit conversion here, and the reverse
            // direction uses MacAddr.ToString.
            MACvmnic0 = (MacAddr)lhost.MACvmnic0;
            MACvmnic1 = (MacAddr)lhost.MACvmnic1;
            syslogConfig = lhost.syslogConfig;
            installationType = lhost.installationType;
            // This is the only place the flag changes. It reflects the service's view of the
            // password.
            _PasswordIsClean = lhost.PasswordIsClean;
            bootMode = lhost.bootMode;
            Anaconda = lhost.Anaconda;
            hostProfile = lhost.hostProfile;
            blade = lhost.blade;
            Note = lhost.Note;

            // Update the host back to a valid state if we didn't post an image restart.
            if (_hostStatus.Status == pxeHostStatus.JobInProgress)
            {
               // A new host (never booted, or out of vCenter) keeps the NewOne status the service
               // reports. Any other status is kept as the service reported it.
               _hostStatus.Status = pxeHostStatus.Connected;
            }

            // Installed updates are only read from the service. UpdateToWebService does not set
            // them on the outgoing record.
            installedUpdates = lhost.installedUpdates;
            return true;
         }
         catch (Exception e)
         {
            Globals.LogException(e);
            return false;
         }
      }

      /// <summary>
      /// Update the webservice with the local host fields.
      /// </summary>
      public pxeHostFields UpdateToWebService()
      {
         // Builds a new pxeHostFields record from the local members. PasswordIsClean and
         // installedUpdates are not set on it. On failure it logs and returns null, which clone
         // also ends up returning.
         try
         {
            pxeHostFields host = new pxeHostFields();
            host.buildGUID = buildGUID;
            host.hostStatus = _hostStatus;
            host.BackupGUID = BackupGUID;
            host.pxeGUID = pxeGUID;
            host.vCenterFolder = vCenterFolder;
            host.scratchConfig = scratchConfig;
            // networkConfig is rebuilt with only these five address fields. Any other members of
            // the outgoing config keep the defaults of a new pxeHostNetworkConfig.
            host.networkConfig = new pxeHostNetworkConfig();
            host.networkConfig.ipAddress = networkConfig.ipAddress;
            host.networkConfig.defaultGateway = networkConfig.defaultGateway;
            host.networkConfig.server0 = networkConfig.server0;
            host.networkConfig.server1 = networkConfig.server1;
            host.networkConfig.subnetMask = networkConfig.subnetMask;
            host.ntpConfig = ntpConfig;
            host.syslogConfig = syslogConfig;
            host.pVDC = pVDC;
            host.vmToolGuid = vmToolGuid;
            host.Lockdown = Lockdown;
            host.sslThumbprints = sslThumbprints;
            host.GUID = GUID;
            host.Hostname = hostName;
            // Both MAC fields must be non-null here. Otherwise ToString throws, the exception is
            // logged, and the method returns null.
            host.MACvmnic0 = MACvmnic0.ToString();
            host.MACvmnic1 = MACvmnic1.ToString();
            host.installationType = installationType;
            host.bootMode = bootMode;
            host.Anaconda = Anaconda;
            host.hostProfile = hostProfile;
            host.blade = blade;
            host.Note = Note;
            return host;
         }
         catch (Exception e)
         {
            Globals.LogException(e);
            return null;
         }
      }

      protected string removeSpace(string s)
      {
         // Strips every character that Char.IsWhiteSpace accepts, for example "a b\tc" gives
         // "abc". An empty string gives an empty result, and a null string throws.
         string newstring = String.Empty;
         for (int i = 0; i < s.Length; i++)
         {
            if (Char.IsWhiteSpace(s[i]) == false)
            {
               newstring += s[i];
            }
         }
         return newstring;
      }
   }
}
