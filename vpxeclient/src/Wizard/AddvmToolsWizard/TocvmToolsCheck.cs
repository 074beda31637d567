/*
 * Unpacks a chosen VMware Tools source on a background thread and shows the package it found.
 * OnActivate resets the page state and starts Extract on a worker thread. Extract reads the disk
 * path through the UI thread, then either opens a .vib file directly or unpacks an archive into a
 * temp folder and follows metadata.zip/vmware.xml, or metadata.xml through ESXi3Management. The
 * matched package's details go into the lbl string fields, its tools archive goes into
 * myVmToolsStream, and IsValidate is set only once that archive is loaded. Extractor events update
 * the progress bar and message box, a final UI-thread step swaps in the VIB details and enables
 * Next from IsValidate, and later pages read the result through vmToolsByteArray, vmToolsMD5,
 * vmToolsSize and vmToolsVersion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Nini.Config;
using pxeutil;

namespace  vpxeclient.Wizard.AddvmToolsWizard
{
	/// <summary>
	/// Wizard page that extracts and verifies the VMware Tools package.
	/// </summary>
	public class TocvmToolsCheck : VpxClientCommon.WizardFramework.TocWzPage
	{
		#region Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog BuildBrowserDialog;
        private System.Windows.Forms.Label _lblProduct;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _lblBuildDate;
        private System.Windows.Forms.Label _lblVersion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label _lblVibVersion;
        private System.Windows.Forms.Label _lblVibType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox _grpVibName;
        private System.Windows.Forms.Label _lblVibName;
        private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label _lblmissingVMTools;
        private System.Windows.Forms.ProgressBar pb_ExtractProgress;
        private System.Windows.Forms.GroupBox _grpExtract;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _lblDiskPath;
        private Label label10;
        /// <summary>
        /// Log of extractor events. File names, overwrite warnings and error text are appended
        /// here, always from the UI thread.
        /// </summary>
        private RichTextBox _tb_Messages;
		#endregion

        #region Delegates

        //sets the status, done or error
        private delegate void SetInfoDelegate(SevenZip.FileInfoEventArgs args);
        /// <summary>
        /// These delegate types let the worker thread and the extractor callbacks pass their event
        /// args to Control.Invoke, so control updates run on the UI thread.
        /// </summary>
        private delegate void SetProgressDelegate(SevenZip.ProgressEventArgs args);
        private delegate void SetOverwriteDelegate(SevenZip.FileOverwriteEventArgs args);
        private delegate void SetNoArgsDelegate();
        #endregion
		
		/// <summary>
		/// Temp folder that non-.vib sources are unpacked into. Extract sets it on the UI thread at
		/// the start of each run, and it is deleted if the run is aborted.
		/// </summary>
		public string vmwDirectory = "";
        public string lblVibID;
        /// <summary>
        /// Set by abort and cleared by OnActivate. The worker and the event handlers check it
        /// before touching any control.
        /// </summary>
        private bool aborted = false;
        /// <summary>
        /// True only after a tools archive has been loaded into myVmToolsStream. It gates both
        /// ValidateData and the Next button.
        /// </summary>
        private bool IsValidate = false;
        /// <summary>
        /// These strings hold the values parsed from the package metadata. They are copied into the
        /// matching labels only in the final UI-thread step.
        /// </summary>
        private string lblBuildDate;
        private string lblProduct;
		private string lblVersion;
		private string lblVibType;
		private string lblVibVersion;
        /// <summary>
        /// Background thread that runs Extract. A new one is created on every activation.
        /// </summary>
        private System.Threading.Thread worker;
		
		#region Constructions
		#region Current Version 
        /// <summary>
        /// Initializes a new instance of the <see cref="TocvmToolsCheck"></see> class.
        /// </summary>
		public TocvmToolsCheck()
        {
            InitializeComponent();
        }
		#endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="TocvmToolsCheck"></see> class.
        /// </summary>
        /// <param name="myBoss">The boss.</param>
        public TocvmToolsCheck(VpxClientCommon.WizardFramework.TocWizard myBoss)
		{

			// Designer layout runs first so the controls exist before the constructor sets their
			// properties.
			InitializeComponent();

			mTitle = "VMware Tools Version";
			mSubtitle = "Verify Files";
            mTocEntry = "Verify Files";
            mWizard = myBoss;
            // Replaces the designer's top docking, so the extraction panel fills the page until
            // the results view replaces it.
            _grpExtract.Dock = DockStyle.Fill;

		}
		#endregion
		
		#region Methods
		#region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container. The base call runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

        /// <summary>
        /// The tools archive (data.tar.gz or VMware-tools.tar.gz) held in memory. It stays null
        /// until an extraction path finds the package.
        /// </summary>
        private MemoryStream myVmToolsStream;
        /// <summary>
        /// Gets the VM tools MD5.
        /// </summary>
        /// <value>The VM tools MD5.</value>
        public string vmToolsMD5
        {
            get
            {
                try
                {
                    // Hashes the cached byte array rather than the stream, so the hash covers the
                    // same bytes vmToolsByteArray returns. Any failure is logged and gives null
                    // instead of throwing.
                    if (myVmToolsStream != null)
                        return md5.MD5Hash(vmToolsByteArray());
                    else
                        return null;
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the size of the vm tools.
        /// </summary>
        /// <value>The size of the vm tools.</value>
        public int vmToolsSize
        {
            get
            {
                // Reads the stream length without a null check, so this throws when no archive has
                // been loaded. The Int32 conversion throws for streams over 2 GB.
                return Convert.ToInt32(myVmToolsStream.Length);
            }
        }

        /// <summary>
        /// Gets the vm tools version.
        /// </summary>
        /// <value>The vm tools version.</value>
        public string vmToolsVersion
        {
            get
            {
                // Holds the raw parsed version, except after the ESXi 3 path, which appends "-"
                // and the release build.
                return lblVersion;
            }
        }

        /// <summary>
        /// Component Designer generated code
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.BuildBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._lblProduct = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._lblBuildDate = new System.Windows.Forms.Label();
            this._lblVersion = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._lblVibVersion = new System.Windows.Forms.Label();
            this._lblVibType = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._grpVibName = new System.Windows.Forms.GroupBox();
            this._lblmissingVMTools = new System.Windows.Forms.Label();
            this._lblVibName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pb_ExtractProgress = new System.Windows.Forms.ProgressBar();
            this._grpExtract = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this._lblDiskPath = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._tb_Messages = new System.Windows.Forms.RichTextBox();
            this._grpVibName.SuspendLayout();
            this._grpExtract.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 49);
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
            // _lblProduct
            // 
            this._lblProduct.AutoSize = true;
            this._lblProduct.Location = new System.Drawing.Point(77, 49);
            this._lblProduct.Name = "_lblProduct";
            this._lblProduct.Size = new System.Drawing.Size(19, 13);
            this._lblProduct.TabIndex = 34;
            this._lblProduct.Text = "...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(239, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Build Date:";
            // 
            // _lblBuildDate
            // 
            this._lblBuildDate.AutoSize = true;
            this._lblBuildDate.Location = new System.Drawing.Point(310, 49);
            this._lblBuildDate.Name = "_lblBuildDate";
            this._lblBuildDate.Size = new System.Drawing.Size(19, 13);
            this._lblBuildDate.TabIndex = 34;
            this._lblBuildDate.Text = "...";
            // 
            // _lblVersion
            // 
            this._lblVersion.AutoSize = true;
            this._lblVersion.Location = new System.Drawing.Point(77, 81);
            this._lblVersion.Name = "_lblVersion";
            this._lblVersion.Size = new System.Drawing.Size(19, 13);
            this._lblVersion.TabIndex = 41;
            this._lblVersion.Text = "...";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "Version:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(239, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "VIB Version:";
            // 
            // _lblVibVersion
            // 
            this._lblVibVersion.AutoSize = true;
            this._lblVibVersion.Location = new System.Drawing.Point(310, 81);
            this._lblVibVersion.Name = "_lblVibVersion";
            this._lblVibVersion.Size = new System.Drawing.Size(19, 13);
            this._lblVibVersion.TabIndex = 41;
            this._lblVibVersion.Text = "...";
            // 
            // _lblVibType
            // 
            this._lblVibType.AutoSize = true;
            this._lblVibType.Location = new System.Drawing.Point(310, 22);
            this._lblVibType.Name = "_lblVibType";
            this._lblVibType.Size = new System.Drawing.Size(19, 13);
            this._lblVibType.TabIndex = 43;
            this._lblVibType.Text = "...";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(239, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "VIB Type:";
            // 
            // _grpVibName
            // 
            this._grpVibName.Controls.Add(this._lblmissingVMTools);
            this._grpVibName.Controls.Add(this._lblVibName);
            this._grpVibName.Controls.Add(this.label8);
            this._grpVibName.Controls.Add(this.label1);
            this._grpVibName.Controls.Add(this._lblVibType);
            this._grpVibName.Controls.Add(this._lblProduct);
            this._grpVibName.Controls.Add(this.label7);
            this._grpVibName.Controls.Add(this.label3);
            this._grpVibName.Controls.Add(this._lblVibVersion);
            this._grpVibName.Controls.Add(this._lblBuildDate);
            this._grpVibName.Controls.Add(this.label4);
            this._grpVibName.Controls.Add(this.label5);
            this._grpVibName.Controls.Add(this._lblVersion);
            this._grpVibName.Location = new System.Drawing.Point(13, 324);
            this._grpVibName.Name = "_grpVibName";
            this._grpVibName.Size = new System.Drawing.Size(496, 310);
            this._grpVibName.TabIndex = 44;
            this._grpVibName.TabStop = false;
            this._grpVibName.Text = "VIB";
            // 
            // _lblmissingVMTools
            // 
            this._lblmissingVMTools.AutoSize = true;
            this._lblmissingVMTools.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblmissingVMTools.Location = new System.Drawing.Point(117, 116);
            this._lblmissingVMTools.Name = "_lblmissingVMTools";
            this._lblmissingVMTools.Size = new System.Drawing.Size(176, 19);
            this._lblmissingVMTools.TabIndex = 46;
            this._lblmissingVMTools.Text = "Missing vmTools File";
            this._lblmissingVMTools.Visible = false;
            // 
            // _lblVibName
            // 
            this._lblVibName.AutoSize = true;
            this._lblVibName.Location = new System.Drawing.Point(77, 22);
            this._lblVibName.Name = "_lblVibName";
            this._lblVibName.Size = new System.Drawing.Size(19, 13);
            this._lblVibName.TabIndex = 45;
            this._lblVibName.Text = "...";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "VIB File:";
            // 
            // pb_ExtractProgress
            // 
            this.pb_ExtractProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pb_ExtractProgress.Location = new System.Drawing.Point(0, 75);
            this.pb_ExtractProgress.Name = "pb_ExtractProgress";
            this.pb_ExtractProgress.Size = new System.Drawing.Size(509, 16);
            this.pb_ExtractProgress.TabIndex = 36;
            // 
            // _grpExtract
            // 
            this._grpExtract.Controls.Add(this.splitContainer1);
            this._grpExtract.Dock = System.Windows.Forms.DockStyle.Top;
            this._grpExtract.Location = new System.Drawing.Point(0, 0);
            this._grpExtract.Name = "_grpExtract";
            this._grpExtract.Size = new System.Drawing.Size(515, 310);
            this._grpExtract.TabIndex = 47;
            this._grpExtract.TabStop = false;
            this._grpExtract.Text = "Extracting...";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 17);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this._lblDiskPath);
            this.splitContainer1.Panel1.Controls.Add(this.pb_ExtractProgress);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._tb_Messages);
            this.splitContainer1.Size = new System.Drawing.Size(509, 290);
            this.splitContainer1.SplitterDistance = 91;
            this.splitContainer1.TabIndex = 49;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "VIB File:";
            // 
            // _lblDiskPath
            // 
            this._lblDiskPath.AutoSize = true;
            this._lblDiskPath.Location = new System.Drawing.Point(50, 18);
            this._lblDiskPath.Name = "_lblDiskPath";
            this._lblDiskPath.Size = new System.Drawing.Size(19, 13);
            this._lblDiskPath.TabIndex = 34;
            this._lblDiskPath.Text = "...";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 38;
            this.label10.Text = "Progress";
            // 
            // _tb_Messages
            // 
            this._tb_Messages.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tb_Messages.Location = new System.Drawing.Point(0, 0);
            this._tb_Messages.Multiline = true;
            this._tb_Messages.Name = "_tb_Messages";
            this._tb_Messages.Size = new System.Drawing.Size(509, 195);
            this._tb_Messages.TabIndex = 46;
            // 
            // TocvmToolsCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grpExtract);
            this.Controls.Add(this._grpVibName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocvmToolsCheck";
            this.Size = new System.Drawing.Size(515, 459);
            this._grpVibName.ResumeLayout(false);
            this._grpVibName.PerformLayout();
            this._grpExtract.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
			

        /// <summary>
        /// Aborts this instance.
        /// </summary>
		public void abort()
        {
            // The flag is set before the thread is aborted, so the handlers and Extract's catch
            // and finally blocks see it. This is why the temp folder is deleted instead of an
            // error being shown.
            aborted = true;
            // The worker is null if the page was never activated.
            if (worker != null)
                worker.Abort();
		}

        /// <summary>
        /// Called when [activate].
        /// </summary>
		public override  void OnActivate()
        {
			// The page returns to its extraction view, and Next and Back are disabled until the
			// worker reports back.
			_lblmissingVMTools.Visible = false;
            _grpVibName.Visible = false;
            _grpExtract.Visible = true;//Read vmware-tools from disk
            _lblProduct.Text = ((FormAddvmToolsWizard)this.mWizard).vmWareTools.ToString();
            _lblDiskPath.Text = ((FormAddvmToolsWizard)this.mWizard).DiskPath;
			((FormAddvmToolsWizard)this.mWizard).NextEnabled = false;
            ((FormAddvmToolsWizard)this.mWizard).BackEnabled = false;
			
            // State from a previous activation is cleared here so a second visit starts from
            // scratch.
            aborted = false;
            IsValidate = false;
            myVmToolsBytes = null;
            // Extraction runs off the UI thread so the form stays responsive. Every control access
            // from Extract goes through Invoke or BeginInvoke.
            worker = new System.Threading.Thread(new System.Threading.ThreadStart(this.Extract));
            worker.Start();

		}

        /// <summary>
        /// Checks all entered data for problems. Called when the user tries to move to the
        /// next wizard page. 
        /// </summary>
        /// <returns>validation result</returns>
		public override VpxClientCommon.WizardFramework.PageValidationResult  ValidateData()
        {
			// Moving forward is allowed only after a tools archive was actually loaded, not merely
			// after extraction finished.
			if (IsValidate)
            {
				return VpxClientCommon.WizardFramework.PageValidationResult.Valid;
			}
            else
            {
				return VpxClientCommon.WizardFramework.PageValidationResult.Invalid;
			}
		}

        /// <summary>
        /// Cache of the stream's bytes, filled on the first call to vmToolsByteArray.
        /// </summary>
        private byte[] myVmToolsBytes;
        /// <summary>
        /// Vms the tools byte array.
        /// </summary>
        /// <returns></returns>
        public byte[] vmToolsByteArray()
        {
            // The bytes are cached on first call. The cache is cleared each time the page is
            // activated, so a newly loaded myVmToolsStream is read again.
            if (myVmToolsBytes == null)
            {
                try
                {
                    // vmToolsSize runs before the null check. With no stream loaded, it throws
                    // into the catch, which logs the exception and returns null.
                    myVmToolsBytes = new byte[vmToolsSize];
                    if (myVmToolsStream != null)
                    {
                        // The stream is rewound because ExtractFile leaves its position at the
                        // end. Without the seek, Read would copy nothing.
                        myVmToolsStream.Seek(0, SeekOrigin.Begin);
                        myVmToolsStream.Read(myVmToolsBytes, 0, myVmToolsBytes.Length);
                    }
                    else
                    {
                        // When null is returned, nothing is cached, so the next call tries again.
                        return null;
                    }
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                    return null;
                }
            }
            return myVmToolsBytes;
        }

        /// <summary>
        /// Reads the ESXi 3 metadata file and extracts the VMware Tools package it lists.
        /// </summary>
        /// <param name="metadataXML">Path of the metadata file.</param>
        private void ESXi3Management(string metadataXML)
        {
            XmlDocument doc = new XmlDocument();
            string packageContentsUrl = string.Empty;
            string summary = string.Empty;
            string releaseBuild = string.Empty;

            doc.Load(metadataXML);
            // Walks every <package> element and uses the first one that is a tools package whose
            // archive exists on disk.
            XmlNodeList fileElements = doc.GetElementsByTagName("package");
            for (int i = 0; i < fileElements.Count; i++)
            {
                if (fileElements[i].ChildNodes != null)
                {
                    // Only summary is reset for each package. packageContentsUrl, releaseBuild and
                    // the label fields keep the previous package's values when a later package
                    // lacks those tags.
                    summary = string.Empty;
                    foreach (XmlNode node in fileElements[i].ChildNodes)
                    {
                        switch (node.Name)
                        {
                            case "name": lblVibID = node.InnerText;
                                break;
                            case "version":
                                // The product is labelled ESXi whenever a version tag is seen.
                                lblProduct = "ESXi";
                                lblVersion = node.InnerText;
                                break;
                            case "packageContentsUrl":
                                packageContentsUrl = node.InnerText;
                                break;
                            case "releaseDate":
                                lblBuildDate = node.InnerText;
                                break;
                            case "releaseBuild":
                                releaseBuild = node.InnerText;
                                break;
                            case "summary":
                                summary = node.InnerText;
                                break;
                        }
                    }

                    // This accepts a package whose summary is exactly "Updates VMware Tools" or
                    // whose summary is empty or missing. Any other summary skips the package.
                    if (!(summary != "Updates VMware Tools") || string.IsNullOrEmpty(summary))
                    {
                        // Only the file-name part of the URL is used, because the outer archive
                        // was unpacked flat into vmwDirectory.
                        string file = Path.Combine(vmwDirectory, Path.GetFileName(packageContentsUrl));
                        if (File.Exists(file))
                        {
                            using (SevenZip.SevenZipExtractor extr = new SevenZip.SevenZipExtractor(file))
                            {
                                // Flattening puts VMware-tools.tar.gz straight into vmwDirectory,
                                // which is where the following check looks for it.
                                extr.PreserveDirectoryStructure = false;
                                extr.Extracting += new EventHandler<SevenZip.ProgressEventArgs>(extr_Extracting);
                                extr.FileExtractionStarted += new EventHandler<SevenZip.FileInfoEventArgs>(extr_FileExtractionStarted);
                                extr.ExtractionFinished += new EventHandler<EventArgs>(extr_ExtractionFinished);
                                extr.ExtractArchive(vmwDirectory);
                            }

                            GC.Collect();
                            if (File.Exists(Path.Combine(vmwDirectory, Path.GetFileName("VMware-tools.tar.gz"))))
                            {
                                myVmToolsStream = new MemoryStream();
                                System.IO.FileStream fileStream = System.IO.File.OpenRead(Path.Combine(vmwDirectory, Path.GetFileName("VMware-tools.tar.gz")));
                                // The stream is sized first and its internal buffer is filled
                                // directly, so the stream's position stays at 0 and its length
                                // equals the file size.
                                myVmToolsStream.SetLength(fileStream.Length);
                                fileStream.Read(myVmToolsStream.GetBuffer(), 0, (int)fileStream.Length);
                                myVmToolsStream.Flush();
                                fileStream.Close();
                                // Validation is granted only when the inner tools archive was
                                // found. If it is missing, the page still shows the package but
                                // flags it with the missing-tools label.
                                IsValidate = true; //libero la validacion

                                GC.Collect();
                            }

                            // Blocking Invoke updates the labels and switches views on the UI
                            // thread before the worker's finally block runs.
                            pb_ExtractProgress.Invoke(new SetNoArgsDelegate(delegate
                            {
                                //reset     
                                pb_ExtractProgress.Value = 0;
                                _lblVibName.Text = lblVibID;
                                _lblBuildDate.Text = lblBuildDate;
                                _lblProduct.Text = lblProduct;
                                _lblVibType.Text = lblVibType;
                                // Builds the displayed version from the version and release build;
                                // for example, version "1.0" with build "42" gives "1.0-42".
                                // Because this runs inside the delegate, the joined value is also
                                // what vmToolsVersion returns.
                                lblVersion = string.Format("{0}-{1}", lblVersion, releaseBuild);
                                _lblVersion.Text = lblVersion;
                                _lblVibVersion.Text = lblVibVersion;
                                //change view vib
                                _grpVibName.Location = _grpExtract.Location;
                                _grpVibName.Visible = true;
                                _grpExtract.Visible = false;
                                ((FormAddvmToolsWizard)this.mWizard).NextEnabled = IsValidate;
                                ((FormAddvmToolsWizard)this.mWizard).BackEnabled = true;
                                ((FormAddvmToolsWizard)this.mWizard).CancelEnabled = true;
                                if (!IsValidate)
                                    _lblmissingVMTools.Visible = true;
                            }));
                            // Processing stops at the first package that matched and existed. If
                            // none matches, the method returns without updating the view, and Next
                            // stays disabled.
                            return;
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Extracts this instance.
        /// </summary>
        private void Extract()
        {
            try
            {
                string fileName = "";

                MemoryStream memoryStream = new MemoryStream();
                // The disk path is read, and the temp folder is picked, on the UI thread. Invoke
                // blocks, so fileName is set before the extension check below.
                this.Invoke(new SetNoArgsDelegate(delegate
                {
                    fileName = ((FormAddvmToolsWizard)this.mWizard).DiskPath;
                    vmwDirectory = pxeutil.utility.GetTempDirectory();
                }));

                // A .vib file is read straight from the source with no temp files. Anything else
                // is unpacked to disk first.
                bool isvibfile = fileName.EndsWith(".vib");
                if (isvibfile)
                {
                    using (SevenZip.SevenZipExtractor extr = new SevenZip.SevenZipExtractor(fileName))
                    {
                        extr.Extracting += new EventHandler<SevenZip.ProgressEventArgs>(extr_Extracting);
                        extr.FileExtractionStarted += new EventHandler<SevenZip.FileInfoEventArgs>(extr_FileExtractionStarted);
                        // The overwrite warning is only hooked up here.
                        extr.FileExists += new EventHandler<SevenZip.FileOverwriteEventArgs>(extr_FileExists);
                        extr.ExtractionFinished += new EventHandler<EventArgs>(extr_ExtractionFinished);        
                        
                        memoryStream = new MemoryStream();
                        // The descriptor goes into memoryStream, which is parsed below; the tools
                        // payload goes directly into myVmToolsStream.
                        extr.ExtractFile("descriptor.xml", memoryStream);
                        // Each aborted check after a long extraction step ends the run early. The
                        // finally block then deletes the temp folder.
                        if (aborted)
                            return;
                        myVmToolsStream = new MemoryStream();
                        extr.ExtractFile("data.tar.gz", myVmToolsStream);
                        if (aborted)
                            return;
                    }
                }
                else
                {
                    using (SevenZip.SevenZipExtractor extr = new SevenZip.SevenZipExtractor(fileName))
                    {
                        // Unpacking flat means every file ends up directly in vmwDirectory. This
                        // is why later paths are built with Path.GetFileName.
                        extr.PreserveDirectoryStructure = false;
                              
                        extr.Extracting += new EventHandler<SevenZip.ProgressEventArgs>(extr_Extracting);
                        extr.FileExtractionStarted += new EventHandler<SevenZip.FileInfoEventArgs>(extr_FileExtractionStarted);
                        extr.ExtractionFinished += new EventHandler<EventArgs>(extr_ExtractionFinished);

                        extr.ExtractArchive(vmwDirectory);
                        if (aborted)
                            return;
                    
                    }

                    //ESXi4 or ESXi3
                    //read metadata.zip
                    if (File.Exists(Path.Combine(vmwDirectory, "metadata.zip")))
                    {
                        using (SevenZip.SevenZipExtractor extr = new SevenZip.SevenZipExtractor(Path.Combine(vmwDirectory, "metadata.zip")))
                        {
                            if (extr.ArchiveFileNames.Contains("vmware.xml"))
                            {
                                extr.Extracting += new EventHandler<SevenZip.ProgressEventArgs>(extr_Extracting);
                                extr.FileExtractionStarted += new EventHandler<SevenZip.FileInfoEventArgs>(extr_FileExtractionStarted);
                                extr.ExtractionFinished += new EventHandler<EventArgs>(extr_ExtractionFinished);
                                // vmware.xml goes into memoryStream, and the shared parsing code
                                // below reads it.
                                extr.ExtractFile("vmware.xml", memoryStream);
                                if (aborted)
                                    return;
                            }    
                            else
                            {
                                if (aborted)
                                    return;
                                // Errors are only logged in the message box; Next stays disabled
                                // because IsValidate is still false.
                                this.BeginInvoke(new SetNoArgsDelegate(delegate
                                {
                                    _tb_Messages.Text += "Error: The file not contains vmware.xml";
                                    return;
                                }));
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (File.Exists(Path.Combine(vmwDirectory, "metadata.xml")))
                        {
                            ESXi3Management(Path.Combine(vmwDirectory, "metadata.xml"));
                            // ESXi3Management does its own view update, so the shared parsing
                            // below is skipped.
                            return;
                        }
                        else
                        {
                            if (aborted)
                                return;
                            this.BeginInvoke(new SetNoArgsDelegate(delegate
                            {
                                _tb_Messages.Text += "Error The file not contains metadata.zip";
                                return;
                            }));
                            return;
                        }
                    }
                }
                if (aborted)
                    return;

                XmlDocument doc = new XmlDocument();
                // The XML is read from the start because extraction left the position at the end.
                memoryStream.Seek(0, SeekOrigin.Begin);
                doc.Load(memoryStream);

                // Each tag is collected across the whole document in document order. The code
                // assumes that index i in every list refers to the same entry.
                XmlNodeList list = doc.GetElementsByTagName("name");
                XmlNodeList relativePath = doc.GetElementsByTagName("relativePath");
                XmlNodeList checksum = doc.GetElementsByTagName("checksum");
                XmlNodeList version = doc.GetElementsByTagName("version");
                XmlNodeList buildDate = doc.GetElementsByTagName("buildDate");
                XmlNodeList vibID = doc.GetElementsByTagName("vibID");
                XmlNodeList vibVersion = doc.GetElementsByTagName("vibVersion");
                XmlNodeList vibType = doc.GetElementsByTagName("vibType");


                // With no name elements, the run ends here. The finally block re-enables Back and
                // Cancel, but the extraction view stays visible and Next stays disabled.
                if (list.Count == 0)
                    return;
                for (int i = 0; i < list.Count; i++)
                {
                    //Detail of vmware-tools ready for VMware-tools-esx-ESX_Version.vib
                    if (list[i].InnerText == "vmware-esx-tools-light")
                    {
                        lblProduct = list[i].InnerText;
                        lblVibVersion = vibVersion[i].InnerText;
                        lblVibType = vibType[i].InnerText;
                        lblBuildDate = buildDate[i].InnerText;
                        lblVibID = vibID[i].InnerText;
                        if (isvibfile)
                            lblVersion = version[i].InnerText;
                        else
                        {
                            // For metadata sources, the version comes from the element after the
                            // match; a match at i = 2 reads version[3]. A .vib descriptor uses the
                            // same index as the name.
                            lblVersion = version[i + 1].InnerText;
                            // The package archive named by relativePath was unpacked flat into
                            // vmwDirectory earlier, so only its file name is needed.
                            string file = Path.Combine(vmwDirectory, Path.GetFileName(relativePath[i].InnerText));
                            using (SevenZip.SevenZipExtractor extr = new SevenZip.SevenZipExtractor(file))
                            {
                                extr.Extracting += new EventHandler<SevenZip.ProgressEventArgs>(extr_Extracting);
                                extr.FileExtractionStarted += new EventHandler<SevenZip.FileInfoEventArgs>(extr_FileExtractionStarted);
                                extr.ExtractionFinished += new EventHandler<EventArgs>(extr_ExtractionFinished);

                                myVmToolsStream = new MemoryStream();
                                extr.ExtractFile("data.tar.gz", myVmToolsStream);
                            }
                        }
                        // For .vib sources, myVmToolsStream was already filled above. Here both
                        // paths have a payload stream and validation is granted.
                        IsValidate = true; //libero la validacion
                        break;
                    }
                }
                GC.Collect();
                if (aborted)
                    return;

                // The final view update runs synchronously on the UI thread. Unlike the ESXi 3
                // path, the VIB ID goes into the group box caption, not into _lblVibName.
                this.Invoke(new SetNoArgsDelegate(delegate
                {
                    //reset     
                    pb_ExtractProgress.Value = 0;
                    _grpVibName.Text = lblVibID;
                    _lblBuildDate.Text = lblBuildDate;
                    _lblProduct.Text = lblProduct;
                    _lblVibType.Text = lblVibType;
                    _lblVersion.Text = lblVersion;
                    _lblVibVersion.Text = lblVibVersion;
                    //change view vib
                    _grpVibName.Location = _grpExtract.Location;
                    _grpVibName.Visible = true;
                    _grpExtract.Visible = false;
                    ((FormAddvmToolsWizard)this.mWizard).NextEnabled = IsValidate;
                    ((FormAddvmToolsWizard)this.mWizard).BackEnabled = true;
                    ((FormAddvmToolsWizard)this.mWizard).CancelEnabled = true;
                    if (!IsValidate)
                        _lblmissingVMTools.Visible = true;
                }));
            }
            catch (Exception e)
            {
                // A ThreadAbortException from abort lands here. The aborted flag keeps it from
                // being shown as an error.
                if (aborted)
                    return;
                Globals.LogException(e);
                this.BeginInvoke(new SetNoArgsDelegate(delegate
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }));
            }
            finally
            {
                // An aborted run removes its temp folder. Otherwise the unpacked files stay in
                // vmwDirectory, and only Back and Cancel are re-enabled here.
                if (aborted)
                {
                    Settings.deleteDirectory(vmwDirectory);
                }
                else
                {
                    this.BeginInvoke(new SetNoArgsDelegate(delegate
                    {
                        ((FormAddvmToolsWizard)this.mWizard).BackEnabled = true;
                        ((FormAddvmToolsWizard)this.mWizard).CancelEnabled = true;
                    }));
                }
            }
        }

        #region Controller Events

        /// <summary>
        /// Handles the Extracting event of the extr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SevenZip.ProgressEventArgs"/> instance containing the event data.</param>
        private void extr_Extracting(object sender, SevenZip.ProgressEventArgs e)
        {
         
            if (aborted)
                return;
            // Invoke is synchronous, so extraction waits for each progress step to be drawn.
            // PercentDelta is the change since the last event, and OnActivate does not clear the
            // bar.
            pb_ExtractProgress.Invoke(new SetProgressDelegate(delegate(SevenZip.ProgressEventArgs args)
            {
                pb_ExtractProgress.Increment((int)args.PercentDelta);
            }), e);
        }

        /// <summary>
        /// Handles the ExtractionFinished event of the extr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void extr_ExtractionFinished(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the FileExists event of the extr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SevenZip.FileOverwriteEventArgs"/> instance containing the event data.</param>
        private void extr_FileExists(object sender, SevenZip.FileOverwriteEventArgs e)
        {
         
            if (aborted)
                return;
            _tb_Messages.Invoke(new SetOverwriteDelegate(delegate(SevenZip.FileOverwriteEventArgs args)
            {
                // This appends one line for each file that extraction overwrites.
                _tb_Messages.Text += String.Format("Warning: \"{0}\" already exists; overwritten\r\n", args.FileName);
            }), e);
        }

        /// <summary>
        /// Handles the FileExtractionStarted event of the extr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SevenZip.FileInfoEventArgs"/> instance containing the event data.</param>
        private void extr_FileExtractionStarted(object sender, SevenZip.FileInfoEventArgs e)
        {
            if (aborted)
                return;
            Invoke(new SetInfoDelegate(delegate(SevenZip.FileInfoEventArgs args)
            {
                // The file name is appended, then the caret moves to the end and the box scrolls,
                // so the latest entry stays visible.
                _tb_Messages.Text = String.Format("{0}Extracting {1}\n", _tb_Messages.Text, args.FileInfo.FileName);
                _tb_Messages.SelectionStart = _tb_Messages.Text.Length;
                _tb_Messages.ScrollToCaret();
            }), e);
        }
        #endregion
			
		#endregion
	}
}
