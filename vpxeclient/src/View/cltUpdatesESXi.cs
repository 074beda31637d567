/*
 * Shows the ESXi update bundles held in Globals.updatesESXi as a read-only grid and renders the
 * selected entry's details as RTF in the bulletin box. Add, note-edit and delete run from the
 * grid's context menu. RefreshRepositoryGrid rebuilds every row from the shared collection and
 * then reselects one, which drives refreshBulletin either directly or through the selection
 * handler. Adding runs a wizard on the UI thread, then uploads each chosen bundle in fixed-size
 * blocks through Globals.PXEManager on a thread-pool worker, which marshals progress back with
 * Invoke or BeginInvoke. Globals.uploadRunning blocks a second upload and disables the Add
 * command, while abortUpload is the per-control flag the worker polls between blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using vimPXE;
using VMware.CustomControls.GridViewEx.Columns;
using System.IO;
using VpxClientCommon.Util;
using System.Threading;
using VMware.CustomControls.GridViewEx;
using vpxeclient.Wizard.AddUpdateESXiWizard;

namespace vpxeclient.View
{
    public partial class cltUpdatesESXi : UserControl
    {
        /// <summary>
        /// Set by the worker when reading a bundle fails and by the abort picture's click handler.
        /// The worker checks it before each block, and in its catch to decide whether to show an
        /// error box. Each upload run resets it to false at its start.
        /// </summary>
        private bool abortUpload = false;
        /// <summary>
        /// cltRepository_Load fills the grid only when this is non-null, so a control built with
        /// the parameterless constructor stays empty on load.
        /// </summary>
        private pvMainPXE mainParent;
        public cltUpdatesESXi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so that InitializeComponent has created every
        /// control before this body touches them.
        /// </summary>
        public cltUpdatesESXi(pvMainPXE myParent) : this()
        {
            mainParent = myParent;

            // Moves the progress box from its designer position to the top of the bulletin panel,
            // where it stays hidden until an upload starts.
            _groupProgressBar.Location = new Point(201, 3);
            _groupProgressBar.Visible = false;
            // The handler runs each time the grid's context menu opens, so the Add command's
            // enabled state reflects the current upload flag.
            this._gridRepository.ContextMenuManager.MenuInitializing += new VMware.CustomControls.GridViewEx.ContextMenu.MenuInitializingEventHandler(this.ContextMenuManager_MenuInitializing);
        }
                
        /// <summary>
        /// Get index of selected grid's row
        /// </summary>
        public int SelectedRow {
            // Returns the index of the first selected row, or -1 when nothing is selected.
            // MultiSelect is off, so at most one row is ever selected.
            get
            {
                if (_gridRepository.SelectedRows.Count > 0)
                    return _gridRepository.SelectedRows[0].Index;
                else
                    return -1;
            }
        }        

        #region Repository
        /// <summary>
        /// Removes only the grid rows. Globals.updatesESXi and the bulletin text are left
        /// unchanged.
        /// </summary>
        public  void Clear()
        {
            this._gridRepository.Rows.Clear();
        }
        public void Close()
        {
            this.Clear();
        }

        /// <summary>
        /// Passes the current index so the rebuild can restore the selection. A -1 makes the
        /// overload select the first row instead.
        /// </summary>
        public void RefreshRepositoryGrid()
        {
            RefreshRepositoryGrid(this.SelectedRow);
        }

        /// <summary>
        /// Refuses to start while Globals.uploadRunning is set, then shows the wizard modally. On
        /// OK it sets the flag and queues the upload on the thread pool, so this method returns
        /// before any data is sent. The outer catch covers only the wizard and the queueing, not
        /// exceptions raised later inside the worker.
        /// </summary>
        private void AddUpdateESXi()
        {
            try
            {   //Only One Upload for time
                if (Globals.uploadRunning)
                {
                    Dialogs.ShowWarning("Only one upload for time is upported", "Multiple upload");
                    return;
                }
                using (AddUpdateESXiWizard myFormAdd = new AddUpdateESXiWizard())
                {
                    myFormAdd.Run(this.ParentForm);
                    
                    System.Windows.Forms.Application.DoEvents();
                    if (myFormAdd.DialogResult == DialogResult.OK)
                    {
                        // Set on the UI thread before queueing, so a second Add cannot start an
                        // overlapping upload. The worker's outer finally clears it however the
                        // worker ends.
                        Globals.uploadRunning = true;
                        ThreadPool.QueueUserWorkItem(new WaitCallback(
                            x =>
                            {
                                this.abortUpload = false;
                                byte[] dataSplit = null;
                                // Position in myFormAdd.mylbl, the path list read alongside the
                                // updateESXi enumeration. It advances only after the file at that
                                // position has been read.
                                int numPackage = 0;
                                try
                                {
                                foreach (pxeUpdateESXi update in myFormAdd.updateESXi)
                                {
                                    #region Upload Bundle
                                    byte[] data = null;
                                    try
                                    {
                                        string file = myFormAdd.mylbl[numPackage].Path;
                                        if (File.Exists(file))
                                        {
                                            // The whole bundle is loaded into memory once, and
                                            // each block is later copied out of this array.
                                            data = File.ReadAllBytes(file);
                                            numPackage++;
                                        }
                                        else
                                        {
                                            // A missing file is logged and its bundle skipped
                                            // without any call to the server.
                                            Globals.log.ErrorFormat("File {0} not exist", file);
                                            continue;
                                        }
                                        
                                    }
                                    catch (Exception exc)
                                    {
                                        // Any read failure sets the abort flag and breaks the
                                        // loop, so the remaining bundles are not attempted.
                                        this.abortUpload = true;
                                        Globals.log.ErrorFormat("{0} upload aborted for error {1}", update.property.version,exc.Message);
                                        break;
                                    }

                                    pxeFileSplitInfo fileSplitInfo = new pxeFileSplitInfo();
                                    fileSplitInfo.blockSize = Settings.GlobalSettings.DownloadBlockSize;
                                    // The block count is property.Size divided by the block size,
                                    // rounded up. For example, a Size of 10,000,000 with a block
                                    // size of 4,194,304 gives 2.38, so 3 blocks. Convert.ToInt16
                                    // throws an OverflowException above 32,767 blocks.
                                    fileSplitInfo.totalNumberSplit = System.Convert.ToInt16(Math.Ceiling((double)update.property.Size / (double)fileSplitInfo.blockSize));


                                    // Invoke waits for the UI thread, so the bar's Maximum is set
                                    // before any block is reported.
                                    this.Invoke(new SetNoArgsDelegate(() => { this._pbUploadUpdateESXi.Maximum = fileSplitInfo.totalNumberSplit; }));

                                #endregion
                                    try
                                    {
                                        try
                                        {
                                            // Registers the bundle with the server before any data
                                            // is sent. A false result skips the upload and the
                                            // local add without showing a message.
                                            if (Globals.PXEManager.UpdateESXiAdd(update, fileSplitInfo))
                                            {
                                                // Cleared only after registration succeeds, so the
                                                // update object passed along with every block below
                                                // carries no metadata.
                                                update.MetadataBin = null; // Delete metadata

                                                this.BeginInvoke(new VisibleCallback(_groupProgressBarVisible), new object[] { true });
                                                int offset = 0;

                                                #region Upload file
                                                for (int i = 0; i < fileSplitInfo.totalNumberSplit; i++)
                                                {
                                                    System.Windows.Forms.Application.DoEvents();
                                                    // Checked before each block, so a cancel takes
                                                    // effect between blocks. The return also skips the
                                                    // remaining bundles, while both finally blocks still
                                                    // run.
                                                    if (this.abortUpload)
                                                    {
                                                        Globals.log.ErrorFormat("{0} upload aborted from user", update.property.version);
                                                        return;
                                                    }

                                                    // Shortens the last block to the bytes that remain,
                                                    // and sends that shortened size with it. With Size
                                                    // 10,000,000 and blocks of 4,194,304, the third
                                                    // block starts at 8,388,608 and is trimmed to
                                                    // 1,611,392 bytes.
                                                    if ((offset + fileSplitInfo.blockSize) > update.property.Size)
                                                        fileSplitInfo.blockSize = (update.property.Size - offset);

                                                    dataSplit = new byte[fileSplitInfo.blockSize];
                                                    // The offsets come from property.Size, not from the
                                                    // length of the file read. If the file is shorter,
                                                    // BlockCopy throws and the catch below handles it.
                                                    Buffer.BlockCopy(data, offset, dataSplit, 0, fileSplitInfo.blockSize);
                                                    System.Windows.Forms.Application.DoEvents();
                                                    offset += fileSplitInfo.blockSize;
                                                    // Zero-based block number sent with the block. The
                                                    // log and the label show it one-based.
                                                    fileSplitInfo.split = i;

                                                    Globals.log.InfoFormat("Upload Update ESXi build:{0} size{1} MD5{2} Part{3}\\{4}", update.property.version, update.property.Size, update.property.MD5, fileSplitInfo.split + 1, fileSplitInfo.totalNumberSplit);

                                                    // BeginInvoke queues the label update without
                                                    // waiting on the UI thread. When part equals total,
                                                    // the label reads Done.
                                                    this.BeginInvoke(new incLabelUploadCallback(inclblProgressUploadUpdateESXi), new object[] { fileSplitInfo.split + 1, fileSplitInfo.totalNumberSplit });

                                                    _pbUploadUpdateESXi.BeginInvoke(new incProgressBarCallback(incPBUploadUpdateESXi), new object[] { fileSplitInfo.split });

                                                    // A false result from UpdateESXiSplit ends the whole
                                                    // run. The error box is shown synchronously, then
                                                    // the lambda returns and the remaining bundles are
                                                    // skipped.
                                                    if (!Globals.PXEManager.UpdateESXiSplit(dataSplit, update, fileSplitInfo))
                                                    {
                                                        SetNoArgsDelegate ds = delegate() { Dialogs.ShowError(string.Format("{0} failed to upload", update.property.version)); };

                                                        this.Invoke(new SetNoArgsDelegate(ds));
                                                        Globals.log.ErrorFormat("{0} failed to upload", update.property.version);
                                                        GC.Collect();
                                                        return;
                                                    }
                                                }
                                                #endregion

                                                // Reached only after every block succeeds. The
                                                // bundle then joins the shared collection and the
                                                // grid is rebuilt on the UI thread.
                                                Globals.updatesESXi.Add(update);
                                                this.BeginInvoke(new SetNoArgsDelegate(delegate() { RefreshRepositoryGrid(); }));
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // Exceptions raised after a user abort are dropped
                                            // silently. Any other exception is logged and shown,
                                            // and the loop moves on to the next bundle.
                                            if (abortUpload == false)
                                            {
                                                Globals.LogException(exc);
                                                this.BeginInvoke(new SetNoArgsDelegate(() => { Dialogs.ShowError("Error to upload files"); }));
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        // Runs after every bundle, whether it finished, failed,
                                        // was cancelled or returned early. It hides the progress
                                        // box.
                                        this.BeginInvoke(new VisibleCallback(_groupProgressBarVisible), new object[] { false });
                                        GC.Collect();
                                    }
                                }
                                }
                                finally
                                {
                                    // Runs on every exit path of the worker, including returns and
                                    // breaks, so the Add command becomes available again.
                                    Globals.uploadRunning = false;
                                }
                            }
                            ));
                    }
                }
            }
            catch (Exception exc)
            {
                // Runs on the UI thread and covers failures while showing the wizard or queueing
                // the work.
                Globals.LogException(exc);
                this.BeginInvoke(new SetNoArgsDelegate(() => { Dialogs.ShowError("Error to upload files"); }));
            }
        }

        #endregion

        #region Event Manager

        /// <summary>
        /// Populates the grid on first display. Selecting row 0 also raises SelectionChanged, which
        /// fills the bulletin.
        /// </summary>
        private void cltRepository_Load(object sender, EventArgs e)
        {
            if (this.mainParent != null)
            {
                this.RefreshRepositoryGrid();
                if (this._gridRepository.Rows.Count > 0)
                    this._gridRepository.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Enables the Add command only while no upload is running.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void ContextMenuManager_MenuInitializing(object sender, VMware.CustomControls.GridViewEx.ContextMenu.MenuInitializingEventArgs e)
        {
            _mnuAdd.Enabled = !Globals.uploadRunning;
        }

        /// <summary>
        /// Finds the entry through the hidden GUID column of the selected row. If that entry's pool
        /// holds more than one entry and the user agrees, the whole pool is removed through a
        /// server task, and the local collection is not changed here. Otherwise only this entry is
        /// removed, both locally and on the server. Any exception is logged and the grid refresh
        /// retried, with further errors ignored.
        /// </summary>
        private void deleteUpdateESXi() {
            try
            {
                if (_gridRepository.SelectedRows.Count > 0)
                {
                    Guid GUID = new Guid(this._gridRepository.Rows[SelectedRow].Cells["_ColGUID"].Value.ToString());

                    if (Dialogs.ShowYesNoQs(string.Format("Are you sure delete the ESXi Update Build {0} ? ", Globals.updatesESXi[GUID].property.version), "Remove ESXi Update") == DialogResult.Yes)
                    {
                        Guid poolGUID = Globals.updatesESXi[GUID].poolGuid;
                        // The second question is asked only for pools with several entries.
                        // Answering No falls through to removing the single entry.
                        if (Globals.updatesESXi.PoolCount(Globals.updatesESXi[GUID].poolGuid) > 1 && Dialogs.ShowYesNoQs("Do yo want remove all pool's patches  ? ", "Remove ESXi Updates") == DialogResult.Yes)
                        {
                            Globals.PXEManager.updateESXiRemovePool_task(Globals.updatesESXi[GUID].poolGuid);
                        }
                        else
                        {
                            Globals.updatesESXi.Remove(GUID);
                            Globals.PXEManager.updateESXiRemove(GUID);
                        }
                        RefreshRepositoryGrid();
                    }
                }
            }
            catch (Exception exc)
            {
                Globals.LogException(exc);
                try { RefreshRepositoryGrid(); } catch { }
            }
        }
        /// <summary>
        /// Example: part 2 of 3 shows "Progress : Part2\3", and part 3 of 3 shows "Progress :
        /// Done".
        /// </summary>
        private void inclblProgressUploadUpdateESXi(int part, int total)
        {
            if (part != total)
                this._groupProgressBar.Text = string.Format("Progress : Part{0}\\{1}", part, total);
            else
                this._groupProgressBar.Text = "Progress : Done";
        }

        /// <summary>
        /// The value must lie between the bar's Minimum and Maximum. The worker set Maximum to the
        /// block count before the first call.
        /// </summary>
        private void incPBUploadUpdateESXi(int value)
        {
            this._pbUploadUpdateESXi.Value = value;
        }

        /// <summary>
        /// The note form receives the entry object taken from Globals.updatesESXi. On OK that same
        /// object is passed to UpdateESXiUpdate and the grid is rebuilt. Errors are only logged.
        /// </summary>
        private void modifyUpdateESXi()
        {
            try
            {
                if (_gridRepository.SelectedRows.Count > 0)
                {
                    Guid GUID = new Guid(this._gridRepository.Rows[SelectedRow].Cells["_ColGUID"].Value.ToString());
                    pxeUpdateESXi update = Globals.updatesESXi[GUID];
                    using (FormChangeUpdateESXiNote noteForm = new FormChangeUpdateESXiNote(update))
                    {
                        if (noteForm.ShowDialog() == DialogResult.OK)
                        {
                            Globals.PXEManager.UpdateESXiUpdate(update);
                            RefreshRepositoryGrid();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Globals.LogException(exc);
            }
        }

        /// <summary>
        /// Written by PXEManager_buildFileAddCompleted. waitUpload polls the uploading flag.
        /// </summary>
        private bool uploading;
        private bool uploadResult;


        /// <summary>
        /// Stores the completion result, or false if reading e.Result throws. The uploading flag is
        /// cleared in every case so that waitUpload can return.
        /// </summary>
        private void PXEManager_buildFileAddCompleted(object sender, buildFileAddCompletedEventArgs e)
        {
            try
            {
                uploadResult = e.Result;
            }
            catch (Exception exc)
            {
                Globals.LogException(exc);
                this.uploadResult = false;
            }
            finally
            {
                uploading = false;
            }
        }

        /// <summary>
        /// Builds an RTF document by hand: a header that selects Tahoma at 8.5 pt (\fs17 counts
        /// half-points), then one line per property with its value in bold, then the closing brace.
        /// Throws if patch is not a valid GUID string or the GUID is not in the collection, and
        /// callers catch that.
        /// </summary>
        private void refreshBulletin(string patch)
        {
            Guid myGuid = new Guid(patch);
            StringBuilder desc = new StringBuilder();
            desc.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fnil\fcharset0 Tahoma;}}\viewkind4\uc1\pard\lang1033\f0\fs17");
            desc.AppendFormat(@"Vendor:\b {0}\b0\par Patch:\b {1}\b0\par ", Globals.updatesESXi[myGuid].property.vendor, Globals.updatesESXi[myGuid].property.id);
            desc.AppendFormat(@"Release Date:\b {0}\b0\par ", Globals.updatesESXi[myGuid].property.releaseDate);
            desc.AppendFormat(@"Release Type:\b {0}\par\b0 Severity:\b {1}\b0\par ", Globals.updatesESXi[myGuid].property.releaseType, Globals.updatesESXi[myGuid].property.severity);
            desc.AppendFormat(@"Maintenance Mode:\b {0}\par\b0 Reboot:\b {1}\b0\par ", Globals.updatesESXi[myGuid].property.maintenanceMode, Globals.updatesESXi[myGuid].property.rebootRequired);
            desc.AppendFormat(@"Summary:\b {0}\b0\par ", Globals.updatesESXi[myGuid].property.summary);
            desc.AppendFormat(@"Description: \par\b {0}\b0\par \par ", Globals.updatesESXi[myGuid].property.description);
            desc.AppendFormat(@"kbUrl: {0}\par\par ", Globals.updatesESXi[myGuid].property.kbUrl);
            desc.Append(@"}");
            this._rtbDesc.Rtf = desc.ToString();
        }

        /// <summary>
        /// Empties the grid, then adds one row per collection entry in order, so row i matches
        /// Globals.updatesESXi[i]. An error while filling rows is logged and leaves a partly filled
        /// grid. The second block then restores the selection. An index that no longer exists
        /// throws and is swallowed, so no row is reselected and the bulletin is not updated.
        /// </summary>
        private void RefreshRepositoryGrid(int _selectedRow)
        {
            try
            {

                this._gridRepository.Rows.Clear();
                for (int i = 0; i < Globals.updatesESXi.Count; i++)
                {
                    _gridRepository.Rows.Add();

                    // This hidden column is the key that delete, modify and the bulletin use to
                    // find the entry.
                    _gridRepository.Rows[i].Cells["_ColGUID"].Value = Globals.updatesESXi[i].GUID;
                    _gridRepository.Rows[i].Cells["_colPoolGUID"].Value = Globals.updatesESXi[i].poolGuid;
                    _gridRepository.Rows[i].Cells["_ColBuild"].Value = Globals.updatesESXi[i].property.version;
                    _gridRepository.Rows[i].Cells["_ColFileName"].Value = Globals.updatesESXi[i].property.filename;
                    // The Build icon depends on updateType. VMware upgrade releases get the
                    // upgrade icon, every other VMware release type gets the update icon, and
                    // types not listed keep no image.
                    switch (Globals.updatesESXi[i].property.updateType)
                    {
                        case pxeUpdateESXiType.VMware:
                            switch (Globals.updatesESXi[i].property.releaseType)
                            {
                                case pxeUpdateESXiReleaseType.upgrade:
                                    (_gridRepository.Rows[i].Cells["_ColBuild"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Properties.Resources.upgrade;
                                    break;
                                default:
                                    (_gridRepository.Rows[i].Cells["_ColBuild"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Properties.Resources.update;
                                    break;
                            }
                            break;

                        case pxeUpdateESXiType.Cisco:
                            (_gridRepository.Rows[i].Cells["_ColBuild"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Properties.Resources.cisco;
                            break;

                        case pxeUpdateESXiType.Other:
                            (_gridRepository.Rows[i].Cells["_ColBuild"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Properties.Resources.emc;
                            break;

                        case pxeUpdateESXiType.Avocent:
                            (_gridRepository.Rows[i].Cells["_ColBuild"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Properties.Resources.avocent;
                            break;
                        case pxeUpdateESXiType.VMTools:
                            (_gridRepository.Rows[i].Cells["_ColBuild"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Properties.Resources.vmtools;
                            break;
                        default:
                            break; 
                    }
                    _gridRepository.Rows[i].Cells["_ColNote"].Value = Globals.updatesESXi[i].property.Note;
                    _gridRepository.Rows[i].Cells["_ColMD5"].Value = Globals.updatesESXi[i].property.MD5;

                    _gridRepository.Rows[i].Cells["_colReleaseData"].Value = Globals.updatesESXi[i].property.releaseDate.ToString("yyyy/MM/dd");
                    _gridRepository.Rows[i].Cells["_colType"].Value = Globals.updatesESXi[i].property.releaseType;
                    _gridRepository.Rows[i].Cells["_colSeverity"].Value = Globals.updatesESXi[i].property.severity;
                    _gridRepository.Rows[i].Cells["_colVendorID"].Value = Globals.updatesESXi[i].property.id;
                    // Example: maintenance mode plus reboot gives "Maintenance Mode,Reboot",
                    // reboot alone gives "Reboot", and neither gives an empty cell.
                    _gridRepository.Rows[i].Cells["_colImpact"].Value = string.Format("{0}{1}{2}"
                                                , Globals.updatesESXi[i].property.maintenanceMode ? "Maintenance Mode" : string.Empty
                                                , Globals.updatesESXi[i].property.rebootRequired && Globals.updatesESXi[i].property.maintenanceMode ? "," : string.Empty
                                                , Globals.updatesESXi[i].property.rebootRequired ? "Reboot" : string.Empty);

                    string fileSize = string.Empty;
                    // Sizes under 1024 are shown in bytes. Larger sizes are divided by 1024 and
                    // shown in KBytes, right-aligned in a 10-character field. For example, 500
                    // gives "500 Bytes" and 2048 gives "2 KBytes". A size of 0 formats as an empty
                    // number, because the "#,#" pattern prints nothing for zero.
                    if (Globals.updatesESXi[i].property.Size < 1024)
                        fileSize = string.Format("{0,10} Bytes", Globals.updatesESXi[i].property.Size.ToString("#,#"));
                    else
                        fileSize = string.Format("{0,10} KBytes", (Globals.updatesESXi[i].property.Size / 1024).ToString("#,#"));


                    _gridRepository.Rows[i].Cells["_ColSize"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    _gridRepository.Rows[i].Cells["_ColSize"].Value = fileSize;
                }
            }
            catch (Exception exc)
            {
                Globals.LogException(exc);
            }
            try
            {
                // An empty grid also clears the bulletin text.
                if (_gridRepository.Rows.Count == 0)
                {
                    _rtbDesc.Text = string.Empty;
                }
                else
                {
                    if (_selectedRow != -1)
                    {
                        _gridRepository.Rows[_selectedRow].Selected = true;
                        refreshBulletin(_gridRepository.Rows[_selectedRow].Cells["_ColGUID"].Value.ToString());
                    }
                    else
                    {
                        _gridRepository.Rows[0].Selected = true;
                        refreshBulletin(_gridRepository.Rows[0].Cells["_ColGUID"].Value.ToString());
                    }
                }
            }
            catch { }
        }



        /// <summary>
        /// Blocks the calling thread, checking once a second, until the completion handler clears
        /// uploading.
        /// </summary>
        private void waitUpload()
        {
            while (this.uploading)
            {
                Thread.Sleep(1000);
            }
        }

        #endregion

        /// <summary>
        /// Starts the same add-and-upload flow as the Add menu command.
        /// </summary>
        private void _btnAddBuild_Click(object sender, EventArgs e)
        {
            AddUpdateESXi();
        }

        private void _btnHostStateEdit_Click(object sender, EventArgs e)
        {

        }

        private void _gridFiles_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void _gridRepository_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Shows the bulletin for the newly selected row. Any error, such as a GUID cell that has
        /// no value yet, is ignored.
        /// </summary>
        private void _gridRepository_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (_gridRepository.SelectedRows.Count > 0)
                {
                    refreshBulletin(_gridRepository.SelectedRows[0].Cells["_ColGUID"].Value.ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// Reached through BeginInvoke from the worker, so the Visible change runs on the UI
        /// thread.
        /// </summary>
        private void _groupProgressBarVisible(bool Visible)
        {
            _groupProgressBar.Visible = Visible;
        }

        private void _mnuAdd_Executed(object sender, EventArgs e)
        {
            AddUpdateESXi();
        }

        private void _mnuDelete_Executed(object sender, EventArgs e)
        {
            deleteUpdateESXi();
        }

        private void _mnuModify_Executed(object sender, EventArgs e)
        {
            modifyUpdateESXi();
        }

        /// <summary>
        /// Asks for confirmation, then takes the flag's value from whatever
        /// PXEManager.abortUpload() returns. A false return leaves the upload running. The worker
        /// sees the flag only before its next block.
        /// </summary>
        private void _picAbortupload_Click(object sender, EventArgs e)
        {
            if (Dialogs.ShowYesNoQs("Are you sure to cancel the upload?", "Abort upload") == DialogResult.Yes)
            {
                this.abortUpload = Globals.PXEManager.abortUpload();
            }
        }

        /// <summary>
        /// Opens a bulletin link through Process.Start only when it parses as an absolute http or
        /// https URI. Any other link text is ignored.
        /// </summary>
        private void _rtbDesc_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri link;
            if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                System.Diagnostics.Process.Start(link.AbsoluteUri);
        }

        private void _tlBuild_Paint(object sender, PaintEventArgs e)
        {

        }
        private static SetNoArgsDelegate di = null;
    }
}
