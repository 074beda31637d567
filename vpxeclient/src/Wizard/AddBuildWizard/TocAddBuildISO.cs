using System.IO;
using System.Linq;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AddBuildWizard
{
    /// <summary>
    /// The naming page of the stateful build wizard: version and build number are suggested from
    /// the "build=" line of the image's boot.cfg and from the ISO file name.
    /// </summary>
    public class TocAddBuildISO : TocAddBuild
    {
        public TocAddBuildISO(TocWizard myBoss, bool lstateless)
            : base(myBoss, lstateless)
        {
        }

        protected override string Detect(FormAddBuildWizard wizard)
        {
            string buildLine = string.Empty;
            foreach (string name in new string[] { "BOOT.CFG", "boot.cfg" })
            {
                string cfg = Path.Combine(wizard.vmwDirectory ?? string.Empty, name);
                if (File.Exists(cfg))
                {
                    buildLine = File.ReadAllLines(cfg).FirstOrDefault(l => l.StartsWith("build=")) ?? string.Empty;
                    break;
                }
            }
            return string.Format("{0} {1}", Path.GetFileName(wizard.DiskPathVMware ?? string.Empty), buildLine.Replace("build=", string.Empty));
        }
    }
}
