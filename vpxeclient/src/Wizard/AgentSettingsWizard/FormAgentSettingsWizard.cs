/*
 * Builds a working Agent from the one given, makes sure its settings, host template and network
 * template exist, and creates the three pages up front. AddPages then registers them in the order
 * shown: IP page, boot loader page, lockdown page. DoFinish reads each page's properties back into
 * that Agent's Settings and hostTemplate. The constructor taking an Agent has to run first,
 * because the parameterless one leaves lAgent and all pages null, and AddPages and DoFinish rely
 * on them.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using vimPXE;
using vpxeclient.Agents;

namespace vpxeclient.Wizard.AgentSettingsWizard
{
   /// <summary>
   /// Edits an agent's settings (boot loader and ports) and the template its hosts get (network,
   /// lockdown). Finish writes the pages into lAgent; the caller sends AgentSettings and
   /// HostSettings to the manager.
   /// </summary>
   public class FormAgentSettingsWizard : TocWizard
   {
      public Agent lAgent;
      private TocAgentIPPage myTocAgentIPPage;
      private TocAgentGPXEvsPXE myTocAgentGPXEvsPXE;
      private TocAgentLockDown myTocAgentLockDown;
      private System.ComponentModel.IContainer components = null;

      public FormAgentSettingsWizard()
      {
         InitializeComponent();
      }

      public FormAgentSettingsWizard(Agent lagent)
         : this()
      {
         // Settings is taken from lagent, or made new when lagent has none. hostTemplate and its
         // networkConfig are filled in when null, so DoFinish can assign their fields without null
         // checks.
         lAgent = new Agent(lagent);
         lAgent.Settings = lagent.Settings ?? new pxeAgentSettings();
         if (lAgent.hostTemplate == null)
            lAgent.hostTemplate = new pxeHostTemplate();
         if (lAgent.hostTemplate.networkConfig == null)
            lAgent.hostTemplate.networkConfig = new pxeHostNetworkConfigTemplate();
         myTocAgentIPPage = new TocAgentIPPage(this);
         myTocAgentGPXEvsPXE = new TocAgentGPXEvsPXE(this);
         myTocAgentLockDown = new TocAgentLockDown(this);
         this.Text = String.Format("Agent {0} settings", lagent.hostname);
      }

      public pxeAgentSettings AgentSettings
      {
         get { return lAgent.Settings; }
      }

      public pxeHostTemplate HostSettings
      {
         get { return lAgent.hostTemplate; }
      }

      public override void AddPages()
      {
         mPages.AddPage(myTocAgentIPPage);
         mPages.AddPage(myTocAgentGPXEvsPXE);
         mPages.AddPage(myTocAgentLockDown);
         mPages.Initialize();
      }

      public override void DoFinish()
      {
         try
         {
            HostSettings.networkConfig.dhcp = myTocAgentIPPage.DHCP;
            // an empty field reads 0.0.0.0 and is stored empty, as the host wizard does
            Func<string, string> address = a => a == "0.0.0.0" ? string.Empty : a;
            HostSettings.networkConfig.defaultGateway = address(myTocAgentIPPage.GW);
            HostSettings.networkConfig.subnetMask = address(myTocAgentIPPage.MASK);
            HostSettings.networkConfig.server0 = address(myTocAgentIPPage.DNS1);
            HostSettings.networkConfig.server1 = address(myTocAgentIPPage.DNS2);
            HostSettings.Lockdown = myTocAgentLockDown.Lockdown;
            AgentSettings.GPXEvsPXE = myTocAgentGPXEvsPXE.GPXE;
            AgentSettings.HTTPPort = myTocAgentGPXEvsPXE.HTTPPort;
            AgentSettings.PBHostPort = myTocAgentGPXEvsPXE.PBHostPort;
            AgentSettings.DDHostPort = myTocAgentGPXEvsPXE.DDHostPort;
            // Set last, so OK is returned only when every assignment above succeeded. An exception
            // is logged and shown, and DialogResult is left as it was.
            this.DialogResult = DialogResult.OK;
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.SuspendLayout();
         this.tocTOC.LineColor = System.Drawing.Color.Black;
         this.ClientSize = new System.Drawing.Size(632, 491);
         this.Name = "FormAgentSettingsWizard";
         this.Text = "Agent Settings";
         this.ResumeLayout(false);
      }
   }
}
