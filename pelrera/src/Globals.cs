/*
 * Keeps process-wide single instances of the PXE manager, DHCP host list, VMware tools, builds and
 * ESXi updates, plus a shared log4net logger and two status flags. Init creates all five objects
 * and the read-only properties hand them out. Dispose disposes and clears them, so each property
 * returns null before Init and after Dispose.
 */
using System;
using System.Windows.Forms;
using vimPXE;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.Management;
using Nini.Config;
using System.Reflection;
using log4net;

namespace pelrera
{
    static class Globals
    {
        public static bool loading = false;
        /// <summary>
        /// The logger is named after the declaring type, found by reflection when the class is
        /// first initialized.
        /// </summary>
        public static log4net.ILog log =
              log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static clBuilds mBuild = null;

        /// <summary>
        /// Writes source, message and stack trace as three separate debug entries.
        /// </summary>
        public static void LogDebugException(Exception ex)
        {
            log.Debug(ex.Source);
            log.Debug(ex.Message);
            log.Debug(ex.StackTrace);
        }

        /// <summary>
        /// Same three entries at error level; MyUntar's catch blocks report failures through this.
        /// </summary>
        public static void LogException(Exception ex)
        {
            log.Error(ex.Source);
            log.Error(ex.Message);
            log.Error(ex.StackTrace);
        }

        private static DHCP_clHosts mHosts = null;

        private static vimpxe mPXEManager = null;

        private static clUpdatesESXi mUpdateESXi = null;

        private static clVMwareTools mVMTools = null;

        public const int MAX_ESX_GROUP = 10;

        public const int MAX_ESX_USER = 10;

        public static clBuilds Build
        {
            get
            {
                return mBuild;
            }
        }

        private static bool _connected = false;

        public static bool connected
        {
            get { return _connected; }
            set { _connected = value; }
        }

        public static DHCP_clHosts Hosts
        {
            get
            {
                return mHosts;
            }
        }

        public static vimpxe PXEManager
        {
            get
            {
                return mPXEManager;
            }
        }

        public static clUpdatesESXi UpdateESXi
        {
            get
            {
                return mUpdateESXi;
            }
        }

        public static clVMwareTools VMTools
        {
            get
            {
                return mVMTools;
            }
        }

        /// <summary>
        /// Disposes the instances of all classes
        /// </summary>
        public static void Dispose()
        {
            // Requires a prior Init: called before Init or twice in a row, it throws
            // NullReferenceException here and the other objects stay undisposed.
            mPXEManager.Dispose();
            mHosts.Dispose();
            mVMTools.Dispose();
            mBuild.Dispose();
            mUpdateESXi.Dispose();

            // Clearing the fields makes the properties return null until Init runs again.
            mPXEManager = null;
            mHosts = null;
            mVMTools = null;  
            mBuild = null;
            mUpdateESXi = null;
        }

        /// <summary>
        /// Trys to create instances to all classes
        /// </summary>
        public static void Init()
        {
            // Replaces any existing instances without disposing them; if a constructor throws, the
            // fields after it keep their previous values.
            mPXEManager = new vimpxe();
            mHosts = new DHCP_clHosts();
            mVMTools = new clVMwareTools();
            mBuild = new clBuilds();
            mUpdateESXi = new clUpdatesESXi();
        }
    }
}
