/*
 * Wraps an agent record so its per-agent settings can be held alongside it. The constructor copies
 * each field from a plain agent, getAllSettings then fills Settings from the PXE manager using the
 * copied GUID, and topxeAgent copies the same fields back into a fresh plain agent, leaving
 * Settings behind.
 */
using System;
using vimPXE;
namespace vpxeclient.Agents
{
    public class Agent : pxeAgent
    {
        public pxeAgentSettings Settings;

        public Agent(pxeAgent iAgent)
        {
            GUID = iAgent.GUID;
            logonTime = iAgent.logonTime;
            hostname = iAgent.hostname;
            networkConfig = iAgent.networkConfig;
            OS = iAgent.OS;
            scratchExport = iAgent.scratchExport;
            LastBeat = iAgent.LastBeat;
            Operative = iAgent.Operative;
            Status = iAgent.Status;
            Enabled = iAgent.Enabled;
            // Settings starts empty rather than copied from the source agent; call getAllSettings
            // to populate it.
            Settings = new pxeAgentSettings();
            hostTemplate = iAgent.hostTemplate;
            DownloaderAgent = iAgent.DownloaderAgent;
            DownloaderSettings = iAgent.DownloaderSettings;
            build = iAgent.build;
        }

        public bool getAllSettings()
        {
            try
            {
                // Relies on GUID having been copied by the constructor; if the lookup throws,
                // Settings keeps its previous value.
                Settings = Globals.PXEManager.getAgentSettings(GUID);
                return true;
            }
            catch (Exception E)
            {

                // Exceptions are logged and reported as false instead of propagating to the
                // caller.
                Globals.LogException(E);
                return false;
            }
        }

        public pxeAgent topxeAgent()
        {
            var mAgent = new pxeAgent();
            mAgent.Enabled = Enabled;
            mAgent.GUID = GUID;
            mAgent.hostname = hostname;
            mAgent.hostTemplate = hostTemplate;
            mAgent.LastBeat = LastBeat;
            mAgent.logonTime = logonTime;
            mAgent.networkConfig = networkConfig;
            mAgent.OS = OS;
            mAgent.Operative = Operative;
            mAgent.scratchExport = scratchExport;
            mAgent.Status = Status;
            mAgent.DownloaderAgent = DownloaderAgent;
            mAgent.DownloaderSettings = DownloaderSettings;
            mAgent.build = build;
            return mAgent;
        }
    }
}
