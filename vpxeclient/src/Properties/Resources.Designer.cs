// Strongly-typed access to Properties/Resources.resx.
namespace vpxeclient.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("vpxeclient.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static byte[] Empty { get { return (byte[])ResourceManager.GetObject("Empty"); } }
        internal static global::System.Drawing.Bitmap Host { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Host"); } }
        internal static global::System.Drawing.Bitmap HostBackupFirmware { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HostBackupFirmware"); } }
        internal static global::System.Drawing.Bitmap HostMaintenanceMode { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HostMaintenanceMode"); } }
        internal static global::System.Drawing.Bitmap HostResetFirmware { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HostResetFirmware"); } }
        internal static global::System.Drawing.Bitmap HostRestart { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HostRestart"); } }
        internal static global::System.Drawing.Bitmap HostRestoreFirmware { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HostRestoreFirmware"); } }
        internal static global::System.Drawing.Bitmap HostshutDown { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HostshutDown"); } }
        internal static global::System.Drawing.Bitmap MainIconx16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MainIconx16"); } }
        internal static global::System.Drawing.Bitmap MainIconx32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MainIconx32"); } }
        internal static global::System.Drawing.Bitmap SaveState { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SaveState"); } }
        internal static global::System.Drawing.Bitmap anaconda { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("anaconda"); } }
        internal static global::System.Drawing.Bitmap avocent { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("avocent"); } }
        internal static global::System.Drawing.Bitmap calranexBlade { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("calranexBlade"); } }
        internal static global::System.Drawing.Bitmap calranexChassis { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("calranexChassis"); } }
        internal static global::System.Drawing.Bitmap calranexInterfaceCard { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("calranexInterfaceCard"); } }
        internal static global::System.Drawing.Bitmap calranex_management { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("calranex_management"); } }
        internal static global::System.Drawing.Bitmap calranex_management_disconnected { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("calranex_management_disconnected"); } }
        internal static global::System.Drawing.Bitmap cisco { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cisco"); } }
        internal static global::System.Drawing.Bitmap ciscoBlade { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ciscoBlade"); } }
        internal static global::System.Drawing.Bitmap ciscoChassis { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ciscoChassis"); } }
        internal static global::System.Drawing.Bitmap ciscoInterfaceCard { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ciscoInterfaceCard"); } }
        internal static global::System.Drawing.Bitmap cisco_management { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cisco_management"); } }
        internal static global::System.Drawing.Bitmap cisco_management_disconnected { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cisco_management_disconnected"); } }
        internal static global::System.Drawing.Bitmap do_update { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("do_update"); } }
        internal static global::System.Drawing.Bitmap emc { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("emc"); } }
        internal static global::System.Drawing.Bitmap exportLog { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("exportLog"); } }
        internal static global::System.Drawing.Bitmap hostPowerOn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("hostPowerOn"); } }
        internal static global::System.Drawing.Bitmap logDel { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("logDel"); } }
        internal static global::System.Drawing.Bitmap media_tape16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("media_tape16x16"); } }
        internal static global::System.Drawing.Bitmap pvcd { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pvcd"); } }
        internal static global::System.Drawing.Bitmap refresh { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh"); } }
        internal static global::System.Drawing.Bitmap refreshInfo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refreshInfo"); } }
        internal static global::System.Drawing.Bitmap scan { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("scan"); } }
        internal static global::System.Drawing.Bitmap sectionOpen { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("sectionOpen"); } }
        internal static global::System.Drawing.Bitmap selected { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("selected"); } }
        internal static global::System.Drawing.Bitmap server_settings { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("server_settings"); } }
        internal static global::System.Drawing.Bitmap statusGreen { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("statusGreen"); } }
        internal static global::System.Drawing.Bitmap statusRed { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("statusRed"); } }
        internal static global::System.Drawing.Bitmap statusYellow { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("statusYellow"); } }
        internal static global::System.Drawing.Bitmap stopUpload { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("stopUpload"); } }
        internal static global::System.Drawing.Bitmap update { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("update"); } }
        internal static global::System.Drawing.Bitmap upgrade { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("upgrade"); } }
        internal static global::System.Drawing.Bitmap vCenter { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("vCenter"); } }
        internal static global::System.Drawing.Bitmap vCenter_disconnected { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("vCenter_disconnected"); } }
        internal static global::System.Drawing.Bitmap vcd { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("vcd"); } }
        internal static global::System.Drawing.Bitmap vcd_disconnected { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("vcd_disconnected"); } }
        internal static global::System.Drawing.Bitmap vmtools { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("vmtools"); } }
    }
}
