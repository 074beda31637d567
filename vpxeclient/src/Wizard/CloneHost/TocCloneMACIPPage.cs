using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.CloneHost
{
    /// <summary>
    /// The network page of the clone wizard: the new host needs its own MACs and static address,
    /// while DHCP and DNS stay as cloned.
    /// </summary>
    public class TocCloneMACIPPage : HostWizard.TocMACIPPage
    {
        public TocCloneMACIPPage()
        {
        }

        public TocCloneMACIPPage(TocWizard myBoss, ESXHost lHost)
            : base(myBoss, lHost, TocMACIPPageMode.Clone)
        {
            mSubtitle = "MAC addresses and IP address of the new host";
            this.Name = "TocCloneMACIPPage";
        }
    }
}
