/*
 * Wizard page that refills a list view with bulletins each time it is shown. For the bundle wizard
 * it takes the entries of its mylbl list. For the host update wizard it looks up each GUID of
 * updateESXiGuid in Globals.updatesESXi and lists the property of each update found. The page
 * never stops the wizard from going on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vimPXE;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard
{
    /// <summary>
    /// Last page of the update wizards: lists the bulletins the wizard is about to add (from the
    /// checked bundle) or to install (the updates chosen on the host's update pages).
    /// </summary>
    public class TocBulletin : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private ListView _lvBulletins;

        public TocBulletin()
        {
            InitializeComponent();
        }

        public TocBulletin(TocWizard myBoss)
            : this()
        {
            mTitle = "Bulletins";
            mSubtitle = "Summary of the bulletins";
            mTocEntry = "Bulletins";
            mWizard = myBoss;
        }

        public override void OnActivate()
        {
            // Clearing first keeps rows from piling up when the user leaves the page and comes
            // back.
            _lvBulletins.Items.Clear();
            AddUpdateESXiWizard.AddUpdateESXiWizard bundle = mWizard as AddUpdateESXiWizard.AddUpdateESXiWizard;
            if (bundle != null && bundle.mylbl != null)
            {
                foreach (lbl b in bundle.mylbl)
                {
                    Add(b.id, b.lblSummary, b.severity, b.releaseDate, b.rebootRequired);
                }
            }
            UpdateHostWizard.FormUpdateHostWizard host = mWizard as UpdateHostWizard.FormUpdateHostWizard;
            // Updates that the global table returns as null, or that have no property, are skipped
            // rather than listed.
            if (host != null && Globals.updatesESXi != null)
            {
                foreach (Guid guid in host.updateESXiGuid)
                {
                    pxeUpdateESXi update = Globals.updatesESXi[guid];
                    if (update != null && update.property != null)
                    {
                        Add(update.property.id, update.property.summary, update.property.severity, update.property.releaseDate, update.property.rebootRequired);
                    }
                }
            }
            if (_lvBulletins.Items.Count == 0)
            {
                // When neither wizard supplied anything, one row with only the ID column filled
                // says so.
                _lvBulletins.Items.Add("No bulletin");
            }
        }

        public override PageValidationResult ValidateData()
        {
            // The page only shows what the wizard will do.
            return PageValidationResult.Valid;
        }

        private void Add(string id, string summary, string severity, DateTime releaseDate, bool reboot)
        {
            // The cell order follows the columns made in InitializeComponent. The date uses the
            // current culture's short format, and a true reboot flag shows as "Yes".
            _lvBulletins.Items.Add(new ListViewItem(new string[] { id, summary, severity, releaseDate.ToShortDateString(), reboot ? "Yes" : "No" }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            PageLayout.Page(this, "TocBulletin");
            this._lvBulletins = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true };
            this._lvBulletins.Columns.Add("ID", 140);
            this._lvBulletins.Columns.Add("Summary", 220);
            this._lvBulletins.Columns.Add("Severity", 70);
            this._lvBulletins.Columns.Add("Release Date", 80);
            this._lvBulletins.Columns.Add("Reboot", 50);
            this.Controls.Add(this._lvBulletins);
            this.ResumeLayout(false);
        }
    }
}
