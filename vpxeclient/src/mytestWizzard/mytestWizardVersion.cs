/*
 * Defines a wizard page made only of designer controls; the constructor that takes a TocWizard
 * sets fixed title, subtitle, summary and table-of-contents text and links the page to that
 * wizard.
 */
using System.Windows.Forms;
using vpxeclient.Builds;
namespace vpxeclient.mytestWizzard
{
   public partial class mytestWizardVersion : VpxClientCommon.WizardFramework.TocWzPage
    {
        public mytestWizardVersion()
        {
            InitializeComponent();
        }

        public mytestWizardVersion(VpxClientCommon.WizardFramework.TocWizard myBoss)
        {
            InitializeComponent();

            this.mTitle = "mTitle";
            this.mSubtitle = "mSubtitle";
            this.mSummaryOption = "mSummaryOption";
            this.mTocEntry = "mTocEntry";

            this.mWizard = myBoss;
        }
    }
}
