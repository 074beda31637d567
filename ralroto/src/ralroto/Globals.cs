/*
 * Process-wide registry: static fields hold one instance of each manager (database, hosts, builds,
 * agents, clients, uploads, tasks and others), exposed through read-only properties. Init must run
 * before any of them is used, since each starts as null. updateAll stamps a change with the next
 * sequence number and hands the same pxeUpdate first to the agents and then to the clients.
 */
using System;
using System.Reflection;
using log4net;

using VimApi;
using ralroto.VCD;


namespace ralroto
{
	static class Globals
	{
		/// <summary>
		/// The logger is named after Globals, found by reflection from the static initializer that
		/// runs this line.
		/// </summary>
		public static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
		public static ralroto.Users.clClients mConnectedUsers = null;
		
		public static bool started = false;
																		
		private static ralroto.Agents.clAgents mAgents = null;
		private static clBlades mBlades = null;
		private static ralroto.Builds.clBuilds mBuild = null;
		private static clHosts mHosts = null;
		private static UploadsFileSplitted mvbuffer = null;
		private static clVCenters mvCenter = null;      

		private static SQLClass mvDBSQL = null;
		private static ralroto.Builds.vmTools mvmTools = null;

		/// <summary>
		/// Counter behind getUpdateID. It starts at 0, so the first ID handed out is 1.
		/// </summary>
		private static ulong ProgressiveUpdateNumber = 0;
		public static TaskManager taskManager;
        public static ralroto.VCD.clVCD VMCloudDirector;
        private static clUpdatesESXi mUpdatesESXi;

        public static ralroto.Agents.clAgents Agents
		{
			get
			{
				return mAgents;
			}
		}
		public static clBlades Blades
        {
            get { return mBlades; }
        }

        public static UploadsFileSplitted buffer
		{
			get
			{
				return mvbuffer;
			}
		}

		public static ralroto.Builds.clBuilds Build
		{
			get
			{
				return mBuild;
			}
		}
		
		public static ralroto.Users.clClients Clients
		{
			get
			{
				return mConnectedUsers;
			}
		}

        public static SQLClass DBSQL
		{
			get
			{
				return mvDBSQL;
			}
		}

		public static clHosts Hosts
		{
			get
			{
				return mHosts;
			}
		}

        
        public static clUpdatesESXi UpdatesESXi
        {
            get { return Globals.mUpdatesESXi; }
        }
        
        public static ulong getUpdateID()
        {
            // Increment comes before the read, so IDs run 1, 2, 3 and so on, and 0 is never
            // returned.
            ProgressiveUpdateNumber++;
            return ProgressiveUpdateNumber;
        }




        public static ralroto.Builds.vmTools vmTools
		{
			get
			{
				return mvmTools;
			}
		}

		/// <summary>
		/// Creates each manager once. Calling it again replaces every instance, and the old ones
		/// are no longer reachable through these properties.
		/// </summary>
		public static void Init()
		{
			mvDBSQL = new ralroto.SQLClass();
			mvCenter = new ralroto.clVCenters();
            mHosts = new ralroto.clHosts();
			mvmTools = new ralroto.Builds.vmTools();
			mConnectedUsers = new ralroto.Users.clClients();
			mBuild = new ralroto.Builds.clBuilds();
			mAgents = new ralroto.Agents.clAgents();
			mvbuffer = new ralroto.UploadsFileSplitted();
			mUpdatesESXi = new clUpdatesESXi();
			taskManager = new TaskManager(200);
            mBlades = new clBlades();
            VMCloudDirector = new clVCD();
            ApiClients = new pxeApiClients();
        }

		public static ralroto.clVCenters vCenter
		{
			get
			{
				return mvCenter;
			}
		}

		public static void LogDebugException(Exception ex)
		{
			log.Debug(ex.Source);
			log.Debug(ex.Message);
			log.Debug(ex.StackTrace);
		}

		public static void LogException(Exception e)
		{
			log.Error(e.Source);
			log.Error(e.Message);
			log.Error(e.StackTrace);
		}
        
        // Aggiorna tutti i connessi più gli agenti       
        public static void updateAll(pxeUpdateObject lobj, pxeUpdateType ltype, Guid lGuid)
        {
            // If Init has not run, Agents is null and the call throws. As with any failure in
            // either delivery, the exception is logged here and not passed to the caller.
            try
            {
                pxeUpdate tp;
                tp = new pxeUpdate(getUpdateID(), lobj, ltype, lGuid);

                // Agents get the update before clients. If the agent call throws, clients never
                // receive it.
                Agents.Updates(tp);
                Clients.AddUpdate(tp);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// Same flow as above, with the payload carried in the update's blob.
        /// </summary>
        public static void updateAll(pxeUpdateObject lobj, pxeUpdateType ltype, Guid lGuid, object lblob)
        {
            try
            {
                pxeUpdate tp;
                tp = new pxeUpdate(getUpdateID(), lobj, ltype, lGuid, lblob);

                Agents.Updates(tp);
                Clients.AddUpdate(tp);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        public static pxeApiClients ApiClients;

        public static bool application_Ending;
    }
}
