/*
 * Holds the client's session-wide state as static fields: the logger, connection status, the
 * current user session, collections of vCenters, hosts, agents, builds, tools, updates, blades and
 * cloud directors, and the PXE SOAP manager. Init creates fresh collections and fills the user
 * session from the current Vmomi session, then reports whether that user belongs to an allowed
 * group. clean releases the collections and aborts the PXE manager. The session and collections
 * read here stay null until Init has run, and clean sets the collections back to null.
 */
using System;
using System.Text;
using VpxClient.Common.Globals;
using vimPXE;
using VirtualInfrastructure;
using VI_Collect = VirtualInfrastructure.ArrayObject;
using ASCIIEncoding = System.Text.ASCIIEncoding;
using vpxeclient.Builds;
using vpxeclient.vmTools;
using vpxeclient;
using log4net;

namespace vpxeclient
{
	static class Globals
	{
		/// <summary>
		/// The logger is named after the declaring type, Globals.
		/// </summary>
		public static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		// max nb esx per host
		public const int MAX_ESX_GROUP = 10;
		// max nb user per host
		public const int MAX_ESX_USER = 10;
		// Scratch directory (on PXE) to place unsigned vib packages for exporting
		public const string SCRATCH_EXPORT = "/var/pelrera/scratch";

		// Connection status
		public static connectStatus ConnectionStatus = connectStatus.Unknown;

		//session
		private static vimPXE.pxeUser muserSession;
		/// <summary>
		/// Read-only from outside; only Init assigns the backing field.
		/// </summary>
		public static vimPXE.pxeUser userSession
		{
			get { return muserSession; }
		}

		private static clVCenters mvCenter = null;

		public static clVCenters vCenter
		{
			get { return mvCenter; }
		}

		public static clVCD VMCloudDirectors;
		/// <summary>
		/// Returns the first cloud director, or null when the collection is empty; it reads
		/// VMCloudDirectors.Count, so the collection must exist, which holds between Init and
		/// clean.
		/// </summary>
		public static vimPXE.pxeVCD VMCloudDirector
		{
			get 
			{
				if (VMCloudDirectors.Count>0)
					return VMCloudDirectors[0];
				return null;
			}
		}

		public static clHosts Hosts;
		public static clAgents pxeAgents;
		public static vimPXE.vimpxe PXEManager;
		public static clUpdatesESXi updatesESXi;
		public static clBlades Blades;
		public static vpxeclient.vmTools.pxeVMwareTools vmTools;
		public static vpxeclient.Builds.clBuilds Build;
		public static int RequestID = 0;
		public static bool uploadRunning = false;


		//Clean up connection & stuff
		public static void clean()
		{
			// Any exception while clearing is swallowed, so fields after the failing step can stay
			// set; the PXE manager abort below sits outside this try and runs either way.
			try
			{
				Globals.log.Info("Cleaning Global Variable");
				mvCenter = null;
				if (Hosts != null)
				{
					Hosts.Clear();
					Hosts = null;
				}
				if (Build != null)
				{
					Build.Clear();
					Build = null;
				}
				if (vmTools != null)
				{
					vmTools.Clear();
					vmTools = null;
				}
				if (pxeAgents != null)
				{
					pxeAgents.Clear();
					pxeAgents = null;
				}
				if (updatesESXi != null)
				{
					updatesESXi = null;
				}
				if (Blades != null)
				{
					Blades = null;
				}
				if (VMCloudDirectors != null)
				{
					VMCloudDirectors = null;
				}
			}
			catch { }
			if (PXEManager != null)
			{
				log.Info("Abort pending Soap session");
				try
				{
					// Failure to abort is ignored, and the manager reference is dropped
					// regardless.
					PXEManager.Abort();
				}
				catch {}
				PXEManager = null;
			}
		}

		public static bool Init()
		{
			try
			{
				log.Info("Initializing Global Variable");
				mvCenter = new clVCenters();
				muserSession = new pxeUser();
				// The Guid constructor throws when the session key is not GUID text; the catch
				// below then makes Init return false.
				muserSession.Guid = new Guid(Vmomi.CurrentSession.Key);
				muserSession.userName = Vmomi.CurrentSession.UserName;
				muserSession.locale = Vmomi.CurrentSession.Locale;
				muserSession.API = false;
				Hosts = new clHosts();
				pxeAgents = new clAgents();
				Build = new clBuilds();
				vmTools = new pxeVMwareTools();
				updatesESXi = new clUpdatesESXi();
				Blades = new clBlades();
				VMCloudDirectors = new clVCD();
				
				// Returns one flag for each group name, in order, so true means the user is in
				// administrators or PXE-Admin.
				BoolArray userGroups = Vmomi.ServiceContent.UserDirectory.CheckGroupMembership(userSession.userName, 
					new StringArray(new string[] { "administrators", "PXE-Admin" }));
				// Returns true on the first group that matches; false when neither matches or when
				// any earlier step throws.
				foreach (bool groupCheck in (VI_Collect)userGroups)
				{
					if (groupCheck)
						return true;
				}

				return false;
			}
			catch 
			{
				return false;
			}

		}

		#region Exception handling
		public static void LogDebugException(Exception e)
		{
			log.Debug(e.Source);
			log.Debug(e.Message);
			log.Debug(e.StackTrace);
		}
		/// <summary>
		/// Writes the same three fields as LogDebugException, but at Error level.
		/// </summary>
		public static void LogException(Exception e)
		{
			log.Error(e.Source);
			log.Error(e.Message);
			log.Error(e.StackTrace);
		}

		#endregion
	}
}
