/*
 * Shows the VMware Tools builds held in Globals.vmTools in a read-only grid, and lets the user add
 * a build, change its note or delete it from the grid's context menu. Adding runs a wizard and
 * then uploads the chosen file on a thread-pool thread: vmToolsAdd registers the build, and
 * vmToolsAddSplit then sends each block. Progress and cleanup are passed back to the UI thread
 * with BeginInvoke or Invoke. The shared Globals.uploadRunning flag allows one upload at a time
 * and disables the Add item, while abortUpload, set from the stop picture, is checked before each
 * block. After every change the grid is rebuilt from Globals.vmTools.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Windows.Forms;
using VMware.CustomControls.GridViewEx.ContextMenu;
using VMware.CustomControls.GridViewEx.Painters;
using VMware.CustomControls.GridViewEx;
using VMware.CustomControls.GridViewEx.Columns;
using vpxeclient.Controls.GridView;
using vimPXE;
using vpxeclient.Wizard.AddvmToolsWizard;

namespace vpxeclient.View
{
    public partial class cltvmTools : UserControl
    {
        /// <summary>
        /// Written on the UI thread by _picAbortupload_Click and read by the upload worker before
        /// each block and in its catch.
        /// </summary>
        private bool abortUpload = false;
        /// <summary>
        /// Set only by the constructor that takes a parent; while it is null, Load leaves the grid
        /// empty.
        /// </summary>
        private pvMainPXE mainParent;
        /// <summary>
        /// Cleared by PXEManager_buildFileAddCompleted and polled by waitUpload.
        /// </summary>
        private bool uploading;
        /// <summary>
        /// Holds the Result of the completed-add event, or false when reading it throws.
        /// </summary>
        private bool uploadResult = false;

        public cltvmTools()
        {
            InitializeComponent();
        }

        public cltvmTools(pvMainPXE myParent)
            : this()
        {
            mainParent = myParent;
            // Re-evaluates the Add command each time the context menu opens; the parameterless
            // constructor does not hook this.
            _gridRepository.ContextMenuManager.MenuInitializing += new MenuInitializingEventHandler(ContextMenuManager_MenuInitializing);
        }

        /// <summary>
        /// Returns the index of the first selected row, or -1 when nothing is selected; the
        /// designer turns MultiSelect off, so at most one row can be selected.
        /// </summary>
        public int SelectedRow
        {
            get
            {
                if (_gridRepository.SelectedRows.Count > 0)
                {
                    return _gridRepository.SelectedRows[0].Index;
                }
                else
                {
                    return -1;
                }
            }

        }

        /// <summary>
        /// Empties only the grid; Globals.vmTools is untouched, so the next refresh shows the same
        /// builds again.
        /// </summary>
        public void Clear()
        {
            _gridRepository.Rows.Clear();
        }

        public void Close()
        {
            Clear();
        }


        public void RefreshRepositoryGrid()
        {
            // Passes the current selection so that the same row position is selected again after
            // the rebuild.
            RefreshRepositoryGrid(SelectedRow);
        }

        private void AddvmTools()
        {
            try
            {
                // The flag is shared across the program; it is set only after the wizard returns
                // OK and cleared by the worker's finally block.
                if (Globals.uploadRunning)
                {
                    VpxClientCommon.Util.Dialogs.ShowWarning("Only one upload for time is upported", "Multiple upload");
                    return;
                }
                using (FormAddvmToolsWizard frmUploadvmTools = new FormAddvmToolsWizard())
                {
                    frmUploadvmTools.Run(this.ParentForm);
                    // Lets pending window messages run so the screen repaints after the wizard
                    // closes and before the upload starts.
                    Application.DoEvents();
                    if (frmUploadvmTools.DialogResult == DialogResult.OK)
                    {
                        // Set before the worker is queued, so that a second Add is refused while
                        // this upload runs.
                        Globals.uploadRunning = true;
                        abortUpload = false;
                        pxeFileSplitInfo split = new pxeFileSplitInfo();

                        split.blockSize = Settings.GlobalSettings.DownloadBlockSize;
                        // Rounds up to whole blocks: a Size of 2,500,000 with a block size of
                        // 1,048,576 gives 2.38, so 3 blocks. A Size of 0 gives 0 blocks.
                        // Convert.ToInt16 throws OverflowException above 32,767 blocks, and the
                        // outer catch then logs and reports the error.
                        split.totalNumberSplit = (int)(Convert.ToInt16(Math.Ceiling(frmUploadvmTools.vmWareTools.Size / (double)split.blockSize)));
                        // The bar later receives the zero-based block index from
                        // incPBUploadVMTools.
                        _lblProgressUploadVMTools.Maximum = split.totalNumberSplit;
                        _groupProgressBar.Text = String.Format("Uploading VMTools Version {0}", frmUploadvmTools.vmWareTools.version);
                        ThreadPool.QueueUserWorkItem(new WaitCallback(delegate
                        {
                            try
                            {
                                // Registers the build and its split layout first; when this
                                // returns false, no block is sent and only the finally block runs.
                                if (Globals.PXEManager.vmToolsAdd(frmUploadvmTools.vmWareTools, split))
                                {
                                    // Controls may only be touched on the UI thread, so each
                                    // visibility change is queued there with BeginInvoke.
                                    _lblProgressUploadVMTools.BeginInvoke(new VisibleCallback(_pbUploadVMToolsVisible), new object[] { true });
                                    _lblProgressUploadVMTools.BeginInvoke(new VisibleCallback(lblProgressUploadVMToolVisible), new object[] { true });
                                    // Byte offset into vmToolsFile where the next block starts.
                                    int index = 0;
                                    for (int i = 0; i < split.totalNumberSplit; i++)
                                    {

                                        // Checked before each block; the return still runs the
                                        // finally block, which hides the progress group, refreshes
                                        // the grid, clears uploadRunning and deletes extractDir.
                                        if (abortUpload)
                                        {
                                            Globals.log.ErrorFormat("{0} upload aborted from user", frmUploadvmTools.vmWareTools.version);
                                            this.BeginInvoke(new SetNoArgsDelegate(delegate() { RefreshRepositoryGrid(); }));
                                            return;
                                        }
                                        else
                                        {
                                            Application.DoEvents();
                                        }
                                        // Shrinks only the last block. With Size 2,500,000 and
                                        // blocks of 1,048,576, the third block starts at
                                        // 2,097,152, so blockSize becomes 402,848. The change is
                                        // stored in split itself and is sent with that block.
                                        if ((index + split.blockSize) > frmUploadvmTools.vmWareTools.Size)
                                        {
                                            split.blockSize = frmUploadvmTools.vmWareTools.Size - index;//la dimensione dell'ultimo pezzo
                                        }
                                        Byte[] block = new Byte[split.blockSize];



                                        Buffer.BlockCopy(frmUploadvmTools.vmToolsFile, index, block, 0, split.blockSize);
                                        Application.DoEvents();
                                        index = index + split.blockSize;//aggiorna la posizione
                                        // Zero-based index of the block sent to the server; the
                                        // log and the label show it plus one.
                                        split.split = i;
                                        Globals.log.InfoFormat("Upload VMware Tools build:{0} size{1} MD5{2} Part{3}\\{4}", frmUploadvmTools.vmWareTools.version, frmUploadvmTools.vmWareTools.Size, frmUploadvmTools.vmWareTools.MD5, split.split + 1, split.totalNumberSplit);
                                        _lblProgressUploadVMTools.BeginInvoke(new incLabelUploadCallback(inclblProgressUploadVMTools), new object[] { split.split + 1, split.totalNumberSplit });
                                        _lblProgressUploadVMTools.BeginInvoke(new incProgressBarCallback(incPBUploadVMTools), new object[] { split.split });
                                        // Invoke waits until the error dialog has been queued and
                                        // run on the UI thread; the return then goes through the
                                        // finally block.
                                        if (!(Globals.PXEManager.vmToolsAddSplit(block, frmUploadvmTools.vmWareTools, split)))
                                        {
                                            this.Invoke(new SetNoArgsDelegate(delegate() { VpxClientCommon.Util.Dialogs.ShowError(string.Format("{0} failed to upload", frmUploadvmTools.vmWareTools.version)); }));
                                            Globals.log.ErrorFormat("{0} failed to upload", frmUploadvmTools.vmWareTools.version);
                                            GC.Collect();
                                            return;
                                        }


                                    }
                                    _lblProgressUploadVMTools.BeginInvoke(new VisibleCallback(_pbUploadVMToolsVisible), new object[] { false });
                                    _lblProgressUploadVMTools.BeginInvoke(new VisibleCallback(lblProgressUploadVMToolVisible), new object[] { false });

                                    GC.Collect();

                                    // Added before the finally block queues its refresh, so the
                                    // rebuilt grid already lists the new build.
                                    Globals.vmTools.Add(frmUploadvmTools.vmWareTools);

                                }
                            }

                            catch (Exception er)
                            {

                                // An exception raised while abortUpload is set is logged as a user
                                // abort rather than reported as an upload error.
                                if (abortUpload)
                                {
                                    Globals.log.ErrorFormat("{0} upload aborted from user", frmUploadvmTools.vmWareTools.version);
                                    this.BeginInvoke(new SetNoArgsDelegate(delegate() { RefreshRepositoryGrid(); }));
                                    return;
                                }
                                Globals.LogException(er);
                                this.BeginInvoke(new SetNoArgsDelegate(delegate() { VpxClientCommon.Util.Dialogs.ShowError("Error to upload files"); }));
                            }

                            finally
                            {
                                // Runs on every exit path of the worker. The UI reset is queued to
                                // the UI thread, while the extract directory is deleted here on
                                // the worker thread.
                                this.BeginInvoke(new SetNoArgsDelegate(delegate()
                                {
                                    _groupProgressBar.Hide();
                                    _gridRepository.Enabled = true;
                                    RefreshRepositoryGrid();
                                    Globals.uploadRunning = false;
                                }));
                                Settings.deleteDirectory(frmUploadvmTools.extractDir);
                            }
                        }));

                    }
                }
            }
            catch (Exception er)
            {
                // Catches failures from the wizard and from the setup that happens before the
                // worker is queued.
                Globals.LogException(er);
                this.BeginInvoke(new SetNoArgsDelegate(delegate() { VpxClientCommon.Util.Dialogs.ShowError("Error to upload files"); }));
            }
        }

        /// <summary>
        /// Fills the grid only when the control was built with a parent, then selects the first row
        /// if there is one.
        /// </summary>
        private void cltRepository_Load(object sender, EventArgs e)
        {
            if (mainParent != null)
            {
                RefreshRepositoryGrid();
                if (_gridRepository.Rows.Count > 0)
                    _gridRepository.Rows[0].Selected = true;
            }
        }

        void ContextMenuManager_MenuInitializing(object sender, MenuInitializingEventArgs e)
        {
            // Disables Add while any upload is running, so the user cannot start a second upload.
            _mnuAdd.Enabled = (!Globals.uploadRunning);
        }

        /// <summary>
        /// Refuses to delete a build that any host in Globals.Hosts references through vmToolGuid.
        /// Otherwise it asks for confirmation and removes the build on the server.
        /// </summary>
        private void deleteVMTools()
        {
            try
            {
                if (_gridRepository.SelectedRows.Count > 0)
                {

                    // The hidden _ColGUID column holds the GUID stored by RefreshRepositoryGrid;
                    // it is turned back into a Guid here to key Globals.vmTools.
                    Guid g = new Guid(_gridRepository.Rows[SelectedRow].Cells["_ColGUID"].Value.ToString());
                    foreach (ESXHost host in Globals.Hosts)
                    {
                        if (host.vmToolGuid == g)
                        {
                            VpxClientCommon.Util.Dialogs.ShowError(string.Format("Host {0} depend use VMTools Build {1}",
                                host.fullyQualifiedDomainName,
                                Globals.vmTools[g].version),
                                "Cannot remove build"
                                );
                            Globals.log.ErrorFormat("Cannot remove build - Host {0} depend use VMTools Build {1}",
                                host.fullyQualifiedDomainName,
                                Globals.vmTools[g].version
                                );
                            return;
                        }
                    }

                    if (VpxClientCommon.Util.Dialogs.ShowYesNoQs(string.Format("Are you sure delete VMTools Build {0} ? ", Globals.vmTools[g].version), "Remove VMtools") == DialogResult.Yes)
                    {
                        // The local list drops the build only when the server reports success; the
                        // grid is rebuilt either way.
                        if (Globals.PXEManager.vmToolsRemove(g))
                            Globals.vmTools.Remove(g);
                        RefreshRepositoryGrid();
                    }
                }
            }
            catch (Exception er)
            {
                Globals.LogException(er);
                // A failure while refreshing inside the handler is swallowed, so no second
                // exception escapes.
                try
                {
                    RefreshRepositoryGrid();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// For part 2 of 3 the text is "Progress : Part2\3"; once part equals total it becomes
        /// "Progress : Done".
        /// </summary>
        private void inclblProgressUploadVMTools(int part, int total)
        {
            if (part != total)
            {
                _lblProgressUploadVMTools.Text = string.Format("Progress : Part{0}\\{1}", part, total);
            }
            else
            {
                _lblProgressUploadVMTools.Text = string.Format("Progress : Done");
            }
        }

        /// <summary>
        /// The value is the zero-based block index, so it lies between 0 and Maximum minus one.
        /// </summary>
        private void incPBUploadVMTools(int value)
        {
            _lblProgressUploadVMTools.Value = value;
        }

        /// <summary>
        /// Toggles the whole group, including the abort picture; _pbUploadVMToolsVisible toggles
        /// only the bar.
        /// </summary>
        private void lblProgressUploadVMToolVisible(bool Visible)
        {
            _groupProgressBar.Visible = Visible;
        }

        /// <summary>
        /// Looks up the selected build by its hidden GUID, opens the note dialog on it, and on OK
        /// sends the build to vmToolsUpdate and refreshes the grid.
        /// </summary>
        private void modifyVMTools()
        {
            try
            {
                if (_gridRepository.SelectedRows.Count > 0)
                {

                    pxeVMwareTool build = Globals.vmTools[new Guid(_gridRepository.Rows[SelectedRow].Cells["_ColGUID"].Value.ToString())];
                    using (FormChangevmToolsNote frmChangeNote = new FormChangevmToolsNote(build))
                    {
                        if (frmChangeNote.ShowDialog() == DialogResult.OK)
                        {
                            Globals.PXEManager.vmToolsUpdate(build);
                            RefreshRepositoryGrid();
                        }
                    }

                }
            }
            catch (Exception er)
            {
                Globals.LogException(er);
            }
        }

        private void PXEManager_buildFileAddCompleted(object sender, buildFileAddCompletedEventArgs e)
        {
            try
            {
                // Reading Result can throw, for example when the asynchronous call failed; that
                // case is logged and counted as a failed upload.
                uploadResult = e.Result;

            }
            catch (Exception er)
            {
                Globals.LogException(er);
                uploadResult = false;
            }
            finally
            {
                // Cleared on every path, so that waitUpload stops polling.
                uploading = false;
            }
        }

        /// <summary>
        /// Rebuilds every row from Globals.vmTools by position, so row i always matches list entry
        /// i until the next change.
        /// </summary>
        private void RefreshRepositoryGrid(int _selectedRow)
        {
            _gridRepository.Rows.Clear();
            for (int i = 0; i < Globals.vmTools.Count; i++)
            {
                _gridRepository.Rows.Add();
                _gridRepository.Rows[i].Cells["_ColGUID"].Value = Globals.vmTools[i].GUID;
                _gridRepository.Rows[i].Cells["_ColBuild"].Value = Globals.vmTools[i].version;
                (_gridRepository.Rows[i].Cells["_ColBuild"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Properties.Resources.vmtools;
                _gridRepository.Rows[i].Cells["_ColNote"].Value = Globals.vmTools[i].Note;
                _gridRepository.Rows[i].Cells["_ColMD5"].Value = Globals.vmTools[i].MD5;
                string strSize = string.Empty;

                // Sizes under 1024 are shown in bytes; larger sizes are divided by 1024 with
                // integer division, so 5,000 shows as "4 KBytes". A Size of 0 prints no digits,
                // because "#,#" drops a lone zero.
                if (Globals.vmTools[i].Size < 1024)
                {
                    strSize = string.Format("{0,10} Bytes", Globals.vmTools[i].Size.ToString("#,#"));
                }
                else
                {
                    strSize = string.Format("{0,10} KBytes", (Globals.vmTools[i].Size / 1024).ToString("#,#"));
                }
                _gridRepository.Rows[i].Cells["_ColSize"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                _gridRepository.Rows[i].Cells["_ColSize"].Value = strSize;

            }
            // If the old index is past the new row count, for example after the last row is
            // deleted or when the grid is empty, the indexer throws, the empty catch swallows it
            // and no row stays selected. An index of -1 selects the first row.
            try
            {
                if (_selectedRow != -1)
                {
                    _gridRepository.Rows[_selectedRow].Selected = true;
                }
                else
                {
                    _gridRepository.Rows[0].Selected = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Blocks the calling thread, checking once per second until the completed-add handler
        /// clears uploading.
        /// </summary>
        private void waitUpload()
        {
            while (uploading)
            {
                Thread.Sleep(1000);
            }
        }

        private void _btnAddBuild_Click(object sender, EventArgs e)
        {
            AddvmTools();
        }

        private void _btnHostStateEdit_Click(object sender, EventArgs e)
        {
        }

        private void _gridFiles_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Having a handler attached keeps DataGridView from showing its default error dialog for
        /// cell data errors.
        /// </summary>
        private void _gridRepository_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void _gridRepository_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int i = _gridRepository.SelectedRows.Count;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Context-menu commands forward to the same methods that the buttons use.
        /// </summary>
        private void _mnuAdd_Executed(object sender, EventArgs e)
        {
            AddvmTools();
        }

        private void _mnuDelete_Executed(object sender, EventArgs e)
        {
            deleteVMTools();
        }

        private void _mnuModify_Executed(object sender, EventArgs e)
        {
            modifyVMTools();
        }

        /// <summary>
        /// Shows or hides only the progress bar; the surrounding group is handled separately by
        /// lblProgressUploadVMToolVisible.
        /// </summary>
        private void _pbUploadVMToolsVisible(bool Visible)
        {
            _lblProgressUploadVMTools.Visible = Visible;
        }

        private void _picAbortupload_Click(object sender, EventArgs e)
        {

            if (VpxClientCommon.Util.Dialogs.ShowYesNoQs("Are you sure to cancel the upload?", "Abort upload") == DialogResult.Yes)
            {

                // The flag takes whatever PXEManager.abortUpload returns, so the worker stops,
                // before its next block, only when that call returns true.
                abortUpload = Globals.PXEManager.abortUpload();
            }
        }

        private void _tlBuild_Paint(object sender, PaintEventArgs e)
        {
        }
    }

}
