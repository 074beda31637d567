/*
 * Per-host state with its defaults and text helpers. The constructor gives every sub-object a
 * fresh instance and puts the EmptyIP placeholder in the address fields, so code can read them
 * without null checks. Each load method replaces one sub-object from XML text, and its save method
 * produces that text, forming matched pairs for storage. The name properties split hostName at its
 * first dot.
 */
using System;
using pxeutil;

namespace ralroto.Hosts
{
    public class HostFields
    {
        public pxeBlade blade;

        public pxevCenterFolder vCenterFolder;

        /// <summary>
        /// Placeholder written into every address field of a new host, so an unset address differs
        /// from an empty string.
        /// </summary>
        public const string EmptyIP = "...";
        public pxeHostSystemStatus hostStatus;
        
        /// <summary>
        /// Protected, so outside code reaches the credentials only through PasswordIsClean among
        /// the members shown.
        /// </summary>
        protected pxeHostConnectSpec connectSpec;

        public pxeInstalledUpdates installedUpdates;

        public pxeHostNetworkConfig networkConfig;

        public pxeHostNtpConfig ntpConfig;

        public pxePVDC pVDC;

        public pxeHostScratchConfig scratchConfig;

        public string syslogConfig;

        public HostFields(Guid g)
        {
            GUID = g;
            connectSpec = new pxeHostConnectSpec();
            networkConfig = new pxeHostNetworkConfig();
            ntpConfig = new pxeHostNtpConfig();
            networkConfig = new pxeHostNetworkConfig();
            scratchConfig = new pxeHostScratchConfig();
            blade = new pxeBlade();
            vCenterFolder = new pxevCenterFolder();

            hostStatus = new pxeHostSystemStatus();
            // Every host built by this constructor starts with newOne set in its status.
            hostStatus.newOne = true;

            pVDC = new pxePVDC();

            connectSpec.password = String.Empty;
            // Defaults are a fixed user name and an empty password, which PasswordIsClean reports
            // as clean.
            connectSpec.userName = "root";

            networkConfig.ipAddress = EmptyIP;
            networkConfig.defaultGateway = EmptyIP;
            networkConfig.subnetMask = EmptyIP;
            networkConfig.server0 = EmptyIP;
            networkConfig.server1 = EmptyIP;

            // hostName must not be null, because baseName, domainName and shortName call IndexOf
            // on it.
            hostName = String.Empty;
            MACvmnic0 = new MacAddr();
            MACvmnic1 = new MacAddr();
            installationType = pxeInstallationType.stateless;
            bootMode = pxeBootMode.Normal;
            Anaconda = new pxeAnaconda();
            Lockdown = false;
            hostProfile = new pxeHostProfile();
            installedUpdates = new pxeInstalledUpdates();
        }

        public pxeAnaconda Anaconda { get; set; }

        public virtual Guid BackupGUID { get; set; }

        /// <summary>
        /// Returns the text before the first dot: "esx01.lab.local" gives "esx01", and a name with
        /// no dot comes back whole. shortName returns the same value.
        /// </summary>
        public string baseName
        {
            get
            {
                int index = hostName.IndexOf('.');

                if (index != -1)
                {
                    return hostName.Substring(0, index);
                }

                return hostName;
            }
        }

        public pxeBootMode bootMode { get; set; }

        public Guid buildGUID { get; set; }

        /// <summary>
        /// Returns the text after the first dot, so "esx01.lab.local" gives "lab.local". A name
        /// with no dot gives String.Empty, and so does "esx01." because the substring starts at its
        /// end.
        /// </summary>
        public string domainName
        {
            get
            {
                int index = hostName.IndexOf('.');

                if (index != -1)
                {
                    return hostName.Substring(index + 1);
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Returns hostName unchanged; nothing checks that it holds a domain part.
        /// </summary>
        public string fullyQualifiedDomainName
        {
            get
            {
                return hostName;
            }
        }

        public Guid GUID { get; set; }

        public string hostName { get; set; }

        public pxeHostProfile hostProfile { get; set; }

        public pxeInstallationType installationType { get; set; }

        public bool Lockdown { get; set; }

        public virtual MacAddr MACvmnic0 { get; set; }

        public virtual MacAddr MACvmnic1 { get; set; }

        public string Note { get; set; }

        public Guid pxeGUID { get; set; }

        public string shortName
        {
            get
            {
                int index = hostName.IndexOf('.');

                if (index != -1)
                {
                    return hostName.Substring(0, index);
                }

                return hostName;
            }
        }

        public string sslThumbprints { get; set; }

        public Guid vmToolGuid { get; set; }

        /// <summary>
        /// Empty text keeps the current object. If deserialization throws, the exception is only
        /// logged and the assignment never runs, so the old value stays. The other load methods
        /// below follow the same rule.
        /// </summary>
        public void loadAnaconda(string st)
        {
            try
            {
                // A null string does not equal String.Empty, so it goes on to the deserializer.
                if (st == String.Empty)
                    return;

                Anaconda = pxeAnaconda.DeserializeObject(st);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public void loadBlade(string st)
        {
            try
            {
                if (st == String.Empty)
                    return;
                blade = pxeBlade.DeserializeObject(st);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public void loadInstalledUpdates(string st)
        {
            try
            {
                if (st == String.Empty)
                    return;
                installedUpdates = pxeInstalledUpdates.DeserializeObject(st);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public void loadProfile(string st)
        {
            try
            {
                if (st == String.Empty)
                    return;
                hostProfile = pxeHostProfile.DeserializeObject(st);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public void loadPVCD(string st)
        {
            try
            {
                if (st == String.Empty)
                    return;
                pVDC = pxePVDC.DeserializeObject(st);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public void loadVCenterFolder(string st)
        {
            try
            {
                if (st == String.Empty)
                    return;
                vCenterFolder = pxevCenterFolder.DeserializeObject(st);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public bool PasswordIsClean()
        {
            // True only when the password is exactly String.Empty; a null password gives false.
            return connectSpec.password == String.Empty;
        }

        public string saveAnaconda()
        {
            // Each save method's output is the input its matching load method expects.
            return pxeAnaconda.SerializeObject(Anaconda);
        }

        public string saveBlade()
        {
            return pxeBlade.SerializeObject(blade);
        }

        public string saveInstalledUpdates()
        {
            return pxeInstalledUpdates.SerializeObject(installedUpdates);
        }

        public string saveProfile()
        {

            return pxeHostProfile.SerializeObject(hostProfile);
        }

        public string savePVCD()
        {

            return pxePVDC.SerializeObject(pVDC);
        }

        public string saveVCenterFolder()
        {
            return pxevCenterFolder.SerializeObject(vCenterFolder);
        }
        
        /// <summary>
        /// Rimuove gli spazi ad una stringa
        /// </summary>
        /// <param name="s">Stringa</param>
        /// <returns>Stringa senza spazi</returns>
        protected string removeSpace(string s)
        {
            // Builds the result by appending every non-whitespace character, so "a b c" becomes
            // "abc", with tabs and line breaks removed too. A null argument throws on s.Length.
            string ns=string.Empty;
                            
            for (int i = 0; i < s.Length; i++)
            {
                if (char.IsWhiteSpace(s[i]) == false)
                    ns = ns + s[i];
            }

            return ns;
        }
    }
}
