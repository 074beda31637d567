/*
 * Checks that a build's installer files are present in the chosen folder and shows the result as a
 * grid of rows. On activation the page reads the build and folder from the owning
 * FormAddBuildWizard. It picks the first entry of the shared Build.Build.PXEFiles collection whose
 * files all exist there, and if none matches it builds a new entry from the kernel and modules
 * lines of boot.cfg. It then fills the wizard build's FileList with a name, new GUID, MD5 and size
 * for each file of that entry, plus one extra slot for an optional ciscoDirectory file. drawGrid
 * turns each slot into a grid row and sets IsValidate, which ValidateData then reports as Valid or
 * Invalid.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using VMware.CustomControls.GridViewEx;
using VpxClientCommon.WizardFramework;
using vpxeclient.Controls.GridView;
using vpxeclient.Build;
using pxeutil;
using VMware.CustomControls.GridViewEx.Columns;
using VMware.CustomControls.GridViewEx.Painters;

namespace vpxeclient.Wizard.AddBuildWizard
{
   /// <summary>
   /// Wizard page that matches the files in the chosen folder against the known installer file
   /// lists, records each file's name, size and MD5, and passes validation only when a list matched
   /// and the checks succeeded.
   /// </summary>
   public class TocCheckBuild : TocWzPage
   {
      #region Private Members
      /// <summary>
      /// Holds the wizard's ciscoDirectory path. Only a stateless activation with a non-empty value
      /// sets it, and nothing here clears it, so the value carries over to later activations.
      /// </summary>
      private string ciscodir = string.Empty;
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private Label label1;
      private FolderBrowserDialog BuildBrowserDialog;
      private Label _lblVersion;
      private Label label2;
      /// <summary>
      /// Its Text is the folder that OnActivate checks and writes to, so this label also holds
      /// state, not just display text.
      /// </summary>
      private Label _lblDiskPath;
      /// <summary>
      /// drawGrid and OnActivate address this grid's cells by the column Name strings
      /// "_ColFileName", "_ColSize", "_ColPresent" and "_ColMD5", so renaming a column breaks those
      /// lookups.
      /// </summary>
      private GridViewEx _gridFiles;
      private GridViewExImageColumn gridViewExImageColumn1;
      private SplitContainer splitContainer1;
      private GridViewExTextImageColumn _ColFileName;
      private GridViewExTextImageColumn _ColSize;
      private GridViewExImageColumn _ColPresent;
      private GridViewExTextImageColumn _ColMD5;
      /// <summary>
      /// Result reported by ValidateData. It starts false, so the page is invalid until OnActivate
      /// has run.
      /// </summary>
      private bool IsValidate = false;
      private bool _stateless = false;
      #endregion Private Members

      #region Construction/Disposal
      /// <summary>
      /// Builds the controls only. The title, TOC entry and owning wizard stay unset.
      /// </summary>
      public TocCheckBuild()
         : base()
      {
         InitializeComponent();
      }

      /// <summary>
      /// OnActivate casts mWizard to FormAddBuildWizard, so myBoss must be one of those.
      /// </summary>
      public TocCheckBuild(TocWizard myBoss, bool lstateless)
         : base()
      {
         InitializeComponent();

         _stateless = lstateless;
         //Set the TocWzPage's basic properties
         mTitle = "VMware Version";
         mSubtitle = "Verify Files";
         mTocEntry = "Verify Files";
         mWizard = myBoss;
      }

      /// <summary>
      /// The designer container is disposed only on an explicit Dispose, not from a finalizer,
      /// because disposing is false in that case.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion Construction/Disposal

      #region Page Overloads

      /// <summary>
      /// Runs each time the page is shown and recomputes everything from disk. Both the wizard's
      /// FileList and the grid rows are replaced on every activation.
      /// </summary>
      public override void OnActivate()
      {
         try
         {
            ((FormAddBuildWizard)mWizard).NextEnabled = false;
            
            // The build's ToString result is shown as the product label.
            this._lblVersion.Text = ((FormAddBuildWizard)mWizard).Build.ToString();
            if (((FormAddBuildWizard)mWizard).stateless)
            {
               // Stateless builds are read from the "bank" subfolder of the VMware directory.
               this._lblDiskPath.Text = Path.Combine(((FormAddBuildWizard)mWizard).vmwDirectory, "bank");
               // An empty ciscoDirectory leaves ciscodir unchanged, so no extra slot is added
               // unless an earlier activation set one.
               if (((FormAddBuildWizard)mWizard).ciscoDirectory != string.Empty)
               {
                  ciscodir = ((FormAddBuildWizard)mWizard).ciscoDirectory;
               }
            }
            else
            {
               this._lblDiskPath.Text = ((FormAddBuildWizard)mWizard).vmwDirectory;
            }
         
            // index counts grid rows passed to drawGrid, and listindex counts FileList slots
            // filled by the verification loop.
            int index = 0;
            int listindex = 0;
            // Set here and then overwritten by both the matched and unmatched branches below.
            this.IsValidate = true;

            //Match File
            int idx = -1;
            // The first list whose files are all present wins, so the order of PXEFiles decides
            // between lists that overlap.
            for (int i = 0; i < Build.Build.PXEFiles.Count; i++)
            {
               Boolean found = true;
               for (int n = 0; n < Build.Build.PXEFiles[i].Count; n++)
               {
                  // oem.tgz and license.tgz do not count toward a match, because empty
                  // placeholders are created for them below when they are absent.
                  if (Build.Build.PXEFiles[i].Files[n] != "oem.tgz" && Build.Build.PXEFiles[i].Files[n] != "license.tgz" && !File.Exists(Path.Combine(this._lblDiskPath.Text,Build.Build.PXEFiles[i].Files[n])))
                  {
                     found = false;
                     break;
                  }
               }
               if (found)
               {
                  idx = i;
                  break;
               }
            }
            // boot.cfg is read only when no known list matched.
            if (idx == -1 && File.Exists(Path.Combine(this._lblDiskPath.Text, "boot.cfg")))
            {             
               // Maybe an external Build lets parse boot.cfg
               StreamReader SR = new StreamReader(Path.Combine(this._lblDiskPath.Text, "boot.cfg"));
               // Collects kernel and module names in the order they appear in boot.cfg, which
               // becomes the order of FileList and the grid.
               List<string> fileList = new List<string>();
               string S;
               // Reading ends at end of file or at the first modules line, whichever comes first.
               while ((S = SR.ReadLine()) != null)
               {
                  if (S.StartsWith("modules"))
                  {
                     // A modules line holds the module paths separated by " --- ".
                     string[] files = Regex.Split(S, " --- ");
                     foreach (string file in files)
                     {
                        string cp = file;
                        // This strips the 9-character "modules=/" prefix or a leading slash. For
                        // example, "modules=/b.b00 --- /k.gz" gives "b.b00" and "k.gz".
                        if (file.StartsWith("modules=/"))
                           cp = file.Substring(9);
                        else if (file.StartsWith("/"))
                           cp = file.Substring(1);
                        fileList.Add(cp);
                     }
                     
                     string[] filearr = fileList.ToArray();
                     // Only the installation type follows the wizard's stateless flag. The numeric
                     // arguments are fixed values.
                     PXEFileList neu = new PXEFileList(
                        (!((FormAddBuildWizard)mWizard).stateless
                        ? vimPXE.pxeInstallationType.stateful
                        : vimPXE.pxeInstallationType.stateless),
                        (Int16)5, 0, 0, filearr);
                     // The new list is appended to the shared PXEFiles collection, so a later
                     // activation can match it like a known list.
                     Build.Build.PXEFiles.Add(neu);
                     // idx points at the list just appended, so the code below treats it like a
                     // matched known list.
                     idx = Build.Build.PXEFiles.Count - 1;
                     break;
                  }
                  // A kernel= line is added only if it comes before the modules line, because
                  // reading stops at the first modules line.
                  if (S.StartsWith("kernel=/"))
                  {
                     fileList.Add(S.Substring(8));
                  }
               }
               // If boot.cfg has no modules line, idx stays -1 and the unmatched branch shows the
               // single placeholder row.
               SR.Close();
            }

            if (idx != -1)
            {
               // When a ciscoDirectory file is set, it takes the last slot. The loop below fills
               // slots 0 to Count-1.
               int cnt = Build.Build.PXEFiles[idx].Count + (ciscodir == string.Empty ? 0 : 1);
               ((FormAddBuildWizard)mWizard).Build.FileList = new vimPXE.pxeFileListType[cnt];
               
               if (ciscodir != string.Empty)
               {
                  // Slashes become backslashes before hashing and reading the size.
                  // Convert.ToInt32 throws OverflowException for a file of 2 GiB or more, which
                  // ends activation in the catch block.
                  string cp = ciscodir.Replace('/', '\\');
                  ((FormAddBuildWizard)mWizard).Build.FileList[cnt - 1] = new vimPXE.pxeFileListType();
                  ((FormAddBuildWizard)mWizard).Build.FileList[cnt - 1].Name = Path.GetFileName(cp);
                  ((FormAddBuildWizard)mWizard).Build.FileList[cnt - 1].buildGuid = ((FormAddBuildWizard)mWizard).Build.GUID;
                  ((FormAddBuildWizard)mWizard).Build.FileList[cnt - 1].GUID = Guid.NewGuid();
                  ((FormAddBuildWizard)mWizard).Build.FileList[cnt - 1].MD5 = md5.MD5Hash(cp);
                  FileInfo fi = new FileInfo(cp);
                  ((FormAddBuildWizard)mWizard).Build.FileList[cnt - 1].Size = Convert.ToInt32(fi.Length);
               }

               // Records a SHA-256 failure on any file, because drawGrid's results alone would not
               // reveal it.
               bool checksumMismatch = false;
               listindex = 0;
               for (int i = 0; i < Build.Build.PXEFiles[idx].Count; i++)
               {
                  // Names in PXEFiles are relative to the disk path. For example, "k.gz" under
                  // folder D resolves to D\k.gz.
                  string cp = Build.Build.PXEFiles[idx].Files[i];
                  string fullpath = Path.Combine(this._lblDiskPath.Text, cp);

                  ((FormAddBuildWizard)mWizard).Build.FileList[listindex] = new vimPXE.pxeFileListType();
                  ((FormAddBuildWizard)mWizard).Build.FileList[listindex].Name = cp;
                  ((FormAddBuildWizard)mWizard).Build.FileList[listindex].buildGuid = ((FormAddBuildWizard)mWizard).Build.GUID;
                  ((FormAddBuildWizard)mWizard).Build.FileList[listindex].GUID = Guid.NewGuid();
                  // The branches run in this order: an existing file is hashed, a missing oem.tgz
                  // or license.tgz is recreated from the Empty resource, and any other missing
                  // file gets size 0.
                  if (File.Exists(fullpath))
                  {
                     // The check applies only to lists that carry SHA-256 values. The stored
                     // checksum must start with the computed hash, compared without regard to
                     // case.
                     if ( Build.Build.PXEFiles[idx].sha256() && !Build.Build.PXEFiles[idx].checksum[i].StartsWith(md5.GetChecksumSHA256(fullpath),StringComparison.OrdinalIgnoreCase))
                     {
                        // The SHA-256 is computed a second time here just for the log message, so
                        // each mismatched file is hashed twice.
                        Globals.log.ErrorFormat("File {0} SHA256 not equal is {1} should be {2}", Build.Build.PXEFiles[idx].Files[i], md5.GetChecksumSHA256(fullpath), Build.Build.PXEFiles[idx].checksum[i]);
                        // A file whose checksum fails keeps size 0 and an empty MD5, so its row
                        // shows as not present.
                        checksumMismatch = true;
                        ((FormAddBuildWizard)mWizard).Build.FileList[listindex].MD5 = string.Empty;
                        ((FormAddBuildWizard)mWizard).Build.FileList[listindex++].Size = 0;
                        // listindex was already advanced, so skipping the MD5 step below still
                        // leaves this slot filled.
                        continue;
                     }
                     ((FormAddBuildWizard)mWizard).Build.FileList[listindex].MD5 = md5.MD5Hash(fullpath);                     
                     // Hashing large files blocks the UI thread. This call keeps the window
                     // responsive between files.
                     Application.DoEvents();
                     
                     // The size comes from the file on disk, not from the list entry.
                     FileInfo fi = new FileInfo(fullpath);
                     ((FormAddBuildWizard)mWizard).Build.FileList[listindex++].Size = Convert.ToInt32(fi.Length);                    
                  }
                  else if (cp == "oem.tgz")
                  {
                     // FileMode.Create replaces any existing file, so the placeholder always holds
                     // exactly the Empty resource.
                     FileStream fs = new FileStream(Path.Combine(this._lblDiskPath.Text, @"oem.tgz"), FileMode.Create, FileAccess.Write);
                     // The placeholder size recorded below is the resource length, which matches
                     // what was just written.
                     fs.Write(vpxeclient.Properties.Resources.Empty, 0, vpxeclient.Properties.Resources.Empty.Length);
                     fs.Close();

                     ((FormAddBuildWizard)mWizard).Build.FileList[listindex].MD5 = md5.MD5Hash(fullpath);
                     ((FormAddBuildWizard)mWizard).Build.FileList[listindex++].Size = vpxeclient.Properties.Resources.Empty.Length;
                  }
                  else if (cp == "license.tgz")
                  {
                     FileStream fs = new FileStream(Path.Combine(this._lblDiskPath.Text, @"license.tgz"), FileMode.Create, FileAccess.Write);
                     fs.Write(vpxeclient.Properties.Resources.Empty, 0, vpxeclient.Properties.Resources.Empty.Length);
                     fs.Close();

                     ((FormAddBuildWizard)mWizard).Build.FileList[listindex].MD5 = md5.MD5Hash(fullpath);
                     ((FormAddBuildWizard)mWizard).Build.FileList[listindex++].Size = vpxeclient.Properties.Resources.Empty.Length;
                  }
                  else
                  {
                     ((FormAddBuildWizard)mWizard).Build.FileList[listindex].MD5 = string.Empty;
                     ((FormAddBuildWizard)mWizard).Build.FileList[listindex++].Size = 0;
                  }
               }

               // Rows from an earlier activation are removed so the row indexes restart at zero.
               this._gridFiles.Rows.Clear();
               // All rows are created before drawing, so drawGrid can address each one by index.
               this._gridFiles.Rows.Add(((FormAddBuildWizard)mWizard).Build.FileList.Length);
               bool allPresent = true;
               // FileList.Length includes the ciscodir slot, so that file is drawn as the last
               // row.
               for (int i = 0; i < ((FormAddBuildWizard)mWizard).Build.FileList.Length; i++)
               {                
                  this.drawGrid(index++, ((FormAddBuildWizard)mWizard).Build.FileList[i]);
                  // drawGrid overwrites IsValidate on each row, so this line keeps any false
                  // result. For example, rows green, red, green give true, false, true, and
                  // allPresent ends false.
                  allPresent &= this.IsValidate;
               }
               this.IsValidate = allPresent;
               // A checksum failure overrides whatever validity drawGrid left behind.
               if (checksumMismatch)
               {
                  this.IsValidate = false;
               }
            }
            else
            {
               // With no matched list, FileList keeps whatever an earlier activation assigned, but
               // the page is invalid.
               this.IsValidate = false;
               this._gridFiles.Rows.Clear();
               // A single row tells the user that no file list matched.
               this._gridFiles.Rows.Add();
               this._gridFiles.Rows[0].Cells["_ColFileName"].Value = "Unknow Version";
            }  
         }
         catch (Exception ex)
         {
            // The exception is logged, not rethrown. IsValidate keeps whatever value it held when
            // the exception occurred, and the finally block still re-enables Next.
            Globals.LogException(ex);
         }
         finally
         {
            ((FormAddBuildWizard)mWizard).NextEnabled = true;
         }

      }

      /// <summary>
      /// Reports only the flag that OnActivate and drawGrid left behind. Nothing is rechecked on
      /// disk here.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         if (this.IsValidate)
            return PageValidationResult.Valid;
         else
            return PageValidationResult.Invalid;
      }
      #endregion Page Overloads

      /// <summary>
      /// Draws one row. A size of zero marks the file as missing or rejected. Each call overwrites
      /// IsValidate.
      /// </summary>
      private void drawGrid(int Row, vimPXE.pxeFileListType File)
      {
         // The parameter named File hides System.IO.File inside this method.
         this._gridFiles.Rows[Row].Cells["_ColFileName"].Value = File.Name;
         if (File.Size > 0)
         {
          
            // Built from the numeric Size, so the _ColSize column's N2 cell format has no numeric
            // value to apply to.
            string filesize = string.Empty;
            // Sizes are shown in base-1024 units. For example, 1536 gives "1.50 KB" and 3145728
            // gives "3.00 MB".
            if (File.Size < 1024)
            {
               // Values under 1024 are shown as whole bytes. For example, 512 gives "512 B".
               filesize = string.Format("{0} B", File.Size.ToString("F0"));
            }
            else if (File.Size < 1024 * 1024)
            {
               filesize = string.Format("{0} KB", (File.Size / 1024.0).ToString("F2"));
            }
            else
            {
               filesize = string.Format("{0} MB", (File.Size / (1024.0 * 1024.0)).ToString("F2"));
            }                     
            this._gridFiles.Rows[Row].Cells["_ColSize"].Value = filesize;
            ((GridViewExImageCell)this._gridFiles.Rows[Row].Cells["_ColPresent"]).Image = Properties.Resources.statusGreen;
            this._gridFiles.Rows[Row].Cells["_ColMD5"].Value = File.MD5;
            this.IsValidate = true;
         }
         else
         {     
            // A zero size covers both a missing file and a checksum failure, because both leave
            // Size at 0.
            this._gridFiles.Rows[Row].Cells["_ColSize"].Value = "N/A";
            ((GridViewExImageCell)this._gridFiles.Rows[Row].Cells["_ColPresent"]).Image = Properties.Resources.statusRed;
            this.IsValidate = false;
         }    
         
      }

      /// <summary>
      /// Handling DataError, even with an empty body, stops the grid from showing its default error
      /// dialog for cell value errors.
      /// </summary>
      private void _gridFiles_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
      }

      #region Windows Form Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.BuildBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._lblVersion = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._lblDiskPath = new System.Windows.Forms.Label();
            this._gridFiles = new VMware.CustomControls.GridViewEx.GridViewEx();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._ColFileName = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColSize = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            this._ColPresent = new vpxeclient.Controls.GridView.GridViewExImageColumn();
            this._ColMD5 = new VMware.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridFiles)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Product:";
            // 
            // BuildBrowserDialog
            // 
            this.BuildBrowserDialog.Description = "Select the folder";
            this.BuildBrowserDialog.ShowNewFolderButton = false;
            // 
            // _lblVersion
            // 
            this._lblVersion.AutoSize = true;
            this._lblVersion.Location = new System.Drawing.Point(65, 11);
            this._lblVersion.Name = "_lblVersion";
            this._lblVersion.Size = new System.Drawing.Size(19, 13);
            this._lblVersion.TabIndex = 34;
            this._lblVersion.Text = "...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Disk Path:";
            // 
            // _lblDiskPath
            // 
            this._lblDiskPath.AutoSize = true;
            this._lblDiskPath.Location = new System.Drawing.Point(65, 33);
            this._lblDiskPath.Name = "_lblDiskPath";
            this._lblDiskPath.Size = new System.Drawing.Size(19, 13);
            this._lblDiskPath.TabIndex = 34;
            this._lblDiskPath.Text = "...";
            // 
            // _gridFiles
            // 
            this._gridFiles.AllowUserToAddRows = false;
            this._gridFiles.AllowUserToDeleteRows = false;
            this._gridFiles.AllowUserToResizeRows = false;
            this._gridFiles.BackgroundColor = System.Drawing.Color.White;
            this._gridFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._gridFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._gridFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this._gridFiles.ColumnHeadersHeight = 17;
            this._gridFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColFileName,
            this._ColSize,
            this._ColPresent,
            this._ColMD5});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._gridFiles.DefaultCellStyle = dataGridViewCellStyle1;
            this._gridFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridFiles.GridColor = System.Drawing.SystemColors.Control;
            this._gridFiles.Location = new System.Drawing.Point(0, 0);
            this._gridFiles.MultiSelect = false;
            this._gridFiles.Name = "_gridFiles";
            this._gridFiles.ReadOnly = true;
            this._gridFiles.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
            this._gridFiles.RowBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this._gridFiles.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
            this._gridFiles.RowHeadersVisible = false;
            this._gridFiles.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this._gridFiles.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
            this._gridFiles.RowTemplate.Height = 17;
            this._gridFiles.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this._gridFiles.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this._gridFiles.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this._gridFiles.Size = new System.Drawing.Size(515, 290);
            this._gridFiles.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this._gridFiles.TabIndex = 35;
            this._gridFiles.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridFiles_DataError);
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "Present";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this._lblDiskPath);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this._lblVersion);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._gridFiles);
            this.splitContainer1.Size = new System.Drawing.Size(515, 351);
            this.splitContainer1.SplitterDistance = 57;
            this.splitContainer1.TabIndex = 36;
            // 
            // _ColFileName
            // 
            this._ColFileName.HeaderText = "File";
            this._ColFileName.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColFileName.Name = "_ColFileName";
            this._ColFileName.ReadOnly = true;
            this._ColFileName.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColFileName.Width = 140;
            // 
            // _ColSize
            // 
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this._ColSize.DefaultCellStyle = dataGridViewCellStyle3;
            this._ColSize.HeaderText = "Size";
            this._ColSize.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColSize.Name = "_ColSize";
            this._ColSize.ReadOnly = true;
            this._ColSize.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            // 
            // _ColPresent
            // 
            this._ColPresent.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColPresent.HeaderText = "Present";
            this._ColPresent.Image = null;
            this._ColPresent.Name = "_ColPresent";
            this._ColPresent.ReadOnly = true;
            this._ColPresent.Width = 60;
            // 
            // _ColMD5
            // 
            this._ColMD5.HeaderText = "MD5";
            this._ColMD5.ImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColMD5.Name = "_ColMD5";
            this._ColMD5.ReadOnly = true;
            this._ColMD5.TextPosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this._ColMD5.Width = 200;
            // 
            // TocCheckBuild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocCheckBuild";
            this.Size = new System.Drawing.Size(515, 351);
            ((System.ComponentModel.ISupportInitialize)(this._gridFiles)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

      }
      #endregion
   }
}
