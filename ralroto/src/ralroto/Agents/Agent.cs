/*
 * Server-side agent built on pxeAgent, adding settings, a queue of pending updates and a dirty
 * flag for its status. The Status setter sets that flag on every real change, and getAgentStatus
 * clears it. Settings, host template and downloader schedule round-trip as XML strings through
 * matching Load and save methods. Constructors fill in defaults: the GUID constructor sets ports
 * 8732, 3333 and 3334, and the pxeAgent constructor copies the transmitted fields. topxeAgent
 * builds a plain pxeAgent again from the current state.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using log4net;

namespace ralroto.Agents
{
    public class Agent:pxeAgent
    {
        /// <summary>
        /// Starts false in every constructor, becomes true only when the Status setter sees a
        /// different value, and is cleared by getAgentStatus or the statusChanged setter.
        /// </summary>
        bool _statusChanged = false;

        public Agent()
        {
            GUID = System.Guid.Empty;
            hostname = String.Empty;
            networkConfig = new pxeHostNetworkConfig();
            // Written to the base field directly, so the Status setter's dirty flag and LastBeat
            // stamp are not triggered.
            base.Status = pxeAgentStatus.OffLine;
            Updates = new clUpdates();
            Enabled = false;
            Settings = new pxeAgentSettings();
            Settings.GPXEvsPXE = false;
            Settings.LeaseTime = 0;
            Settings.Note = "";
            Settings.PXEDisabledOnBootNoneHost = true;

            hostTemplate = new pxeHostTemplate();
            _statusChanged = false;
        }
        /// <summary>
        /// Chains to the GUID constructor first so ports and other defaults are set, then replaces
        /// the network config with a new one carrying only the given IP.
        /// </summary>
        public Agent(System.Guid lGUID,string lHostname,string lIP):this(lGUID)
        {
            
            hostname= lHostname;
            networkConfig = new pxeHostNetworkConfig();
            networkConfig.ipAddress = lIP;
        }
        public Agent(System.Guid lGUID)
        {
            GUID = lGUID;
            // The logon time is the moment this object is built, not a value taken from the
            // caller.
            logonTime = DateTime.Now;
            base.Status = pxeAgentStatus.OffLine;
            DownloaderAgent = false;
            Updates = new clUpdates();
            if (Settings == null) Settings = new pxeAgentSettings();
            Settings.GPXEvsPXE = false;
            Settings.LeaseTime = 0;
            // Default ports; the pxeAgent constructor falls back to the same three values when it
            // finds 0.
            Settings.HTTPPort = 8732;
            Settings.PBHostPort = 3333;
            Settings.DDHostPort = 3334;
            Settings.PXEDisabledOnBootNoneHost = true;
            Settings.Note = "";
            if (hostTemplate == null) hostTemplate = new pxeHostTemplate();
            _statusChanged = false;
            if (networkConfig == null) networkConfig = new pxeHostNetworkConfig();
            DownloaderSettings = new pxeAgentDownloaderSettings();
        }
        
        /// <summary>
        /// Copies the fields a pxeAgent carries but always starts disabled, whatever Enabled the
        /// source had. Status goes to the base field, so the copy does not count as a status
        /// change.
        /// </summary>
        public Agent(pxeAgent iAgent)
        {
            GUID = iAgent.GUID;
            logonTime = DateTime.Now;
            hostname = iAgent.hostname;
            networkConfig = iAgent.networkConfig;
            OS = iAgent.OS;
            DownloaderAgent = iAgent.DownloaderAgent;
            scratchExport = iAgent.scratchExport;
            LastBeat = iAgent.LastBeat;
            Operative = iAgent.Operative;
            build = iAgent.build;
            base.Status = iAgent.Status;
            Enabled = false;
            // Downloader agents keep the incoming schedule and get an empty proxy password. If no
            // schedule came with the source, they get a zeroed one with no vendors selected.
            if (this.DownloaderAgent)
            {
                this.DownloaderSettings = iAgent.DownloaderSettings;
                this.proxyPassword = String.Empty;
                if (this.DownloaderSettings == null)
                {
                    this.DownloaderSettings = new pxeAgentDownloaderSettings();
                    this.DownloaderSettings.hours = 0;
                    this.DownloaderSettings.minutes = 0;
                    this.DownloaderSettings.cisco = false;
                    this.DownloaderSettings.vmware = false;
                    this.DownloaderSettings.emc = false;
                    this.DownloaderSettings.proxy = String.Empty;
                    this.DownloaderSettings.userName = String.Empty;
                }
            }
            else
            {
                if (this.Settings == null) this.Settings = new pxeAgentSettings();
                // Any port still at 0 gets the same default as in the GUID constructor.
                if (this.Settings.HTTPPort == 0) this.Settings.HTTPPort = 8732;
                if (this.Settings.PBHostPort == 0) this.Settings.PBHostPort = 3333;
                if (this.Settings.DDHostPort == 0) this.Settings.DDHostPort = 3334;
                if (Updates == null) Updates = new clUpdates();
                if (hostTemplate == null) hostTemplate = new pxeHostTemplate();
                // Copies the agent's gateway and subnet mask into the host template. This needs
                // both networkConfig objects to be non-null, or the line throws.
                this.hostTemplate.networkConfig.defaultGateway = iAgent.networkConfig.defaultGateway;
                this.hostTemplate.networkConfig.subnetMask = iAgent.networkConfig.subnetMask;
            }
        }
        /// <summary>
        /// Operative Flag, only true while the agent is online
        /// </summary>
        public bool Operative
        {
            // The setter stores the raw flag, so an agent that goes offline and back online
            // reports its earlier Operative value again. Example: set true, then OffLine gives
            // false, then OnLine gives true.
            get { return this.Status == pxeAgentStatus.OnLine && base.Operative; }
            set { base.Operative =value; }
        }

        public string proxyPassword { get; set; }

        public pxeAgentSettings Settings { get; set; }

        /// <summary>
        /// Selectively Get/Set Status for certain agent
        /// </summary>
        public new pxeAgentStatus Status
        {
            get
            {
                // The update queue is recreated lazily when the agent is online, so AddUpdate does
                // not refuse an online agent over a missing queue.
                if (base.Status == pxeAgentStatus.OnLine && this.Updates == null) this.Updates = new clUpdates(); 
                return base.Status;
            }
            set
            {
                // Assigning the current status is a no-op: LastBeat is not refreshed and no change
                // is flagged.
                if (value == base.Status) return;
                if (value == pxeAgentStatus.OnLine)
                {
                    base.Status = value;
                    // Going online stamps LastBeat and makes sure a queue exists for updates.
                    LastBeat = DateTime.Now;
                    if (Updates == null) Updates = new clUpdates();
                }
                else
                {
                    base.Status = value;
                }
                // Example: OffLine to OnLine sets the flag. A second OnLine assignment returns
                // early and leaves it unchanged.
                _statusChanged = true;
            }
        }
        /// <summary>
        /// Lets know if the DB should be updated or not
        /// </summary>
        public bool statusChanged
        {
            get { return _statusChanged; }
            set { _statusChanged = value; }
        }
        /// <summary>
        /// obtain short host name from host name (removes dns info)
        /// </summary>
        public string unqualifiedHostName
        {
            get
            {
                try
                {
                    // "pxe01.lab.local" gives "pxe01", and a name without dots comes back whole. A
                    // null hostname makes Split throw, and the catch then returns null.
                    string[] hostparts = hostname.Split(('.'));
                    return hostparts[0];
                }
                catch
                {
                    return hostname;
                }
            }
        }
        
        public clUpdates Updates { get; set; }
        
        public bool AddUpdate(pxeUpdate lupdate)
        {
            // Reading Status can create the queue for an online agent. Updates are therefore
            // refused only when the agent is offline or has no queue.
            if (this.Status == pxeAgentStatus.OffLine) return false;
            if (Updates == null) return false;
            return Updates.Add(lupdate);
        }

        /// <summary>
        /// Heartbeat stores the Last time it was seen and marks Agent as Online
        /// </summary>
        public void Beat()
        {
            // Also needed for an agent already online: the Status setter then returns early and
            // does not touch LastBeat.
            this.LastBeat = DateTime.Now;
            this.Status = pxeAgentStatus.OnLine;
        }

        public void clearUpdates()
        {
            if (Updates != null) Updates.Clear();
        }

        /// <summary>
        /// Release all resources
        /// </summary>
        public void Dispose()
        {
            Globals.log.Info("Dispose Agent "+this.hostname);
        }

        /// <summary>
        /// return string with color
        /// </summary>
        /// <returns></returns>
        public string getAgentStatus()
        {
            // Reading the colour clears the dirty flag as a side effect. Calling this before
            // persisting hides the change from statusChanged readers. OffLine maps to red, OnLine
            // and disabled to yellow, OnLine and enabled to green, and any other status to red.
            _statusChanged = false;
            switch (this.Status)
            {
                case pxeAgentStatus.OffLine :
                    return "red";
                case pxeAgentStatus.OnLine:
                    if (this.Enabled == false) return "yellow";
                    return "green";
                default :
                    return "red";
            }
        }

        /// <summary>
        /// Populate from String to HostStateTemplate variable
        /// </summary>
        /// <param name="st"></param>
        public void LoadDefaultHostsSettings(string st)
        {
            try
            {
                // An empty string keeps the current template, while null is passed on to
                // DeserializeObject. On any exception the error is logged and the old template
                // stays, because the assignment never runs.
                if (st == string.Empty) return;
                this.hostTemplate = pxeHostTemplate.DeserializeObject(st);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        public void LoadDownloaderSchedule(string st)
        {
            try
            {
                // Same rules as LoadDefaultHostsSettings: empty input or a failed parse leaves the
                // current schedule.
                if (st == string.Empty) return;
                this.DownloaderSettings = pxeAgentDownloaderSettings.DeserializeObject(st);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }

        }

        /// <summary>
        /// Populate from string to Setting varibale
        /// </summary>
        /// <param name="st"></param>
        public void LoadSettings(string st)
        {
            try
            {
                // Same rules again: the settings are replaced only when deserialization succeeds.
                if (st == string.Empty) return;
                this.Settings = pxeAgentSettings.DeserializeObject(st);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        public string saveDefaultHostsSettings()
        {
            // Produces the string that LoadDefaultHostsSettings reads back; the two save methods
            // below pair with their Load methods the same way.
            return pxeHostTemplate.SerializeObject(this.hostTemplate);           
        }
        public string saveDownloaderSchedule()
        {
            return pxeAgentDownloaderSettings.SerializeObject(this.DownloaderSettings);
        }
        public string saveSettings()
        {
            return pxeAgentSettings.SerializeObject(this.Settings);
        }

        /// <summary>
        /// Convert this Agent to pxeAgent
        /// </summary>
        /// <returns>pxeAgent type</returns>
        public pxeAgent topxeAgent()
        {
            pxeAgent lpxeagent = new pxeAgent();
            lpxeagent.GUID = this.GUID;
            lpxeagent.logonTime = this.logonTime;
            lpxeagent.hostname = this.hostname;
            lpxeagent.networkConfig = this.networkConfig;
            lpxeagent.OS = this.OS;
            lpxeagent.scratchExport = this.scratchExport;
            lpxeagent.LastBeat = this.LastBeat;
            // Read through this class's getter, so an offline agent is sent as not operative.
            // Settings, Updates and proxyPassword are not part of the copy.
            lpxeagent.Operative = this.Operative;
            lpxeagent.Status = this.Status;
            lpxeagent.Enabled = this.Enabled;
            lpxeagent.hostTemplate = this.hostTemplate;
            lpxeagent.DownloaderAgent = this.DownloaderAgent;
            lpxeagent.DownloaderSettings = this.DownloaderSettings;
            lpxeagent.build = this.build;
            return lpxeagent;
        }


    }
}
