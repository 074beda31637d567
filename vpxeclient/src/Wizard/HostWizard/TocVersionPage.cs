/*
 * Fills a list with the builds in Globals.Build that are enabled and whose stateless flag matches
 * the installation type, and hands back the chosen one through hostBuild. The list is rebuilt on
 * each activation. ValidateData keeps the wizard on the page until a build is selected.
 */
using System;
using System.Windows.Forms;
using vimPXE;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using vpxeclient.Builds;

namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// Wizard page listing the enabled builds of the host's installation type; the host's own
    /// build is preselected.
    /// </summary>
    public class TocVersionPage : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private ListView _lvBuilds;
        private ESXHost Host;
        private pxeInstallationType installationType;

        public TocVersionPage()
        {
            InitializeComponent();
        }

        public TocVersionPage(TocWizard myBoss, ESXHost lHost, pxeInstallationType linstallationType)
            : this()
        {
            mTitle = "ESX Version";
            mSubtitle = "Choose the build to deploy on the host";
            mTocEntry = "Version";
            mWizard = myBoss;
            Host = lHost;
            installationType = linstallationType;
        }

        /// <summary>
        /// The selected build, or null while none is selected.
        /// </summary>
        public pxeHostBuild hostBuild
        {
            get
            {
                if (_lvBuilds.SelectedItems.Count == 0)
                {
                    return null;
                }
                // The Tag holds the clBuild that OnActivate attached to the row. MultiSelect is
                // off, so the first selected item is the only one.
                return (clBuild)_lvBuilds.SelectedItems[0].Tag;
            }
        }

        /// <summary>
        /// Refills the list on every showing, keeping the selection, or else the host's build.
        /// </summary>
        public override void OnActivate()
        {
            // The GUID is read before Clear, which would drop the selection and make hostBuild
            // null. If the remembered build is disabled or no longer in the list, no row ends up
            // selected.
            Guid selected = (hostBuild != null) ? hostBuild.GUID : Host.buildGUID;
            _lvBuilds.Items.Clear();
            if (Globals.Build == null)
            {
                // Without a build list the page stays empty and cannot pass validation.
                return;
            }
            bool stateless = installationType == pxeInstallationType.stateless;
            for (int i = 0; i < Globals.Build.Count; i++)
            {
                clBuild build = Globals.Build[i];
                if (build.stateless != stateless || !build.enabled)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(new string[] { build.name, string.Format("{0}.{1}", build.MajorVersion, build.MinorVersion), build.build.ToString(), build.note });
                item.Tag = build;
                _lvBuilds.Items.Add(item);
                // Each row is compared with the saved GUID, so at most the matching build is
                // selected.
                item.Selected = build.GUID == selected;
            }
        }

        public override PageValidationResult ValidateData()
        {
            if (hostBuild == null)
            {
                Dialogs.ShowWarning("Choose an ESX build", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                Globals.log.Warn("Choose an ESX build - Invalid Input");
                return PageValidationResult.Invalid;
            }
            return PageValidationResult.Valid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// HideSelection is off so the preselected row stays highlighted while the list lacks
        /// focus. The column order matches the four texts that each row gets in OnActivate.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            PageLayout.Page(this, "TocVersionPage");
            this._lvBuilds = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            this._lvBuilds.Columns.Add("Name", 180);
            this._lvBuilds.Columns.Add("Version", 60);
            this._lvBuilds.Columns.Add("Build", 80);
            this._lvBuilds.Columns.Add("Note", 240);
            this.Controls.Add(this._lvBuilds);
            this.ResumeLayout(false);
        }
    }
}
