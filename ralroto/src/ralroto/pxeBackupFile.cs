/*
 * Describes one backup of a host's configuration, linking the host, agent and build by GUID. Each
 * get method looks its GUID up in the matching Globals collection, logs any failure and throws it
 * again to the caller.
 */
#region

using System;

#endregion

namespace ralroto
{
    public class pxeBackupFile
    {
        public Guid BuildGUID;

        public string BuildVersion;

        public string ConfigDir;

        public string Date;

        public string Description;

        public Guid GUID;
        
        public Guid HostGUID;

    	public string Hostname;

        public bool Manual;

        public string Name;

        public Guid pxeGuid;

        public int Size;

        public pxeBackupFile(string lHostname, Guid lHostGUID, Guid lpxeGuid, Guid lBuildGuid)
        {
            // Every backup made here gets a new random GUID of its own.
            GUID = Guid.NewGuid();
            Hostname = lHostname;
            Description = String.Empty;
            Size = 0;
            ConfigDir = String.Empty;
            HostGUID = lHostGUID;
            pxeGuid = lpxeGuid;
            BuildGUID = lBuildGuid;

            try
            {
                // BuildVersion is filled from the build's ToString only when a build GUID is
                // given. A failed lookup is ignored and leaves BuildVersion null.
                if (lBuildGuid != Guid.Empty)
                {
                    BuildVersion = Globals.Build[lBuildGuid].ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes empty GUIDs, so the build lookup is skipped and BuildVersion stays null.
        /// </summary>
        public pxeBackupFile()
            : this(String.Empty,
                new Guid(), new Guid(), new Guid())
        {
        }

        /// <summary>
        /// Keeps a known backup GUID. The host, agent and build GUIDs stay Guid.Empty, and
        /// BuildVersion stays null.
        /// </summary>
        public pxeBackupFile(Guid lguid, string lHostname)
        {
            GUID = lguid;
            Hostname = lHostname;
            Description = String.Empty;
            Size = 0;
            ConfigDir = String.Empty;
        }

        public void Dispose()
        {
            // Resets identity and text fields to defaults or null. HostGUID, pxeGuid and BuildGUID
            // keep their values.
            GUID = new Guid();
            Hostname = null;
            Description = null;
            Size = 0;
            ConfigDir = null;
        }

        public ralroto.Agents.Agent getAgent()
        {
            try
            {
                return Globals.Agents[pxeGuid];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }

        public ralroto.Builds.clBuild getBuild()
        {
            try
            {
                return Globals.Build[BuildGUID];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }

        public ESXHost getHost()
        {
            try
            {
                return Globals.Hosts[HostGUID];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }
    }
}
