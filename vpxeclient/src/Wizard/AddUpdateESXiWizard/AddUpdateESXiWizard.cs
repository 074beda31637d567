/*
 * Runs a three-page wizard for adding an ESXi update and, on Finish, turns each entry of the check
 * page's mylbl list into a pxeUpdateESXi record. The constructor creates the page objects and
 * AddPages registers them in display order. DoFinish then reads the pages' results through the
 * wrapper properties declared here. Closing the form calls abort on the check page, and the built
 * records are exposed through updateESXi.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using vimPXE;
using System.IO;


namespace vpxeclient.Wizard.AddUpdateESXiWizard
{
    public class AddUpdateESXiWizard : TocWizard
    {
        TocAddUpdateESXi myTocAddUpdateESXi;
        TocBulletin myTocBulletin;
        TocUpdateESXiCheck myTocUpdateESXiCheck;
        
        pxeUpdateESXi[] _updateESXi;
        
        private IContainer components = null;

        public string DiskPath
        {
            get
            {
                // If reading VibFilePath from the first page throws, the exception is swallowed
                // and the getter returns null.
                try
                {
                    return myTocAddUpdateESXi.VibFilePath;
                }
                catch { }
                return null;
            }
        }
        public string globalMetadata
        {
            get
            {
                return myTocUpdateESXiCheck.globalMetadata;
            }
        }
        public byte[] MetadataStream
        {
            // ToArray runs on every access, so DoFinish builds a separate array for each record it
            // creates.
            get
            {
                return myTocUpdateESXiCheck.MetadataStream.ToArray();

            }
        }
        public List<lbl> mylbl
        {
            get
            {
                return myTocUpdateESXiCheck.mylbl;
            }
        }

        /// <summary>
        /// Null until DoFinish has run; afterwards it holds one record per mylbl entry.
        /// </summary>
        public pxeUpdateESXi[] updateESXi
        {
            get
            {
                try
                {
                    return _updateESXi;
                }
                catch { }
                return null;
            }
        }

        
        public AddUpdateESXiWizard()
        {
            // The pages are created after InitializeComponent, and each receives this wizard as
            // its owner.
            InitializeComponent();
            myTocAddUpdateESXi = new TocAddUpdateESXi(this);
            myTocUpdateESXiCheck = new TocUpdateESXiCheck(this);
            myTocBulletin = new TocBulletin(this);

        }
        
        public override void AddPages()
        {
            // The order of the AddPage calls sets the page order, and Initialize is called only
            // after all three pages are added.
            this.mPages.AddPage(myTocAddUpdateESXi);
            this.mPages.AddPage(myTocUpdateESXiCheck);
            this.mPages.AddPage(myTocBulletin);
            this.mPages.Initialize();
        }

        public override void DoFinish()
        {

            Guid guid = Guid.NewGuid();
            // One record per mylbl entry; an empty list produces an empty array and no records.
            _updateESXi = new pxeUpdateESXi[mylbl.Count];

         
             for (int z = 0; z < _updateESXi.Length; z++)
             {
               
                _updateESXi[z] = new pxeUpdateESXi();
                _updateESXi[z].property = new pxeUpdateESXiProperty();
               
                // A single entry reuses the pool GUID, so its GUID equals poolGuid. With several
                // entries, each gets a fresh GUID while all share poolGuid; three entries give
                // three distinct GUIDs and one common poolGuid.
                if (_updateESXi.Length > 1)
                    _updateESXi[z].GUID = Guid.NewGuid();
                else
                    _updateESXi[z].GUID = guid;
                _updateESXi[z].poolGuid = guid;
                _updateESXi[z].property.groupOnly = mylbl[z].groupOnly;
                _updateESXi[z].property.Note = myTocAddUpdateESXi.Note;
                // Convert.ToInt32 throws if size cannot be converted to an int, which aborts the
                // loop partway through.
                _updateESXi[z].property.Size = Convert.ToInt32(mylbl[z].size);
                _updateESXi[z].property.version = mylbl[z].lblVersion;
                _updateESXi[z].property.MD5 = mylbl[z].MD5;
                _updateESXi[z].property.sha256 = mylbl[z].sha256;
                _updateESXi[z].property.filename = Path.GetFileNameWithoutExtension(DiskPath);
                _updateESXi[z].property.description = mylbl[z].description;
                _updateESXi[z].property.kbUrl = mylbl[z].kbUrl;
                _updateESXi[z].property.releaseDate = mylbl[z].releaseDate;
                _updateESXi[z].property.severity = mylbl[z].severity;
               
               
                // The match is exact and case-sensitive; any other value leaves releaseType at its
                // default.
                switch (mylbl[z].releaseType)
                {
                   case "update":
                      _updateESXi[z].property.releaseType = pxeUpdateESXiReleaseType.update;
                      break;
                   case "upgrade":
                      _updateESXi[z].property.releaseType = pxeUpdateESXiReleaseType.upgrade;
                      break;
                   case "patch":
                      _updateESXi[z].property.releaseType = pxeUpdateESXiReleaseType.patch;
                      break;
                       
                }
                _updateESXi[z].property.releaseName = mylbl[z].releaseName;
                _updateESXi[z].property.category = mylbl[z].category;
                _updateESXi[z].property.rebootRequired = mylbl[z].rebootRequired;
                _updateESXi[z].property.maintenanceMode = mylbl[z].maintenanceMode;
                _updateESXi[z].property.vendor = mylbl[z].lblVendor;
                _updateESXi[z].property.summary = mylbl[z].lblSummary;
                _updateESXi[z].property.id = mylbl[z].id;
                _updateESXi[z].MetadataBin = this.MetadataStream;
                _updateESXi[z].property.relativePath = mylbl[z].relativePath;

                // Vendor strings are matched exactly, and both VMware spellings share one branch.
                // A VMware entry with an unlisted releaseName, or an unlisted vendor, leaves
                // updateType unset.
                switch (mylbl[z].lblVendor)
                {
                    case "Cisco Systems, Inc.":
                        _updateESXi[z].property.updateType = pxeUpdateESXiType.Cisco;
                        break;
                    case "VMware, Inc.":
                    case "VMware Inc.":
                        switch (mylbl[z].releaseName)
                        {
                            case "vmware-esx-esxupdate-esxi":
                            case "vmware-esx-firmware":
                                _updateESXi[z].property.updateType = pxeUpdateESXiType.VMware;
                                break;
                            case "vmware-esx-tools-light":
                                _updateESXi[z].property.updateType = pxeUpdateESXiType.VMTools;
                                break;
                        }
                        break;
                    case "EMC Corp.":
                        _updateESXi[z].property.updateType = pxeUpdateESXiType.EMC;
                        break;
                    case "Avocent, Inc.":
                        _updateESXi[z].property.updateType = pxeUpdateESXiType.Avocent;
                        break;
                }

            }

             GC.Collect();
           
        }

        /// <summary>
        /// Runs on any close, whether by Cancel, the window button or after Finish, so the check
        /// page is always told to abort.
        /// </summary>
        private void AddUpdateESXiWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.myTocUpdateESXiCheck.abort();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only designer-created components when called from Dispose(), not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUpdateESXiWizard));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.mPnlWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // tocTOC
            // 
            this.tocTOC.LineColor = System.Drawing.Color.Black;
            // 
            // pnlHeading
            // 
            this.pnlHeading.Size = new System.Drawing.Size(674, 72);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(474, 16);
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.Size = new System.Drawing.Size(594, 27);
            // 
            // mGrayText
            // 
            this.mGrayText.Location = new System.Drawing.Point(516, 8);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Size = new System.Drawing.Size(674, 48);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(418, 8);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(499, 8);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(585, 8);
            // 
            // mPnlWait
            // 
            this.mPnlWait.Location = new System.Drawing.Point(395, 15);
            // 
            // AddUpdateESXiWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       
            this.ClientSize = new System.Drawing.Size(674, 491);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddUpdateESXiWizard";
            this.Text = "Add a new VMware ESXi update";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddUpdateESXiWizard_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        
    }
}
