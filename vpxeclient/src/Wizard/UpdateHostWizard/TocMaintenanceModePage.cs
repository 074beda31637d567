/*
 * Shows two check boxes that ask whether the host should go into maintenance mode and whether it
 * should restart around patching. When the page is shown, OnActivate checks each box if any update
 * already chosen in the owning FormUpdateHostWizard calls for it. The maintenanceMode and reboot
 * properties report the boxes' current state, and ValidateData accepts any combination.
 */
using System;
using System.Windows.Forms;

namespace vpxeclient.Wizard.UpdateHostWizard
{
    public class TocMaintenanceModePage : VpxClientCommon.WizardFramework.TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox _chkReboot;
        private System.Windows.Forms.CheckBox _chkMaintenanceMode;

        public TocMaintenanceModePage()
        {
            InitializeComponent();
        }
        public TocMaintenanceModePage(VpxClientCommon.WizardFramework.TocWizard myBoss)
        {
            InitializeComponent();
            mTitle = "Update settings";
            mSubtitle = "Update settings";
            mTocEntry = "Settings";
            mWizard = myBoss;
        }

        public bool maintenanceMode
        {
            get { return _chkMaintenanceMode.Checked; }
        }

        public bool reboot
        {
            get { return _chkReboot.Checked; }
        }

        /// <summary>
        /// This only ever sets the boxes to checked. A box that an earlier activation checked stays
        /// checked when the page is shown again, even after the chosen updates change, unless the
        /// user clears it. The cast assumes mWizard was set by the two-argument constructor to a
        /// FormUpdateHostWizard.
        /// </summary>
        public override void OnActivate()
        {
            foreach (Guid g in (mWizard as FormUpdateHostWizard).updateESXiGuid)
            {
                if (Globals.updatesESXi[g].property.maintenanceMode)
                {
                    _chkMaintenanceMode.Checked = true;
                }
                if (Globals.updatesESXi[g].property.rebootRequired)
                {
                    _chkReboot.Checked = true;
                }
            }
        }

        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
        {
            return VpxClientCommon.WizardFramework.PageValidationResult.Valid;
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
            this._chkReboot = new System.Windows.Forms.CheckBox();
            this._chkMaintenanceMode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _chkReboot
            // 
            this._chkReboot.AutoSize = true;
            this._chkReboot.Location = new System.Drawing.Point(19, 148);
            this._chkReboot.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this._chkReboot.Name = "_chkReboot";
            this._chkReboot.Size = new System.Drawing.Size(229, 17);
            this._chkReboot.TabIndex = 28;
            this._chkReboot.Text = "Restart the host after applied the patches";
            this._chkReboot.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._chkReboot.UseVisualStyleBackColor = true;
            // 
            // _chkMaintenanceMode
            // 
            this._chkMaintenanceMode.AutoSize = true;
            this._chkMaintenanceMode.Location = new System.Drawing.Point(19, 117);
            this._chkMaintenanceMode.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this._chkMaintenanceMode.Name = "_chkMaintenanceMode";
            this._chkMaintenanceMode.Size = new System.Drawing.Size(327, 17);
            this._chkMaintenanceMode.TabIndex = 29;
            this._chkMaintenanceMode.Text = "Put the host in maintenance Mode before applying the patches";
            this._chkMaintenanceMode.UseVisualStyleBackColor = true;
            // 
            // TocMaintenanceModePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkMaintenanceMode);
            this.Controls.Add(this._chkReboot);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocMaintenanceModePage";
            this.Size = new System.Drawing.Size(500, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
