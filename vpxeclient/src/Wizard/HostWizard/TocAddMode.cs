/*
 * Wizard page that chooses between adding a single host and adding several at once. The multi-host
 * option is offered only while some blade is connected, and the page never blocks moving forward.
 */
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
    public partial class TocAddMode : TocWzPage
    {

        public TocAddMode()
        {
            InitializeComponent();
        }

        public TocAddMode(TocWizard myBoss)
            : this()
        {
            mTitle = "Add Mode";
            mSubtitle = "How many hosts";
            mTocEntry = "Add Mode";
            mWizard = myBoss;
        
        }
        public bool MultiHosts
        {
            get
            {
                return _radioMulti.Checked;
            }
        }
        public override void OnActivate()
        {


            // Enables the multi option at the first connected blade found. With no blades, or none
            // connected, it stays disabled, leaving single-host mode as the default.
            for (int i = 0; i < Globals.Blades.Count; i++)
            {

                if (Globals.Blades[i].ConnectionState == vimPXE.HostSystemConnectionState.connected)
                {
                    _radioMulti.Enabled = true;
                    return;
                }
            }
            _radioMulti.Enabled = false;
        }
        public override PageValidationResult ValidateData()
        {


            // Either choice is accepted, so this page always passes validation.
            return PageValidationResult.Valid;
        
        }
    }
}
