/*
 * Lets the user pick where a host goes in the vCenter inventory, either from a tree of folders,
 * datacenters and clusters of every connected vCenter or from a provider VDC list whose entries
 * each map to a vCenter folder. getPVDC starts a background task that fills pVDC and clears
 * taskRunning. OnActivate then builds the vCenter tree, restores the host's saved folder, waits on
 * that flag and fills the VCD tree. Switching views and validating both move the selection between
 * the trees by matching name, datacenter name, vCenter GUID and path.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using VpxClientCommon.WizardFramework;
using VMware.CustomControls;

namespace vpxeclient.Wizard.HostWizard
{
    public partial class TocAddVC : VpxClientCommon.WizardFramework.TocWzPage
    {
        /// <summary>
        /// Ties a folder description to its inventory entity. The entity constructor starts with an
        /// empty folder that drawTree and AddChildHosts fill in; the folder constructor leaves me
        /// null, which is enough for matching because chooseNode compares only folder fields.
        /// </summary>
        public class wizardFolders {
            public vimPXE.pxevCenterFolder folder;
            public Vmomi.ManagedEntity me;
            public wizardFolders(Vmomi.ManagedEntity _me) { folder = new vimPXE.pxevCenterFolder(); me = _me; }
            public wizardFolders(vimPXE.pxevCenterFolder _folder) { folder = _folder; me = null; }
        }

        /// <summary>
        /// The host being placed: its installationType gates the VCD view, and its vCenterFolder
        /// and pVDC.agentInstall seed the page in OnActivate.
        /// </summary>
        ESXHost Host;

        /// <summary>
        /// Set by each read or write of wizardFolder; VCenterGuid reads through it, so wizardFolder
        /// must have been read or set first.
        /// </summary>
        private wizardFolders mFolder;

        /// <summary>
        /// Written by the getPVDC worker only on success; while it is null OnActivate collapses the
        /// view-switch panel.
        /// </summary>
        private vimPXE.pxeVCD2vCenterFolder[] pVDC;
        private vimPXE.pxeTask restTask; 
        /// <summary>
        /// Written by both the UI thread and the worker; OnActivate spins on it until the worker
        /// clears it.
        /// </summary>
        private bool taskRunning;
        /// <summary>
        /// The "Provider VDC" root node, assigned only in OnActivate when pVDC is present; its
        /// children are what ValidateData and the radio handler search.
        /// </summary>
        private TreeNode viewVDCRootNode;

        public TocAddVC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both trees are docked to fill the same panel, so visibility alone decides which one
        /// shows; the VCD one starts hidden to match the checked vCenter radio button.
        /// </summary>
        public TocAddVC(VpxClientCommon.WizardFramework.TocWizard myBoss, ESXHost lHost)
        {
            InitializeComponent();

            mTitle = "vCenter Folders";
            mSubtitle = "Select where locate ESXi";
            mTocEntry = "vCenter Folders";
            Host = lHost;
            mWizard = myBoss;

            //init
            _splitContainerVCD.Dock = DockStyle.Fill;
            _treeViewVCenter.Dock = DockStyle.Fill;

            _splitContainerVCD.Visible = false;
        }

        /// <summary>
        /// The getter is true only when a VCD node is selected and the checkbox is both enabled
        /// (AfterSelect enables it for non-root nodes) and checked.
        /// </summary>
        public bool installVCDAgent
        {
            set { _chkInstall.Checked = value; }
            get {
                    // if no pVDC is chosen return false!
                    if (pVDCName == String.Empty) return false;

                    return _chkInstall.Enabled && _chkInstall.Checked;
            }
        }

        /// <summary>
        /// The setter compares only top-level nodes of the VCD tree and leaves the selection
        /// unchanged when none matches; the getter expects a selected node.
        /// </summary>
        public string PVDC
            {
                set {
                        foreach (TreeNode node in _treeViewVCD.Nodes) {
                            if (node.Text == value)
                                _treeViewVCD.SelectedNode = node;
                    }
                }
            get { return _treeViewVCD.SelectedNode.Text; }
        }

        /// <summary>
        /// For a provider VDC node the Name is its provideVDC value, for the root it is "root", and
        /// with nothing selected it is empty.
        /// </summary>
        public string pVDCName
        {
            get {
                    if (_treeViewVCD.SelectedNode != null)
                        return _treeViewVCD.SelectedNode.Name;
                    return String.Empty;
            }
        }
            

        public Guid VCenterGuid
        {
            get { return mFolder.folder.vCenterGuid; }
        }

        /// <summary>
        /// The getter re-reads the selected node's Tag on each call; the catch turns a missing
        /// selection into null. The setter needs a non-null value and selects the matching tree
        /// node unless the GUID is empty.
        /// </summary>
        public wizardFolders wizardFolder
        {
            get
            {
                try
                {
                    mFolder = _treeViewVCenter.SelectedNode.Tag as wizardFolders;
                    return mFolder;
                }
                catch { return null; }
            }

            set
            {
                mFolder = value;

                if (value.folder.vCenterGuid != Guid.Empty)
                    chooseNode(_treeViewVCenter.Nodes, mFolder);
            }
        }

        /// <summary>
        /// Returns without starting a task when no cloud director is registered or the host is not
        /// stateful, leaving pVDC unchanged and taskRunning false.
        /// </summary>
        public void getPVDC()
        {
            //reset the variable
            taskRunning = false;

            //if not VMCloud director registered then return
            if (Globals.VMCloudDirectors.Count == 0) return;
            if (Host.installationType != vimPXE.pxeInstallationType.stateful) return;

            //ask Rest
            restTask = Globals.PXEManager.getPVDC_task(Globals.VMCloudDirector.GUID);
            // Set before queuing so a wait loop in OnActivate sees true even if the worker has not
            // started yet.
            taskRunning = true;
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    taskRunning = true;
                    do
                    {
                        // Running sleeps 2 s and polls again; failed and aborted end the loop
                        // without touching pVDC; success stores the result. Any other status
                        // leaves the flag true and polls again at once.
                        switch (Globals.PXEManager.getTaskStatus(restTask.id))
                        {
                            case vimPXE.pxeTaskStatus.running:
                                Thread.Sleep(2000);
                                break;
                            case vimPXE.pxeTaskStatus.failed:
                                taskRunning = false;
                                break;
                            case vimPXE.pxeTaskStatus.success:
                                pVDC = (vimPXE.pxeVCD2vCenterFolder[])Globals.PXEManager.getTaskResult(restTask.id);
                                taskRunning = false;
                                break;
                            case vimPXE.pxeTaskStatus.aborted:
                                taskRunning = false;
                                break;
                        }
                    } while(taskRunning);

                }
                catch (Exception e) { Globals.LogException(e); }
                finally {
                    // Cleared even after an exception so the wait loop in OnActivate ends.
                    taskRunning = false;
                }

            });
           
        }

        /// <summary>
        /// drawTree must run before the wizardFolder setter, which looks for the saved folder among
        /// the new nodes. The wait loop pumps messages with DoEvents so the page keeps repainting
        /// while the worker polls.
        /// </summary>
        public override void OnActivate() {

            try {
                drawTree();
                wizardFolder = new wizardFolders(Host.vCenterFolder);

                installVCDAgent = Host.pVDC.agentInstall;

                while (taskRunning) {Thread.Sleep(200); Application.DoEvents(); }


                // fill _treeViewVCD with the provider VDCs and their vCenter folders
                if ((pVDC != null) && (Host.installationType == vimPXE.pxeInstallationType.stateful)) 
                {
                    splitContainer1.Panel1Collapsed = false;

                    //clear all elements of the view
                    _treeViewVCD.Nodes.Clear();
                    //add a root node
                    viewVDCRootNode = _treeViewVCD.Nodes.Add("root", "Provider VDC", 6, 6);

                    for (int i = 0; i < pVDC.Length; i++)
                    {
                        // Each provider VDC node uses its name as key and text; its Tag is the
                        // bare pxevCenterFolder, not a wizardFolders, which is why the matching
                        // code casts it directly.
                        TreeNode nodepVDC = viewVDCRootNode.Nodes.Add(pVDC[i].provideVDC, pVDC[i].provideVDC, 6, 6);
                        nodepVDC.Tag = pVDC[i].vCenterFolder;
                    }

                    // The view-switch panel opens only here, once viewVDCRootNode exists, so the
                    // radio handler never runs before it is built.
                    _treeViewVCD.ExpandAll();
                }
                else splitContainer1.Panel1Collapsed = true;
            } catch (Exception e) {Globals.LogException(e); }
        }

        /// <summary>
        /// In the VCD view the chosen provider VDC's folder is selected in the vCenter tree; the
        /// root has a null Tag and is rejected. In the vCenter view the provider VDC with the same
        /// folder is selected, and if none matches the selection stays cleared, so installVCDAgent
        /// becomes false.
        /// </summary>
        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData() {

            try {
                if (_radioButtonVCenter.Checked == false)
                {
                    if ((_treeViewVCD.SelectedNode != null) && (_treeViewVCD.SelectedNode.Tag != null))
                        chooseNode(_treeViewVCenter.Nodes, (vimPXE.pxevCenterFolder)_treeViewVCD.SelectedNode.Tag);
                    else {
                        VpxClientCommon.Util.Dialogs.ShowWarning("Folder not valid", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                        return PageValidationResult.Invalid;
                    }
                }
                //automatic insert vDC name in view
                else if (Host.installationType == vimPXE.pxeInstallationType.stateful && _treeViewVCD.GetNodeCount(true) > 1 && _treeViewVCenter.SelectedNode != null)
                {
                    _treeViewVCD.SelectedNode = null;

                    // Every node is checked with no early exit, so if several provider VDCs map to
                    // the same folder the last one stays selected.
                    foreach (TreeNode nodepVDCfolder in viewVDCRootNode.Nodes){
                            if (((vimPXE.pxevCenterFolder)nodepVDCfolder.Tag).Name == ((wizardFolders)_treeViewVCenter.SelectedNode.Tag).folder.Name &&
                                ((vimPXE.pxevCenterFolder)nodepVDCfolder.Tag).datacenterName == ((wizardFolders)_treeViewVCenter.SelectedNode.Tag).folder.datacenterName &&
                                ((vimPXE.pxevCenterFolder)nodepVDCfolder.Tag).vCenterGuid == ((wizardFolders)_treeViewVCenter.SelectedNode.Tag).folder.vCenterGuid &&
                                ((vimPXE.pxevCenterFolder)nodepVDCfolder.Tag).path == ((wizardFolders)_treeViewVCenter.SelectedNode.Tag).folder.path)
                                _treeViewVCD.SelectedNode = nodepVDCfolder;
                    }
                }


                // The vCenter root itself is not a valid place for a host; only datacenters,
                // folders and clusters pass.
                if (wizardFolder != null && wizardFolder.folder.Type != vimPXE.pxevCenterFolderType.vCenter)
                    return PageValidationResult.Valid;
                else
                {
                    VpxClientCommon.Util.Dialogs.ShowWarning("Folder not valid", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    return PageValidationResult.Invalid;
                }
            } catch (Exception e) { Globals.LogException(e); return PageValidationResult.Invalid; }
        }

        /// <summary>
        /// Wraps a bare folder so it can be matched against node Tags.
        /// </summary>
        private bool chooseNode(TreeNodeCollection nodes, vimPXE.pxevCenterFolder wizardFolder) {
            return chooseNode(nodes, new wizardFolders(wizardFolder));
        }

        /// <summary>
        /// Depth first in tree order, selects the first node whose four folder fields match and
        /// stops. Every Tag must be a wizardFolders, as drawTree sets them.
        /// </summary>
        private bool chooseNode(TreeNodeCollection nodes, wizardFolders wizardFolder) {
            if (nodes == null) return false;
            foreach (TreeNode node in nodes)
            {
                if (wizardFolder.folder.Name == (node.Tag as wizardFolders).folder.Name &&
                    wizardFolder.folder.datacenterName == (node.Tag as wizardFolders).folder.datacenterName &&
                    wizardFolder.folder.vCenterGuid == (node.Tag as wizardFolders).folder.vCenterGuid &&
                    wizardFolder.folder.path == (node.Tag as wizardFolders).folder.path){
                        _treeViewVCenter.SelectedNode = node;
                        return true;
                    }
                if (chooseNode(node.Nodes, wizardFolder)) return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the tree from scratch with one top-level node per connected vCenter;
        /// disconnected ones are skipped. An exception is logged and leaves whatever nodes were
        /// added so far.
        /// </summary>
        private void drawTree() {
            try
            {
                _treeViewVCenter.Nodes.Clear();
                foreach (VCenter vC in Globals.vCenter)
                {
                    if (vC.ConnectionState == vimPXE.HostSystemConnectionState.connected)
                    {
                        Vmomi.ManagedEntity me = vC.ServiceInstanceContent.RootFolder;
                        TreeNode node = _treeViewVCenter.Nodes.Add("vcenter", vC.InstanceName, 0, 0);

                        wizardFolders _wizardFolder = new wizardFolders(me);
                        _wizardFolder.folder.vCenterGuid = vC.GUID;
                        // The root entry has an empty datacenter name and path and the vCenter
                        // type, which ValidateData rejects.
                        _wizardFolder.folder.datacenterName = String.Empty;
                        _wizardFolder.folder.path = String.Empty;
                        _wizardFolder.folder.Name = vC.InstanceName;
                        _wizardFolder.folder.Type = vimPXE.pxevCenterFolderType.vCenter;

                        node.Tag = _wizardFolder;
                        // Expects the root entity to be a Folder.
                        AddChildHosts(_wizardFolder.folder, node, (me as Vmomi.Folder).GetChildEntity());
                    }
                }
                _treeViewVCenter.ExpandAll();
            }
            catch (Exception e) { Globals.LogException(e); }
        }

        /// <summary>
        /// Adds a node for every folder, datacenter and cluster below the given one, depth first;
        /// hosts are not places to put a host, so they are left out. A datacenter's own host
        /// folder is not shown: its folders and clusters hang below the datacenter. The path of a
        /// node is "./" and the names between the vCenter root and it.
        /// </summary>
        private void AddChildHosts(vimPXE.pxevCenterFolder parent, TreeNode node, System.Collections.IEnumerable children)
        {
            foreach (Vmomi.ManagedEntity me in children)
            {
                if (!(me is Vmomi.Folder || me is Vmomi.Datacenter || me is Vmomi.ClusterComputeResource)) continue;
                wizardFolders child = new wizardFolders(me);
                child.folder.vCenterGuid = parent.vCenterGuid;
                // The datacenter name comes from the nearest datacenter ancestor, so it is empty
                // above any datacenter.
                child.folder.datacenterName = me is Vmomi.Datacenter ? me.GetName() : parent.datacenterName;
                child.folder.Name = me.GetName();
                child.folder.Type = me is Vmomi.Datacenter ? vimPXE.pxevCenterFolderType.Datacenter
                    : me is Vmomi.Folder ? vimPXE.pxevCenterFolderType.Folder : vimPXE.pxevCenterFolderType.ClusterComputeResource;
                // Below root "vc1", datacenter "DC1" gets "./"; a folder "F" under DC1 gets
                // "./DC1"; a cluster inside F gets "./DC1/F".
                child.folder.path = parent.Type == vimPXE.pxevCenterFolderType.vCenter ? "./"
                    : (parent.path == "./" ? "./" + parent.Name : parent.path + "/" + parent.Name);
                // Datacenters and clusters share the closed and open folder images, 3 and 4.
                TreeNode childNode = node.Nodes.Add(child.folder.Name, child.folder.Name, 3, 4);
                childNode.Tag = child;
                // Clusters add no children, so they are always leaves.
                if (me is Vmomi.Datacenter)
                    AddChildHosts(child.folder, childNode, (me as Vmomi.Datacenter).GetHostFolder().GetChildEntity());
                else if (me is Vmomi.Folder)
                    AddChildHosts(child.folder, childNode, (me as Vmomi.Folder).GetChildEntity());
            }
        }

        /// <summary>
        /// Switching to the vCenter view selects the vCenter node for the chosen provider VDC's
        /// folder. Switching to the VCD view selects the provider VDC whose folder matches the
        /// vCenter selection; with no match, the selection is cleared.
        /// </summary>
        private void _radioButtonVCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (_radioButtonVCenter.Checked)
            {
                _treeViewVCenter.Visible = true;
                _splitContainerVCD.Visible = false;

                if (_treeViewVCD.SelectedNode != null && _treeViewVCD.SelectedNode.Tag != null)
                {
                    // find the right vCenter folder
                    chooseNode(_treeViewVCenter.Nodes, (vimPXE.pxevCenterFolder)_treeViewVCD.SelectedNode.Tag);
                }
            }
            else
            {
                _treeViewVCenter.Visible = false;
                _splitContainerVCD.Visible = true;

                if (_treeViewVCenter.SelectedNode != null)
                {
                    //try to search a node corresponding to the selected vCenter folder into the tree

                        foreach (TreeNode nodepVDCfolder in viewVDCRootNode.Nodes)
                        {
                            // find the node which represent the vCenter folder selected
                            if (((vimPXE.pxevCenterFolder)nodepVDCfolder.Tag).Name == ((wizardFolders)_treeViewVCenter.SelectedNode.Tag).folder.Name &&
                                ((vimPXE.pxevCenterFolder)nodepVDCfolder.Tag).datacenterName == ((wizardFolders)_treeViewVCenter.SelectedNode.Tag).folder.datacenterName &&
                                ((vimPXE.pxevCenterFolder)nodepVDCfolder.Tag).vCenterGuid == ((wizardFolders)_treeViewVCenter.SelectedNode.Tag).folder.vCenterGuid &&
                                ((vimPXE.pxevCenterFolder)nodepVDCfolder.Tag).path == ((wizardFolders)_treeViewVCenter.SelectedNode.Tag).folder.path)
                            {
                                _treeViewVCD.SelectedNode = nodepVDCfolder;
                                return;
                            }
                        }
                }

                _treeViewVCD.SelectedNode = null;

            }
        }

        /// <summary>
        /// Any node but the "root" one added in OnActivate enables the checkbox.
        /// </summary>
        private void _treeViewVCD_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Name != "root") _chkInstall.Enabled = true;
            else _chkInstall.Enabled = false;
        }
    }
}
