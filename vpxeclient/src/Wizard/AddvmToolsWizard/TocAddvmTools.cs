using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AddvmToolsWizard
{
    /// <summary>
    /// First page of the tools wizard: the tools package (a VIB or an offline bundle) and its
    /// note.
    /// </summary>
    public class TocAddvmTools : TocFilePage
    {
        public TocAddvmTools(TocWizard myBoss)
            : base(myBoss, "VMware Tools", "Add a new VMware Tools package", "Add VMTools", "VMware Tools package", "VIB or bundle|*.vib;*.zip")
        {
        }

        public string VibFilePath
        {
            get { return _txtPath.Text.Trim(); }
            set { _txtPath.Text = value; }
        }
    }
}
