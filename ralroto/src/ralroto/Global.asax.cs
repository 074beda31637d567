using System;
using System.Threading;

namespace ralroto
{
    /// <summary>
    /// The application's start and end (Global.asax): settings, collections, database, the
    /// records loaded from it and the watchdogs.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Settings.Init();
            Globals.Init();
            Globals.DBSQL.Init();
            Globals.DBSQL.connect();
            Settings.LoadSettingsFromDB();
            Globals.vCenter.load();
            // the vCenter that the configurator wrote into [vCenter] is the manager's own
            if (Settings.AdamSettings.hostName != string.Empty && !Globals.vCenter.exist(Settings.AdamSettings.hostName))
            {
                // no GUID yet: the first connection gives it the vCenter's instance UUID, by which the client knows it, and stores it
                VCenter vc = new VCenter(Settings.AdamSettings.hostName);
                vc.InstanceName = Settings.AdamSettings.hostName;
                vc.Enabled = true;
                vc.Note = string.Empty;
                vc.connectSpec.userName = Settings.AdamSettings.userName;
                vc.connectSpec.password = Settings.AdamSettings.password;
                ((System.Collections.IList)Globals.vCenter).Add(vc);
            }
            Globals.Hosts.loadHosts();
            Globals.Build.load();
            Globals.vmTools.loadVMwareTools();
            Globals.Agents.load();
            Globals.Blades.load();
            Globals.VMCloudDirector.load();
            Globals.UpdatesESXi.load();
            Settings.copypxeClient();
            Settings.cleanTemp();
            Globals.vCenter.ConnectionWatchDog();
            new Thread(Globals.Agents.checkAgents) { IsBackground = true, Name = "checkAgents" }.Start();
            Globals.started = true;
        }

        protected void Application_End(object sender, EventArgs e)
        {
            Globals.application_Ending = true;
        }
    }
}
