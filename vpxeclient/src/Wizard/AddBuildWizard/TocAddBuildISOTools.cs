using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AddBuildWizard
{
    /// <summary>
    /// First page of the stateful build wizard: the installer ISO image and its note.
    /// </summary>
    public class TocAddBuildISOTools : TocFilePage
    {
        public TocAddBuildISOTools(TocWizard myBoss)
            : base(myBoss, "VMware Version", "Add a new stateful build", "Select ISO", "ESXi installer ISO image", "ISO images|*.iso")
        {
        }

        public string ISOFilePath
        {
            get { return _txtPath.Text.Trim(); }
            set { _txtPath.Text = value; }
        }
    }
}
