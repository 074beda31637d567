using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AddBuildWizard
{
    /// <summary>
    /// First page of the stateless build wizard: the image (a VIB or an offline bundle) and its
    /// note, which the extraction page may fill from the image profile.
    /// </summary>
    public class TocAddBuildVibTools : TocFilePage
    {
        public TocAddBuildVibTools(TocWizard myBoss)
            : base(myBoss, "VMware Version", "Add a new stateless build", "Select Image", "ESXi offline bundle or VIB", "VIB or bundle|*.vib;*.zip")
        {
        }

        public string VMwareFilePath
        {
            get { return _txtPath.Text.Trim(); }
            set { _txtPath.Text = value; }
        }
    }
}
