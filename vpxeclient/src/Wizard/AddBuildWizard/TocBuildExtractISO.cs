/*
 * Runs when the page is activated: it turns off Next and Back and starts a worker thread that
 * hashes the chosen ISO, checks that it holds ESXi boot entries, and extracts it into a new temp
 * directory. The worker shows progress and file names on the page through Invoke. The aborted flag
 * is shared between the UI thread, the worker and the extractor event handlers; once it is set,
 * handlers skip UI updates, and the worker deletes the temp directory when it ends. Only the
 * completion handler of an accepted extraction turns Next back on.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using pxeutil;

namespace vpxeclient.Wizard.AddBuildWizard
{
   public partial class TocBuildExtractISO : TocWzPage
   {
      public string lblBuildDate;
      public string lblProduct;
      public string lblVersion;
      public string lblVibID;
      public string lblVibType;
      public string lblVibVersion;

      /// <summary>
      /// Reset and reassigned to a new temp directory on each extraction run; deleted when that run
      /// ends with aborted set.
      /// </summary>
      public string vmwDirectory = "";
      private bool aborted = false;
      /// <summary>
      /// Set on activation, so ValidateData returns Invalid only if the page has not yet been
      /// activated.
      /// </summary>
      bool IsValidate = false;

      private Thread worker;
      public String IsoMD5 = null;

      private delegate void SetInfoDelegate(SevenZip.FileInfoEventArgs args);
      private delegate void SetProgressDelegate(SevenZip.ProgressEventArgs args);
      private delegate void SetOverwriteDelegate(SevenZip.FileOverwriteEventArgs args);

      public TocBuildExtractISO()
      {
         InitializeComponent();
      }

      public TocBuildExtractISO(TocWizard myBoss) : this()
      {
         mTitle = "VMware Version";
         mSubtitle = "Extracting Files";
         mTocEntry = "Extracting Files";
         mWizard = myBoss;
      }

      public void abort()
      {
         // The flag is set before Thread.Abort so that the worker's catch and the handlers see it;
         // the worker's finally then removes the temp directory.
         aborted = true;
         if (worker != null)
         {
            worker.Abort();
         }
      }

      public override void OnActivate()
      {
         _grpVibName.Visible = false;
         _grpExtract.Visible = true;
         _lblDiskPath.Text = (mWizard as FormAddBuildWizard).DiskPathVMware;
         (mWizard as FormAddBuildWizard).NextEnabled = false;
         (mWizard as FormAddBuildWizard).BackEnabled = false;
         IsValidate = true;
         aborted = false;

         // Extraction runs off the UI thread so the form stays responsive; every control access
         // from the worker goes through Invoke.
         worker = new Thread(Extract);
         worker.Start();
      }

      public override PageValidationResult ValidateData()
      {
	if(IsValidate) {
	  (mWizard as FormAddBuildWizard).CancelEnabled = true;
          return PageValidationResult.Valid;
	} else {
	   return PageValidationResult.Invalid;
	}
      }

      private void Extract()
      {
         try
         {
	  string fileName = "";
	  vmwDirectory = "";
	  Invoke(new SetNoArgsDelegate(delegate()
	  {
	    _tb_Messages.Text = "Checking ISO MD5 :\n";
	  }));
	  // Invoke is synchronous, so fileName and vmwDirectory are filled in before the MD5 hash
	  // starts.
	  Invoke(new SetNoArgsDelegate(delegate()
	  {
	     fileName = (mWizard as FormAddBuildWizard).DiskPathVMware;
	     vmwDirectory = pxeutil.utility.GetTempDirectory();
	  }));

	  IsoMD5 = pxeutil.md5.MD5Hash(fileName);
	  Invoke(new SetNoArgsDelegate(delegate()
	  {
	    _tb_Messages.Text += String.Format("MD5: {0}\n", IsoMD5);
	  }));

	  using (SevenZip.SevenZipExtractor extractor = new SevenZip.SevenZipExtractor(fileName))
	  {

	    // Only archives listing BOOT.CFG or boot.cat count as ESXi install media. Any other
	    // archive leaves Next off, turns Back on, and marks the run aborted so that the finally
	    // deletes the temp directory.
	    if(extractor.ArchiveFileNames.Contains("BOOT.CFG") || extractor.ArchiveFileNames.Contains("boot.cat")) {
	      extractor.Extracting += new EventHandler<SevenZip.ProgressEventArgs>(extr_Extracting);
	      extractor.FileExtractionStarted += new EventHandler<SevenZip.FileInfoEventArgs>(extr_FileExtractionStarted);
	      // First_extr_ExtractionFinished is hooked rather than extr_ExtractionFinished, so a
	      // finished extraction also turns Next and Back back on.
	      extractor.ExtractionFinished += new EventHandler<EventArgs>(First_extr_ExtractionFinished);
              extractor.ExtractArchive(vmwDirectory);
	    } else {
	       Invoke(new SetNoArgsDelegate(delegate()
               {
                 pb_ExtractProgress.Value = 0;
		 l_ExtractProgress.Text = "It's not a ESXi cdrom installation";
                 (mWizard as FormAddBuildWizard).NextEnabled = false;
                 (mWizard as FormAddBuildWizard).BackEnabled = true;
               }));
	       aborted = true;
	    }
         }
         if(aborted == true) return;
       }
       catch (Exception ex)
       {
         // Exceptions raised after an abort, such as the one from Thread.Abort, are dropped
         // without logging or a dialog.
         if (aborted == true) return;
         Globals.LogException(ex);
         // BeginInvoke does not block the worker while the exception dialog is open.
         BeginInvoke(new SetNoArgsDelegate(delegate()
         {
            (mWizard as FormAddBuildWizard).BackEnabled = true;
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }));
       } finally {
	  if(aborted == true) Settings.deleteDirectory(vmwDirectory);
       }
      }

      // extraction progress
      void extr_Extracting(object sender, SevenZip.ProgressEventArgs e) {
        if (aborted == true) return;
        pb_ExtractProgress.Invoke(new SetProgressDelegate(delegate(SevenZip.ProgressEventArgs args)
        {
          // PercentDelta is the change since the last event, so the increments add up; for
          // example, deltas 30, 50 and 20 bring the bar to 100.
          pb_ExtractProgress.Increment((int)args.PercentDelta);
        }), new object[] { e });
      }

      // extraction finished
      void extr_ExtractionFinished(object sender, EventArgs e)
      {
	if(aborted == true) return;
        Invoke(new SetNoArgsDelegate(delegate()
        {
          pb_ExtractProgress.Value = 0;
        }));
      }

      // start file extraction
      void extr_FileExtractionStarted(object sender, SevenZip.FileInfoEventArgs e)
      {
	 if (aborted == true) return;
         Invoke(new SetInfoDelegate(delegate(SevenZip.FileInfoEventArgs args)
         {
            _tb_Messages.Text = String.Format("{0}Extracting {1}\n", _tb_Messages.Text, args.FileInfo.FileName);
            // Moves the caret to the end and scrolls so that the newest line stays visible.
            _tb_Messages.SelectionStart = _tb_Messages.Text.Length;
            _tb_Messages.ScrollToCaret();
         }), new object[] { e });
      }

      void First_extr_ExtractionFinished(object sender, EventArgs e)
      {
	if(aborted == true) return;
        Invoke(new SetNoArgsDelegate(delegate()
        {
          pb_ExtractProgress.Value = 0;
          l_ExtractProgress.Text = "Finished";
          (mWizard as FormAddBuildWizard).NextEnabled = true;
          (mWizard as FormAddBuildWizard).BackEnabled = true;
        }));
      }
   }
}
