/*
 * Wizard page with one checkbox for lockdown mode, read and written through the Lockdown property.
 * On first activation it copies the wizard's HostSettings.Lockdown into the checkbox. Validation
 * always passes.
 */
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

namespace vpxeclient.Wizard.AgentSettingsWizard
{
    public partial class TocAgentLockDown : TocWzPage
    {
        private bool initDone;

        public TocAgentLockDown()
        {
            InitializeComponent();
        }

        public TocAgentLockDown(TocWizard myBoss)
            : this()
        {
            mTitle = "Security";
            mSubtitle = "Security Profile";
            mTocEntry = "Security";
            mWizard = myBoss;
        }

        public bool Lockdown
        {
            get { return _chkLockdownMode.Checked; }
            set { _chkLockdownMode.Checked = value; }
        }

        public override void OnActivate()            
        {
            // Later activations return early, so a value the user changed is not overwritten. The
            // cast below needs mWizard to be a FormAgentSettingsWizard.
            if (initDone == true)
            {
                return;
            }
 
            Lockdown = ((FormAgentSettingsWizard)this.mWizard).HostSettings.Lockdown;

            initDone = true;
        }

        public override PageValidationResult ValidateData()
        {
            return PageValidationResult.Valid;
        }
    }
}
