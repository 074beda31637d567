/*
 * Wizard page that unpacks a selected update package on a background thread, shows progress and
 * file names while it works, then reads the package's descriptor and shows its details. OnActivate
 * starts Extract on a new thread, which extracts the whole archive into a working directory. If
 * upgrade_info.xml is present, manageUpgrade builds one entry from it. Otherwise metadata.zip is
 * loaded into memory and its vmware.xml is extracted into myStream, and extr_ExtractionFinished
 * parses the bulletins into mylbl. Both success paths swap the extraction panel for the details
 * panel, re-enable Next and Back, and set IsValidate so ValidateData returns Valid. Every control
 * access from the worker goes through Invoke or BeginInvoke. abort sets the aborted flag that the
 * handlers and finally blocks check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SevenZip;
using VpxClientCommon.WizardFramework;
using VpxClientCommon;
using System.Xml;
using VpxClientCommon.Util;
using pxeutil;

namespace vpxeclient
{
   namespace Wizard.AddUpdateESXiWizard
   {
      public class TocUpdateESXiCheck : TocWzPage
      {
         /// <summary>
         /// Text of vmware.xml decoded with Encoding.Default. Only a non-empty value lets
         /// extr_ExtractionFinished reveal the details panel and mark the page valid.
         /// </summary>
         public string globalMetadata;
         /// <summary>
         /// Holds metadata.zip copied into memory, so the second extractor reads the archive from
         /// memory instead of from the file.
         /// </summary>
         public MemoryStream MetadataStream;
         /// <summary>
         /// Entries parsed from vmware.xml or from upgrade_info.xml. The list is replaced on each
         /// parse, and only index 0 is shown in the labels.
         /// </summary>
         public List<lbl> mylbl;
         /// <summary>
         /// Set by abort and cleared in OnActivate. The worker and the extractor handlers poll it
         /// to stop updating the UI, and the finally blocks use it to decide whether to delete the
         /// working directory.
         /// </summary>
         private bool aborted;
         /// <summary>
         /// Becomes true only after a success path has shown the details panel. ValidateData reads
         /// nothing else.
         /// </summary>
         private bool IsValidate;
         /// <summary>
         /// These delegate types wrap the anonymous methods passed to Invoke and BeginInvoke, which
         /// run the UI updates on the control's thread.
         /// </summary>
         private delegate void SetProgressDelegate(ProgressEventArgs args);
         private delegate void SetInfoDelegate(FileInfoEventArgs args);
         private delegate void SetOverwriteDelegate(FileOverwriteEventArgs args);
         private delegate void SetNoArgsDelegate();
         /// <summary>
         /// Receives the extracted vmware.xml bytes. A new stream is created at the start of each
         /// Extract run.
         /// </summary>
         private MemoryStream myStream;
         /// <summary>
         /// Thread running Extract. It is kept so abort can stop it, and a new one is created on
         /// every activation.
         /// </summary>
         private Thread worker;

         public TocUpdateESXiCheck()
         {
            InitializeComponent();
         }
         /// <summary>
         /// Working directory set on the UI thread at the start of Extract. The archive is unpacked
         /// here, and every entry's Path is combined with it.
         /// </summary>
         public String vmwDirectory = string.Empty;

         /// <summary>
         /// Only this constructor sets mWizard. Every cast to AddUpdateESXiWizard in this class
         /// depends on it, so the parameterless constructor leaves the page unable to run Extract.
         /// </summary>
         public TocUpdateESXiCheck(TocWizard myBoss)
         {
            InitializeComponent();
            mTitle = "VMware Version";
            mSubtitle = "Verify Files";
            mTocEntry = "Verify Files";
            mWizard = myBoss;
            globalMetadata = string.Empty;
            IsValidate = false;
         }

         /// <summary>
         /// The flag is set before Thread.Abort so that the catch and finally blocks in Extract and
         /// manageUpgrade see it while the abort exception unwinds. They then skip the error dialog
         /// and delete the working directory.
         /// </summary>
         public void abort()
         {
            aborted = true;
            if (worker != null)
            {
               worker.Abort();
            }

         }

         /////===============================================
         public override void OnActivate()
         {
            // The details panel stays hidden, and navigation stays disabled, until extraction and
            // parsing succeed. Only the success paths in extr_ExtractionFinished and manageUpgrade
            // re-enable Next and Back.
            _grpVibName.Visible = false;
            _grpExtract.Visible = true;
            _lblDiskPath.Text = ((AddUpdateESXiWizard)mWizard).DiskPath;
            ((AddUpdateESXiWizard)mWizard).NextEnabled = false;
            ((AddUpdateESXiWizard)mWizard).BackEnabled = false;
            // The flag is cleared so that a page revisited after an abort can extract again.
            aborted = false;
            // Extraction runs off the UI thread so the progress bar and message box can repaint
            // during a long unpack.
            worker = new Thread(new ThreadStart(Extract));
            worker.Start();
         }

         ///===================================================

         public override PageValidationResult ValidateData()
         {

            // The result depends only on whether a success path has completed since construction.
            if (IsValidate)
            {
               return PageValidationResult.Valid;
            }
            else
            {
               return PageValidationResult.Invalid;
            }
         }
         ///===================================================

         void Extract()
         {
            // Order of work: read the inputs on the UI thread, extract everything, take the
            // upgrade path if upgrade_info.xml exists, otherwise load metadata.zip and pull out
            // vmware.xml for parsing.
            try
            {
               using (MetadataStream = new MemoryStream())
               using (MemoryStream tempStream = new MemoryStream())
               {
                  //initialization
                  string fileName = "";
                  // Invoke is synchronous, so fileName and vmwDirectory are set before the
                  // extractor below uses them.
                  Invoke(new SetNoArgsDelegate(delegate()
                  {
                     fileName = ((AddUpdateESXiWizard)mWizard).DiskPath;
                     vmwDirectory = utility.GetTempDirectory();

                  }));
                  myStream = new MemoryStream();

                  //Extract
                  using (SevenZipExtractor extr = new SevenZipExtractor(fileName))
                  {
                     // The same progress and file-name handlers serve both extractors, so the
                     // progress bar accumulates across both runs until extr_ExtractionFinished
                     // resets it.
                     extr.Extracting += new EventHandler<ProgressEventArgs>(extr_Extracting);
                     extr.FileExtractionStarted += new EventHandler<FileInfoEventArgs>(extr_FileExtractionStarted);
                     extr.ExtractArchive(vmwDirectory);
                  }

                  GC.Collect();

                  if (aborted) return;

                  // An upgrade descriptor takes precedence. The metadata path below is then
                  // skipped entirely.
                  if (File.Exists(Path.Combine(vmwDirectory, "upgrade_info.xml")))
                  {
                     manageUpgrade(fileName, vmwDirectory);
                     GC.Collect();
                     return;
                  }
                  if (!File.Exists(Path.Combine(vmwDirectory, "metadata.zip")))
                  {
                     BeginInvoke(new SetNoArgsDelegate(delegate()
                     {
                        _tb_Messages.Text += "Error The file not contains metadata.zip";

                     }));
                  }

                  // The file is opened read-only with FileShare.Read, so other readers of the
                  // extracted file are not blocked while it is copied.
                  using (FileStream inputStream = new FileStream(Path.Combine(vmwDirectory, "metadata.zip"), FileMode.Open, FileAccess.Read, FileShare.Read))
                  {
                     MetadataStream =  utility.StreamToMemory(inputStream);

                     {
                        inputStream.Close();
                     }
                  }


                  if (aborted) return;

                  // ExtractionFinished is hooked only on this extractor. Its handler is what
                  // parses vmware.xml and completes the page.
                  using (SevenZipExtractor extr = new SevenZipExtractor(MetadataStream))
                  {
                     // If the metadata archive has no vmware.xml, an error message is posted and
                     // the method returns. The page stays invalid.
                     if (extr.ArchiveFileNames.Contains("vmware.xml"))
                     {
                        extr.Extracting += new EventHandler<ProgressEventArgs>(extr_Extracting);
                        extr.FileExtractionStarted += new EventHandler<FileInfoEventArgs>(extr_FileExtractionStarted);
                        extr.FileExists += new EventHandler<FileOverwriteEventArgs>(extr_FileExists);
                        extr.ExtractionFinished += new EventHandler<EventArgs>(extr_ExtractionFinished);
                        extr.ExtractFile("vmware.xml", myStream);
                     }
                     else
                     {
                        if (aborted) return;
                        BeginInvoke(new SetNoArgsDelegate(delegate()
                        {
                           _tb_Messages.Text += "Error: The file not contains vmware.xml";
                        }));
                        return;
                     }
                  }
               }
               GC.Collect();
            }
            catch (Exception ex)
            {
               // After an abort, exceptions are swallowed silently. Otherwise they are logged and
               // shown in a dialog posted with BeginInvoke, so the worker does not wait for the
               // dialog to close.
               if (aborted) return;
               Globals.LogException(ex);
               BeginInvoke(new SetNoArgsDelegate(delegate()
               {
                  Dialogs.ShowException(ex);
               }));
               GC.Collect();
            }
            finally
            {
               // The working directory is deleted only on abort. On success it must stay, because
               // each entry's Path points into it.
               if (aborted)
               {
                  Settings.deleteDirectory(vmwDirectory);
               }
            }
         }

         /// <summary>
         /// Adds each event's PercentDelta to the bar on the UI thread. ProgressBar.Increment caps
         /// the value at Maximum, so deltas of 30, 30 and 40 take a bar at 0 to 100 with the
         /// default Maximum.
         /// </summary>
         void extr_Extracting(object sender, ProgressEventArgs e)
         {
            if (aborted) return;
            pb_ExtractProgress.Invoke(
                new SetProgressDelegate(
                    delegate(ProgressEventArgs args)
                    {
                       pb_ExtractProgress.Increment((int)args.PercentDelta); ;
                    }
                ),
                new object[] { e });
         }

         /// <summary>
         /// Parses the vmware.xml bytes held in myStream into lbl entries, then shows the first
         /// entry and completes the page. Any exception here is only logged, which leaves the page
         /// invalid.
         /// </summary>
         void extr_ExtractionFinished(object sender, EventArgs e)
         {
            if (aborted) return;
            try
            {
               //Reset progress bar
               Invoke(new SetNoArgsDelegate(delegate()
               {
                  pb_ExtractProgress.Value = 0;
               }));

               if (myStream != null)
               {

                  globalMetadata = Encoding.Default.GetString(myStream.ToArray());

                  XmlDocument Doc = new XmlDocument();
                  // A null resolver keeps Load from fetching external DTDs or entities referenced
                  // by the document.
                  Doc.XmlResolver = null;
                  // Loads XML data from the MemoryStream
                  myStream.Seek(0, SeekOrigin.Begin);
                  // The stream was rewound just above. Extraction leaves its position at the end,
                  // and loading from there would read no XML.
                  Doc.Load(myStream);
                  // Selects all "bulletin" nodes in Doc
                  XmlNodeList BulletinNode = Doc.GetElementsByTagName("bulletin");
                  // When the document has no bulletin element, this returns with an empty list and
                  // the page remains invalid.
                  mylbl = new List<lbl>();
                  if (BulletinNode.Count == 0)
                  {
                     return;
                  }
                  // Each bulletin is reloaded as its own document so that GetElementsByTagName
                  // searches only inside that bulletin.
                  for (int xNBulletin = 0; xNBulletin < BulletinNode.Count; xNBulletin++)
                  {
                     XmlDocument xmlBulletin = new XmlDocument();

                     xmlBulletin.LoadXml(BulletinNode[xNBulletin].OuterXml);

                     XmlNodeList idNode = xmlBulletin.GetElementsByTagName("id");
                     XmlNodeList vibTypeNode = xmlBulletin.GetElementsByTagName("vibType");
                     XmlNodeList summaryNode = xmlBulletin.GetElementsByTagName("summary");
                     XmlNodeList vendorNode = xmlBulletin.GetElementsByTagName("vendor");
                     // These lookups run against the current bulletin, so each entry gets the
                     // first matching element within its own bulletin.
                     XmlNodeList productNode = xmlBulletin.GetElementsByTagName("description");

                     XmlNodeList kbUrlNode = xmlBulletin.GetElementsByTagName("kbUrl");
                     XmlNodeList releaseDateNode = xmlBulletin.GetElementsByTagName("releaseDate");
                     XmlNodeList severityNode = xmlBulletin.GetElementsByTagName("severity");
                     XmlNodeList releaseTypeNode = xmlBulletin.GetElementsByTagName("releaseType");
                     XmlNodeList categoryNode = xmlBulletin.GetElementsByTagName("category");

                     XmlNodeList VibListNode = xmlBulletin.GetElementsByTagName("vibList");
                     XmlNodeList VibNode = xmlBulletin.GetElementsByTagName("vib");

                     // A bulletin with several vib elements discards everything collected so far,
                     // and the break after the inner loop stops at that bulletin. For bulletins A
                     // with one vib, B with three and C with one, mylbl ends with B's three
                     // entries, and C is never read.
                     if (VibNode.Count  > 1)
                     {
                        mylbl.Clear();
                        Globals.log.Warn("Update list resetted to permit update upload");
                     }

                     for (int xNVib = 0; xNVib < VibNode.Count; xNVib++)
                     {
                        lbl O = new lbl();
                        XmlDocument xmlVib = new XmlDocument();
                        xmlVib.LoadXml(VibNode[xNVib].OuterXml);

                        XmlNodeList versionNode = xmlVib.GetElementsByTagName("version");
                        XmlNodeList relativePathNode = xmlVib.GetElementsByTagName("relativePath");
                        XmlNodeList checksumNode = xmlVib.GetElementsByTagName("checksum");
                        XmlNodeList buildNode = xmlVib.GetElementsByTagName("buildDate");
                        XmlNodeList vibIDNode = xmlVib.GetElementsByTagName("vibID");
                        XmlNodeList VibVersionNode = xmlVib.GetElementsByTagName("vibVersion");
                        XmlNodeList nameNode = xmlVib.GetElementsByTagName("name");

                        XmlNodeList rebootRequiredNode = xmlVib.GetElementsByTagName("rebootRequired");
                        XmlNodeList maintenanceModeRequiredNode = xmlVib.GetElementsByTagName("maintenanceMode");

                        // Marks entries that came from a bulletin holding several vibs.
                        O.groupOnly = (VibNode.Count > 1) ? true : false;

                        // Each lookup takes element [0]. A missing tag makes the indexer return
                        // null, and the resulting exception is caught at the end of the method, so
                        // one incomplete vib aborts the whole parse. The vib's name fills both
                        // lblProduct and releaseName.
                        O.lblProduct = nameNode[0].InnerText;
                        O.id = idNode[0].InnerText;
                        O.lblSummary = summaryNode[0].InnerText;
                        O.lblVibVersion = VibVersionNode[0].InnerText;
                        O.lblVibType = vibTypeNode[0].InnerText;
                        O.lblBuildDate = buildNode[0].InnerText;
                        O.lblVersion = versionNode[0].InnerText;
                        O.lblVendor = vendorNode[0].InnerText;
                        O.description = productNode[0].InnerText;
                        O.kbUrl = kbUrlNode[0].InnerText;

                        // A value containing 'T' is cut at the first 'T', so only the date part
                        // before the time is parsed. Convert.ToDateTime uses the current culture.
                        if (releaseDateNode[0].InnerText.Contains("T"))
                        {
                           O.releaseDate = Convert.ToDateTime(releaseDateNode[0].InnerText.Substring(0, releaseDateNode[0].InnerText.IndexOf('T')));
                        }
                        else
                        {
                           O.releaseDate = Convert.ToDateTime(releaseDateNode[0].InnerText);
                        }

                        O.severity = severityNode[0].InnerText;
                        O.releaseType = releaseTypeNode[0].InnerText;
                        O.releaseName = nameNode[0].InnerText;
                        O.category = categoryNode[0].InnerText;

                        // Convert.ToBoolean accepts "true" or "false" in any letter case. Other
                        // text throws FormatException, which the catch below logs.
                        O.rebootRequired = Convert.ToBoolean(rebootRequiredNode[0].InnerText);
                        O.maintenanceMode = Convert.ToBoolean(maintenanceModeRequiredNode[0].InnerText);

                        O.relativePath = relativePathNode[0].InnerText;

                        // An empty relativePath falls back to the vib ID plus ".vib", so vibID
                        // "abc" gives "abc.vib".
                        if (O.relativePath == string.Empty)
                        {
                           O.relativePath = vibIDNode[0].InnerText + ".vib";
                        }

                        O.Path = System.IO.Path.Combine(vmwDirectory, O.relativePath);

                        mylbl.Add(O);
                     }
                     if (VibNode.Count > 1) break;
                  }

                  // Only the first entry is displayed. The VIB File label shows the selected
                  // package's file name rather than any parsed value.
                  Invoke(new SetNoArgsDelegate(delegate()
                  {
                     _lblProduct.Text = mylbl[0].lblProduct;
                     _lblVersion.Text = mylbl[0].lblVersion;
                     _lblVibVersion.Text = mylbl[0].lblVibVersion;
                     _lblVibType.Text = mylbl[0].lblVibType;
                     _lblVendor.Text = mylbl[0].lblVendor;
                     _lblBuildDate.Text = mylbl[0].lblBuildDate;
                     _lblSummary.Text = mylbl[0].lblSummary;
                     _lblVibName.Text = Path.GetFileName(((AddUpdateESXiWizard)mWizard).DiskPath);
                  }));
               }

               if (globalMetadata != string.Empty)
               {
                  Invoke(new SetNoArgsDelegate(delegate()
                        {
                           // The details group is moved onto the extraction group's position and
                           // docked to fill the page, then the extraction group is hidden.
                           _grpVibName.Location = _grpExtract.Location;
                           _grpVibName.Visible = true;
                           _grpVibName.Dock = DockStyle.Fill;
                           _grpExtract.Visible = false;
                           ((AddUpdateESXiWizard)mWizard).NextEnabled = true;
                           ((AddUpdateESXiWizard)mWizard).BackEnabled = true;
                        }));
                  IsValidate = true;
               }
            }
            catch (Exception exe)
            {
               // Errors are logged without a dialog. The extraction panel stays visible, and
               // navigation stays disabled.
               Globals.LogException(exe);
            }
         }

         /// <summary>
         /// Subroutine for extraction
         /// </summary>
         void extr_FileExists(object sender, FileOverwriteEventArgs e)
         {
            // Reports in the message box each file the extractor overwrites.
            if (aborted) return;
            _tb_Messages.Invoke(
                new SetOverwriteDelegate(
                    delegate(FileOverwriteEventArgs args)
                    {
                       _tb_Messages.Text += string.Format("Warning: \"{0}\" already exists; overwritten\r\n", args.FileName);
                    }
                ),
                new object[] { e });
         }

         /// <summary>
         /// Appends the file name to the message box, then moves the caret to the end and scrolls
         /// so the latest line is visible.
         /// </summary>
         void extr_FileExtractionStarted(object sender, FileInfoEventArgs e)
         {
            if (aborted) return;
            Invoke(new SetInfoDelegate(
                    delegate(FileInfoEventArgs args)
                    {
                       _tb_Messages.Text = string.Format(
                           "{0}Extracting {1}\n",
                           _tb_Messages.Text,
                           args.FileInfo.FileName);

                       _tb_Messages.SelectionStart = _tb_Messages.Text.Length;
                       _tb_Messages.ScrollToCaret(); ;
                    }
                ),
                new object[] { e });
         }

         /// <summary>
         /// Handles a package that carries upgrade_info.xml. It copies the original package file
         /// into the working directory and builds one entry from the descriptor. File.Copy without
         /// overwrite throws if a file of that name is already there, and the catch reports that
         /// error.
         /// </summary>
         void manageUpgrade(String filename, String vmwDirectory)
         {
            try
            {
               System.IO.File.Copy(filename, System.IO.Path.Combine(vmwDirectory, System.IO.Path.GetFileName(filename)));
               string xmlFileToEdit = Path.Combine(vmwDirectory, "upgrade_info.xml");

               XmlDocument docxml = new XmlDocument();
               docxml.XmlResolver = null;
               docxml.Load(xmlFileToEdit);
               string vers = string.Empty;
               string prod = string.Empty;
               string vend = string.Empty;
               string pack = string.Empty;
               string type = string.Empty;
               string buil = string.Empty;

               // The "self" elements supply the build string and vendor. The "package" elements
               // supply the package name, its type and the major version recorded in prod.
               XmlNodeList ONode = docxml.GetElementsByTagName("self");
               XmlNodeList WNode = docxml.GetElementsByTagName("package");

               mylbl = new List<lbl>();
               // Without a self element, this returns with an empty list and the page invalid.
               if (ONode.Count == 0)
               {
                  return;
               }
               // buil and vend are overwritten on each pass, so the last self element wins.
               for (int xNO = 0; xNO < ONode.Count; xNO++)
               {
                  XmlDocument xmlO = new XmlDocument();
                  xmlO.LoadXml(ONode[xNO].OuterXml);
                  XmlNodeList oo = xmlO.GetElementsByTagName("type");
                  XmlNodeList vv = xmlO.GetElementsByTagName("Version");
                  XmlNodeList bb = xmlO.GetElementsByTagName("Build");
                  // Joins Version and Build with a hyphen: V and B give "V-B".
                  buil = vv[0].InnerText + "-" + bb[0].InnerText;
                  XmlNodeList pp = xmlO.GetElementsByTagName("ProductLineId");
                  XmlNodeList ss = xmlO.GetElementsByTagName("Vendor");
                  vend = ss[0].InnerText;
                  XmlNodeList dd = xmlO.GetElementsByTagName("Release");

               }
               // Scans packages whose host_type is embeddedEsx and that have exactly one emax and
               // one imin. The first one accepted sets prod and ends the scan. pack and type are
               // set for every embedded package examined, so if none is accepted they hold the
               // last one's values and prod stays empty.
               for (int xNW = 0; xNW < WNode.Count; xNW++)
               {
                  if (WNode[xNW].Attributes["host_type"].Value.ToString() == "embeddedEsx")
                  {
                     pack = WNode[xNW].Attributes["name"].Value.ToString();
                     type = WNode[xNW].Attributes["type"].Value.ToString();
                     XmlDocument xmlW = new XmlDocument();
                     xmlW.LoadXml(WNode[xNW].OuterXml);
                     XmlNodeList iminNodes = xmlW.GetElementsByTagName("imin");
                     XmlNodeList emaxNodes = xmlW.GetElementsByTagName("emax");
                     if (emaxNodes.Count == 1)
                     {
                        String emaxVersion = emaxNodes[0].Attributes["major"].Value.ToString();
                        if (iminNodes.Count == 1)
                        {
                           // A minimum major of "3.5.0" is accepted only if install.sh was
                           // extracted. Otherwise the scan continues with the next package. Any
                           // other minimum major is accepted at once.
                           if (iminNodes[0].Attributes["major"].Value.ToString() == "3.5.0")
                           {
                              if (System.IO.File.Exists(Path.Combine(vmwDirectory, "install.sh")))
                              {
                                 prod = iminNodes[0].Attributes["major"].Value.ToString();
                                 break;
                              }
                              else continue;
                           }
                           else
                           {
                              prod = iminNodes[0].Attributes["major"].Value.ToString();
                              break;
                           }
                        }
                     }
                  }
               }

               // Builds the single entry. Reboot and maintenance mode are fixed to true, id and
               // releaseName are the package name without its extension, and Path points at the
               // copied original package rather than at relativePath.
               lbl o = new lbl();
               o.releaseType = type;
               o.releaseName = Path.GetFileNameWithoutExtension(pack);
               o.rebootRequired = true;
               o.maintenanceMode = true;

               o.relativePath = pack;
               o.lblVendor = vend;
               // For example, build "V-B" and minimum major "M" give "V-B-from-M".
               o.lblVersion = buil + "-from-" + prod;
               o.releaseDate = DateTime.Now;
               o.id = o.releaseName;
               o.severity = "general";
               o.Path = System.IO.Path.Combine(vmwDirectory, System.IO.Path.GetFileName(filename));
               mylbl.Add(o);
               Invoke(new SetNoArgsDelegate(delegate()
               {
                  _lblProduct.Text = mylbl[0].lblProduct;
                  _lblVersion.Text = mylbl[0].lblVersion;
                  _lblVibVersion.Text = mylbl[0].lblVibVersion;
                  _lblVibType.Text = mylbl[0].lblVibType;
                  _lblVendor.Text = mylbl[0].lblVendor;
                  _lblBuildDate.Text = mylbl[0].lblBuildDate;
                  _lblSummary.Text = mylbl[0].lblSummary;
                  _lblVibName.Text = o.releaseName;
               }));
               Invoke(new SetNoArgsDelegate(delegate()
               {
                  _grpVibName.Location = _grpExtract.Location;
                  _grpVibName.Visible = true;
                  _grpVibName.Dock = DockStyle.Fill;
                  _grpExtract.Visible = false;
                  ((AddUpdateESXiWizard)mWizard).NextEnabled = true;
                  ((AddUpdateESXiWizard)mWizard).BackEnabled = true;
               }));
               IsValidate = true;
            }
            catch (Exception e2)
            {
               // Abort handling matches Extract. This finally can delete the directory before
               // Extract's own finally runs.
               if (aborted) return;
               Globals.LogException(e2);
               BeginInvoke(new SetNoArgsDelegate(delegate()
               {
                  Dialogs.ShowException(e2);
               }));
               GC.Collect();
            }
            finally
            {
               if (aborted)
               {
                  Settings.deleteDirectory(vmwDirectory);
               }
            }
         }


         /// <summary>
         /// Clean up any resources being used.
         /// </summary>
         protected override void Dispose(bool disposing)
         {
            // Standard designer disposal: contained components are released only on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
               components.Dispose();
            }
            base.Dispose(disposing);
         }

         #region Component Designer generated code

         /// <summary>
         /// Required designer variable.
         /// </summary>
         private System.ComponentModel.IContainer components = null;

         /// <summary>
         /// Required method for Designer support - do not modify
         /// the contents of this method with the code editor.
         /// </summary>
         private void InitializeComponent()
         {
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
            this.label9 = new System.Windows.Forms.Label();
            this._lblSummary = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._lblVendor = new System.Windows.Forms.Label();
            this._lblVibName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._grpExtract = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pb_ExtractProgress = new System.Windows.Forms.ProgressBar();
            this.label6 = new System.Windows.Forms.Label();
            this._lblDiskPath = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._tb_Messages = new System.Windows.Forms.RichTextBox();
            this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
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
            this._grpVibName.Controls.Add(this.label9);
            this._grpVibName.Controls.Add(this._lblSummary);
            this._grpVibName.Controls.Add(this.label2);
            this._grpVibName.Controls.Add(this._lblVendor);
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
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(239, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 48;
            this.label9.Text = "Summary:";
            // 
            // _lblSummary
            // 
            this._lblSummary.AutoSize = true;
            this._lblSummary.Location = new System.Drawing.Point(310, 110);
            this._lblSummary.Name = "_lblSummary";
            this._lblSummary.Size = new System.Drawing.Size(19, 13);
            this._lblSummary.TabIndex = 49;
            this._lblSummary.Text = "...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Vendor:";
            // 
            // _lblVendor
            // 
            this._lblVendor.AutoSize = true;
            this._lblVendor.Location = new System.Drawing.Point(77, 110);
            this._lblVendor.Name = "_lblVendor";
            this._lblVendor.Size = new System.Drawing.Size(19, 13);
            this._lblVendor.TabIndex = 47;
            this._lblVendor.Text = "...";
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
            // _grpExtract
            // 
            this._grpExtract.Controls.Add(this.splitContainer1);
            this._grpExtract.Dock = System.Windows.Forms.DockStyle.Top;
            this._grpExtract.Location = new System.Drawing.Point(0, 0);
            this._grpExtract.Name = "_grpExtract";
            this._grpExtract.Size = new System.Drawing.Size(515, 351);
            this._grpExtract.TabIndex = 46;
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
            this.splitContainer1.Panel1.Controls.Add(this.pb_ExtractProgress);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this._lblDiskPath);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._tb_Messages);
            this.splitContainer1.Size = new System.Drawing.Size(509, 331);
            this.splitContainer1.SplitterDistance = 91;
            this.splitContainer1.TabIndex = 49;
            // 
            // pb_ExtractProgress
            // 
            this.pb_ExtractProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pb_ExtractProgress.Location = new System.Drawing.Point(0, 75);
            this.pb_ExtractProgress.Margin = new System.Windows.Forms.Padding(10);
            this.pb_ExtractProgress.Name = "pb_ExtractProgress";
            this.pb_ExtractProgress.Size = new System.Drawing.Size(509, 16);
            this.pb_ExtractProgress.TabIndex = 36;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 45;
            this.label6.Text = "VIB File:";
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
            this._tb_Messages.Size = new System.Drawing.Size(509, 236);
            this._tb_Messages.TabIndex = 46;
            // 
            // gridViewExImageColumn1
            // 
            this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.Left;
            this.gridViewExImageColumn1.HeaderText = "Present";
            this.gridViewExImageColumn1.Image = null;
            this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
            this.gridViewExImageColumn1.ReadOnly = true;
            // 
            // TocUpdateESXiCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grpVibName);
            this.Controls.Add(this._grpExtract);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocUpdateESXiCheck";
            this.Size = new System.Drawing.Size(515, 498);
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
         /// Controls built by InitializeComponent. _grpExtract holds the path label, progress bar
         /// and message box shown while extracting, and _grpVibName holds the detail labels filled
         /// from mylbl[0].
         /// </summary>
         private Label label1;
         private FolderBrowserDialog BuildBrowserDialog;
         private Label _lblProduct;
         private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
         private Label label3;
         private Label _lblBuildDate;
         private Label _lblVersion;
         private Label label5;
         private Label label4;
         private Label _lblVibVersion;
         private Label _lblVibType;
         private Label label7;
         private GroupBox _grpVibName;
         private Label _lblVibName;
         private Label label8;
         private Label label2;
         private Label _lblVendor;
         private Label label9;
         private Label _lblSummary;
         private GroupBox _grpExtract;
         private SplitContainer splitContainer1;
         private ProgressBar pb_ExtractProgress;
         private Label label6;
         private Label _lblDiskPath;
         private Label label10;
         private RichTextBox _tb_Messages;
         #endregion

      }
   }
}
