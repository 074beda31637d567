using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using vpxeclient.Builds;

namespace vpxeclient.Wizard.AddBuildWizard
{
    /// <summary>
    /// Wizard page naming the new build: name, version, build number and note, suggested from what
    /// the extraction page found and editable. Build is one object for the whole wizard, so the
    /// check page can fill its file list.
    /// </summary>
    public class TocAddBuild : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox _txtName;
        private TextBox _txtVersion;
        private TextBox _txtBuild;
        private TextBox _txtNote;
        private clBuild _build;
        private string detectedFrom;

        public TocAddBuild()
        {
            InitializeComponent();
        }

        public TocAddBuild(TocWizard myBoss, bool lstateless)
            : this()
        {
            mTitle = "VMware Version";
            mSubtitle = "Name of the new build";
            mTocEntry = "Build";
            mWizard = myBoss;
            _build = new clBuild();
            _build.stateless = lstateless;
            _build.enabled = true;
            _build.name = string.Empty;
        }

        public clBuild Build
        {
            get { return _build; }
        }

        /// <summary>
        /// The extraction page sets this from the chosen image profile; it shows on the next
        /// activation.
        /// </summary>
        public string BuildName
        {
            get { return _build.name; }
            set { _build.name = value; }
        }

        /// <summary>
        /// Suggests the fields again only when the chosen file changed, so going back and forth
        /// keeps the user's edits.
        /// </summary>
        public override void OnActivate()
        {
            FormAddBuildWizard wizard = (FormAddBuildWizard)mWizard;
            if (detectedFrom == wizard.DiskPathVMware)
            {
                return;
            }
            detectedFrom = wizard.DiskPathVMware;
            string version, build;
            ParseVersion(Detect(wizard), out version, out build);
            _txtVersion.Text = version;
            _txtBuild.Text = build;
            _txtName.Text = string.IsNullOrEmpty(BuildName) ? string.Format("ESXi {0} build {1}", version, build).Trim() : BuildName;
            _txtNote.Text = (_build.stateless ? wizard.VibNote : wizard.ISONote) ?? string.Empty;
        }

        /// <summary>
        /// The text the version and build number are read from.
        /// </summary>
        protected virtual string Detect(FormAddBuildWizard wizard)
        {
            string version = string.IsNullOrEmpty(wizard.Version) && !string.IsNullOrEmpty(wizard.lblESXVersion) ? wizard.lblESXVersion + ".0" : wizard.Version;
            return string.Format("{0} {1}", version, wizard.lblBuild);
        }

        /// <summary>
        /// Takes the first "major.minor" and the last run of five or more digits, for example
        /// "5.1" and "799733" from "5.1.0-799733".
        /// </summary>
        public static void ParseVersion(string text, out string version, out string build)
        {
            Match v = Regex.Match(text ?? string.Empty, @"(\d+)\.(\d+)");
            version = v.Success ? string.Format("{0}.{1}", v.Groups[1].Value, v.Groups[2].Value) : string.Empty;
            MatchCollection b = Regex.Matches(text ?? string.Empty, @"\d{5,}");
            build = (b.Count > 0) ? b[b.Count - 1].Value : string.Empty;
        }

        /// <summary>
        /// Writes the fields into Build once they are valid. A build number already in the
        /// repository for the same installation type is refused.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            string error = null;
            Match v = Regex.Match(_txtVersion.Text.Trim(), @"^(\d+)\.(\d+)$");
            long build;
            if (_txtName.Text.Trim() == string.Empty)
            {
                error = "The build name is missing";
            }
            else if (!v.Success)
            {
                error = "The version must be major.minor, for example 5.1";
            }
            else if (!long.TryParse(_txtBuild.Text.Trim(), out build) || build <= 0)
            {
                error = "The build number is missing or wrong";
            }
            else if (Globals.Build != null && Exists(build))
            {
                error = string.Format("Build {0} is already in the repository", build);
            }
            else
            {
                _build.name = _txtName.Text.Trim();
                _build.MajorVersion = int.Parse(v.Groups[1].Value);
                _build.MinorVersion = int.Parse(v.Groups[2].Value);
                _build.build = build;
                _build.note = _txtNote.Text;
                return PageValidationResult.Valid;
            }
            Dialogs.ShowWarning(error, "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            Globals.log.Warn(error + " - Invalid Input");
            return PageValidationResult.Invalid;
        }

        private bool Exists(long build)
        {
            for (int i = 0; i < Globals.Build.Count; i++)
            {
                if (Globals.Build[i].build == build && Globals.Build[i].stateless == _build.stateless && Globals.Build[i].GUID != _build.GUID)
                {
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            PageLayout.Page(this, GetType().Name);
            GroupBox gb = PageLayout.Group(this, "Build", 8, 240);
            PageLayout.Label(gb, "Name:", 12, 24);
            this._txtName = PageLayout.Add(gb, new TextBox(), 120, 24, 300);
            PageLayout.Label(gb, "Version:", 12, 54);
            this._txtVersion = PageLayout.Add(gb, new TextBox(), 120, 54, 80);
            PageLayout.Label(gb, "Build number:", 12, 84);
            this._txtBuild = PageLayout.Add(gb, new TextBox(), 120, 84, 120);
            PageLayout.Label(gb, "Note:", 12, 114);
            this._txtNote = PageLayout.Add(gb, new TextBox { Multiline = true, Height = 100 }, 120, 114, 360);
            this.ResumeLayout(false);
        }
    }
}
