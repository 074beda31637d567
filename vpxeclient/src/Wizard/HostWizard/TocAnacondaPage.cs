/*
 * Wizard page that shows the host's Anaconda post script in a text editor. OnActivate fills the
 * editor only when the current build supports Anaconda. Otherwise it disables the editor and shows
 * a notice. The Anaconda property returns nothing while the editor is disabled, so that notice
 * never comes back as script text. ValidateData accepts any content.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using vpxeclient.Wizard;
using vpxeclient.Editor.AdvancedTextEditorControl;

namespace vpxeclient.Wizard.HostWizard
{
    public class TocAnacondaPage : VpxClientCommon.WizardFramework.TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private vpxeclient.Editor.AdvancedTextEditorControl.AdvancedTextEditor _AnacondaEditor;
        /// <summary>
        /// Read in OnActivate without a null check, so it must be assigned before the page is
        /// activated.
        /// </summary>
        public vpxeclient.Builds.clBuild Build;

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
            this._AnacondaEditor = new vpxeclient.Editor.AdvancedTextEditorControl.AdvancedTextEditor();
            this.SuspendLayout();
            // 
            // _AnacondaEditor
            // 
            this._AnacondaEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._AnacondaEditor.Location = new System.Drawing.Point(0, 0);
            this._AnacondaEditor.Name = "_AnacondaEditor";
            this._AnacondaEditor.SaveCloseVisible = false;
            this._AnacondaEditor.Size = new System.Drawing.Size(535, 437);
            this._AnacondaEditor.TabIndex = 3;
            // 
            // TocAnacondaPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._AnacondaEditor);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocAnacondaPage";
            this.Size = new System.Drawing.Size(535, 437);
            this.ResumeLayout(false);

        }
        // private variables
        private bool EditEnabled;
        private ESXHost Host;

        #region ctor and dispose and initializeComponent

        public TocAnacondaPage()
        {
            InitializeComponent();
        }

        public TocAnacondaPage(VpxClientCommon.WizardFramework.TocWizard myBoss, ESXHost lhost, bool lEditEnabled = true)
        {
            InitializeComponent();
            mTitle = "Post";
            mSubtitle = "Modify Anaconda script";

            mTocEntry = "Post";
            Host = lhost;
            mWizard = myBoss;

            EditEnabled = lEditEnabled;
        }
        #endregion
        public string Anaconda
        {
            set
            {
                _AnacondaEditor.Text = value;
            }
            get
            {
                // Gating on Enabled is what keeps the placeholder text written for unsupported
                // builds from being returned as a script.
                if (_AnacondaEditor.Enabled)
                {
                    return _AnacondaEditor.Text;
                }
                return string.Empty;
            }
        }
        public override void OnActivate()
        {
            if (Build.AnacondaSupport)
            {
                _AnacondaEditor.Enabled = true;
                // Goes through the Anaconda setter, so editor text replaces any earlier content on
                // every activation.
                Anaconda = Host.Anaconda.post;
            }
            else
            {
                _AnacondaEditor.Enabled = false;
                _AnacondaEditor.Text = "Version not support anaconda script";
            }
        }
        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
        {
            return VpxClientCommon.WizardFramework.PageValidationResult.Valid;
        }
    }
}
