/*
 * Builds an add-build wizard whose pages depend on a flag fixed at construction. When the flag is
 * true it uses VIB tools, VIB extraction, build and custom OEM pages; when false it uses ISO
 * tools, ISO extraction and ISO build pages. Both sequences end with a check page. The constructor
 * creates only the pages of the chosen sequence, and AddPages registers them. The form then
 * exposes page values through properties, choosing the source page by the flag. Getters with a
 * try/catch return null when their page was not created or the read throws; the others let the
 * exception propagate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using vpxeclient.Builds;



using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using System.Collections.Generic;

namespace vpxeclient.Wizard.AddBuildWizard
{
	public class FormAddBuildWizard : TocWizard
	{

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only one page of each VIB/ISO pair below is ever created, selected by _stateless, so the
        /// other field stays null for the form's lifetime. TocCheckBuild and TocAddCustomOEM are
        /// created in both modes, although the OEM page is only registered in stateless mode.
        /// </summary>
        private TocAddBuild myTocAddBuild = null;
        private TocAddBuildISO myTocAddBuildISO = null;

        private TocAddBuildISOTools myTocAddBuildISOTools = null;

        private TocAddBuildVibTools myTocAddBuildVibTools = null;
        private TocAddCustomOEM myTocAddCustomOEM = null;
        private TocBuildExtractVIB myTocBuildExtract = null;
        private TocBuildExtractISO myTocBuildExtractISO = null;
        private TocCheckBuild myTocCheckBuild = null;
        /// <summary>
        /// Set once in the constructor; it decides which pages exist, which pages AddPages
        /// registers, which page each mode-aware property reads, and which extraction page is
        /// aborted on close.
        /// </summary>
        private bool _stateless = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddBuildWizard));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.mPnlWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormAddBuildWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 491);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAddBuildWizard";
            this.Text = "Add a new VMware ESX build";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddBuildWizard_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region constructor
        /// <summary>
        /// Pages are created here and receive this form as their owner; AddPages later registers
        /// these same instances, so it relies on this constructor having run.
        /// </summary>
        public FormAddBuildWizard(bool lstateless)
        {
            InitializeComponent();
            _stateless = lstateless;

            if (_stateless)
            {
                myTocAddBuildVibTools = new TocAddBuildVibTools(this);
                myTocBuildExtract = new TocBuildExtractVIB(this);
                myTocAddBuild = new TocAddBuild(this, _stateless);
            }
            else
            {
                myTocAddBuildISOTools = new TocAddBuildISOTools(this);
                myTocBuildExtractISO = new TocBuildExtractISO(this);
                myTocAddBuildISO = new TocAddBuildISO(this, _stateless);
            }

            myTocCheckBuild = new TocCheckBuild(this, _stateless);
            myTocAddCustomOEM = new TocAddCustomOEM(this);

        }
        #endregion

		
		#region Build
        /// <summary>
        /// Returns the build from the build page of the active mode; any exception while reading it
        /// yields null instead.
        /// </summary>
        public clBuild Build
        {
            get
            {
                try
                {
                    if (_stateless)
                    {
                        return myTocAddBuild.Build;
                    }
                    else
                    {
                        return myTocAddBuildISO.Build;
                    }
                }
                catch { 
                    return null; }
            }
        }

		#endregion

		#region BuildDate
        /// <summary>
        /// Reads only the VIB extraction page, so in ISO mode the field is null and the caught
        /// NullReferenceException makes this return null.
        /// </summary>
        public String BuildDate
        {
            get
            {
                try
                {
                    return myTocBuildExtract.lblBuildDate;
                }
                catch { return null; }
            }
		}

		#endregion

		#region BuildName
        public string BuildName
        {
            get
            {
                try
                {
                    return myTocAddBuild.BuildName;
                }
                catch { return null; }
            }
            // Unlike the getter, the setter has no try/catch, so in ISO mode, where myTocAddBuild
            // is null, assigning this throws.
            set { myTocAddBuild.BuildName = value; }
        }

		#endregion

        #region ciscoDirectory
        /// <summary>
        /// Has no try/catch and reads the VIB extraction page, so it only yields a value in
        /// stateless mode; in ISO mode the access throws.
        /// </summary>
        public string ciscoDirectory
        {
            get
            {
                return myTocBuildExtract.ciscoDirectory;
            }
        }

        #endregion

        #region DiskPathVMware
        /// <summary>
        /// Gives the file path chosen on the tools page of the active mode: the VMware path when
        /// stateless, the ISO path otherwise, or null if reading fails.
        /// </summary>
        public string DiskPathVMware
        {

            get 
            {

                try
                {
                    if (_stateless)
                    {
                        return myTocAddBuildVibTools.VMwareFilePath;
                    }
                    else
                    {
                        return myTocAddBuildISOTools.ISOFilePath;
                    }
                }
                catch { 
                    return null; }
            }
		}

		#endregion

        #region emcDirectory
        public string emcDirectory
        {
            get
            {
                return myTocBuildExtract.emcDirectory;
            }
        }
        #endregion

        #region List of ESX5 Boot VIBs
        /// <summary>
        /// Like ciscoDirectory, this reads the VIB extraction page without a catch, so it needs
        /// stateless mode.
        /// </summary>
        public List<VIB5File> ESX5BootFileList
        {
            get
            {
                return myTocBuildExtract.ESX5BootFileList;
            }
        }
        #endregion

		#region ISONote
        /// <summary>
        /// Reads the ISO tools page, so it returns null in stateless mode; the setter is not
        /// guarded and throws there.
        /// </summary>
        public String ISONote
        {
            get
            {
                try
                {
                    return myTocAddBuildISOTools.Note;
                }
                catch { return null; }
            }
            set { myTocAddBuildISOTools.Note = value; }
		}

		#endregion


        #region lblBuild
        public string lblBuild
        {
            get
            {
                try
                {
                    return myTocBuildExtract.lblBuild;
                }
                catch { return null; }
            }
        }

        #endregion

        #region IsoMD5
        /// <summary>
        /// Has no try/catch and reads the ISO extraction page, so it only works in ISO mode.
        /// </summary>
        public string IsoMD5
        {
            get
            {
                return myTocBuildExtractISO.IsoMD5;
            }
        }
        #endregion

		#region lblESXVersion
        public String lblESXVersion
        {
            get
            {
                try
                {
                    return myTocBuildExtract.lblESXVersion;
                }
                catch { return null; }
            }
		}

		#endregion

        #region Product
        public String Product
        {
            get
            {
                try
                {
                    return myTocBuildExtract.lblProduct;
                }
                catch { return null; }
            }
        }

        #endregion

        #region stateless
        public Boolean stateless
        {
            get
            {
                return _stateless;
            }
        }

		#endregion

		#region Version
        public String Version
        {
            get
            {
                try
                {
                    return myTocBuildExtract.lblVersion;
                }
                catch { return null; }
            }
		}

		#endregion

		#region VibID
        public String VibID
        {
            get
            {
                try
                {
                    return myTocBuildExtract.lblVibID;
                }
                catch { return null; }
            }
		}

		#endregion

		#region VibNote
        public String VibNote
        {
            get
            {
                try
                {
                    return myTocAddBuildVibTools.Note;

                }
                catch { return null; }
            }
            set { myTocAddBuildVibTools.Note = value; }
		}

		#endregion

		#region VibType
        public String VibType
        {
            get
            {
                try
                {
                    return myTocBuildExtract.lblVibType;
                }
                catch { return null; }
            }
		}

		#endregion

		#region VibVersion
        public String VibVersion
        {
            get
            {
                try
                {
                    return myTocBuildExtract.lblVibVersion;
                }
                catch { return null; }
            }
		}

		#endregion

		#region vmwDirectory
        /// <summary>
        /// Picks the extraction page of the active mode, which is always a created one, so neither
        /// branch reads a null field.
        /// </summary>
        public string vmwDirectory
        {
            get
            {
                if (_stateless)
                {
                    return myTocBuildExtract.vmwDirectory;
                }
                else
                {
                    return myTocBuildExtractISO.vmwDirectory;
                }
            }
        }

		#endregion

		#region xmlProfiles
		public System.Xml.XmlDocument[] xmlProfiles
		{
            get
            {
                return myTocBuildExtract.xmlProfiles;
            }

        }
		#endregion

		/// <summary>
		/// The order of AddPage calls is the navigation order: tools, then extraction, then build
		/// details, then the OEM page in stateless mode only, with the check page always last.
		/// Initialize is called once all pages are added.
		/// </summary>
		public override void AddPages()
		{
            if (_stateless)
            {
                mPages.AddPage(myTocAddBuildVibTools);
                mPages.AddPage(myTocBuildExtract);
                mPages.AddPage(myTocAddBuild);
                mPages.AddPage(myTocAddCustomOEM);
            }
            else
            {
                mPages.AddPage(myTocAddBuildISOTools);
                mPages.AddPage(myTocBuildExtractISO);
                mPages.AddPage(myTocAddBuildISO);
            }
            mPages.AddPage(myTocCheckBuild);


            mPages.Initialize();
		}

		/// <summary>
		/// Finish does no work in this form; the collected values remain readable through the
		/// properties above.
		/// </summary>
		public override void DoFinish()
		{

        }

        /// <summary>
        /// Stops whatever the active extraction page is doing when the form closes; the branch
        /// matches the constructor, so the page called is never null.
        /// </summary>
        private void FormAddBuildWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_stateless)
            {
                myTocBuildExtract.abort();
            }
            else
            {
                myTocBuildExtractISO.abort();
            }
        }
	}

}
