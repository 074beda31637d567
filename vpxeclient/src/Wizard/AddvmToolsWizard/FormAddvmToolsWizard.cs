/*
 * Wizard that gathers a new VMware Tools package. The first page supplies the file path and a
 * note, and the check page supplies size, version, MD5 and the extract folder. A pxeVMwareTool
 * record is created with a fresh GUID when the form is built and filled in DoFinish. Closing the
 * form aborts the check page's work.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using log4net;
using System.Security.Cryptography;



namespace vpxeclient.Wizard.AddvmToolsWizard
{
    public partial class FormAddvmToolsWizard : TocWizard
    {
        
        private TocAddvmTools myTocAddvmTools;
        private TocvmToolsCheck myTocCheckBuild;
        
        private vimPXE.pxeVMwareTool _vmWareTools;

        public FormAddvmToolsWizard()
        {
            InitializeComponent();

            myTocAddvmTools = new TocAddvmTools(this);
            myTocCheckBuild = new TocvmToolsCheck(this);
            _vmWareTools = new vimPXE.pxeVMwareTool();
            _vmWareTools.GUID = Guid.NewGuid();
        }

        public String DiskPath
        {
            get
            {
                try
                {
                    return myTocAddvmTools.VibFilePath;
                }
                catch {
                    // If reading the first page's path throws, callers get null instead of an
                    // exception.
                    return null;
                }
            } 
        }
        public byte[] vmToolsFile
        {
            get
            {
                // Each read calls into the check page again rather than returning a stored copy.
                return myTocCheckBuild.vmToolsByteArray();

            }
        }
        public vimPXE.pxeVMwareTool vmWareTools
        {
            get
            {
                try
                {
                    
                    return _vmWareTools;
                }
                catch {
                    return null;
                }
            }

        }

        public String extractDir
        {
            get
            {
                return myTocCheckBuild.vmwDirectory;

            }
        }

        public override void AddPages()
        {

            // Page order matters: the path page runs before the check page that reads the file.
            this.mPages.AddPage(myTocAddvmTools);
            this.mPages.AddPage(myTocCheckBuild);
           
            this.mPages.Initialize();
        }

        public override void DoFinish()
        {
            // Copies the note and the check page's results into the record that vmWareTools
            // exposes; the GUID was already set in the constructor.
            _vmWareTools.Note = myTocAddvmTools.Note;
            _vmWareTools.Size = myTocCheckBuild.vmToolsSize;
            _vmWareTools.version = myTocCheckBuild.vmToolsVersion;
            _vmWareTools.MD5 = myTocCheckBuild.vmToolsMD5;
            GC.Collect();
            
        }

        private void FormAddvmToolsWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including cancel, so any work still running on the check page
            // is stopped.
            myTocCheckBuild.abort();
        }

    }
}
