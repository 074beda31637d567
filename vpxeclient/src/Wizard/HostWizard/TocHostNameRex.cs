/*
 * Turns a host name pattern, a start number, a first address and a subnet mask into values that
 * the multi-host wizard reads through the public properties. HostNameGenerator turns the pattern
 * into a format string. Both the live sample label and ValidateData format that string with the
 * start number. The mask is preset from the host's network configuration when it has one, and the
 * first address is not preset.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// Wizard page of the multi-host wizard giving the pattern of the host names and the first
    /// address: one run of '#' in the pattern becomes the host's number, zero-padded to the run's
    /// length, and each further host takes the next number and the next address.
    /// </summary>
    public class TocHostNameRex : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox _txtPattern;
        private NumericUpDown _numStart;
        private IPAddressEdit _ipeIP;
        private IPAddressEdit _ipeMASK;
        private Label _lblSample;

        public TocHostNameRex()
        {
            InitializeComponent();
        }

        public TocHostNameRex(TocWizard myBoss, ESXHost lHost)
            : this()
        {
            mTitle = "Host Names";
            mSubtitle = "Host name pattern and first IP address";
            mTocEntry = "Host Names";
            mWizard = myBoss;
            if (lHost.networkConfig != null)
            {
                _ipeMASK.AddressString = lHost.networkConfig.subnetMask;
            }
        }

        /// <summary>
        /// The pattern as a format string for String.Format with the host number; for example
        /// "esx##.lab.local" gives "esx{0:D2}.lab.local". Null while the pattern has no single run
        /// of '#'.
        /// </summary>
        public string HostNameGenerator
        {
            get
            {
                // Leading and trailing blanks are dropped before the runs are counted, so they
                // never reach the generated names.
                string pattern = _txtPattern.Text.Trim();
                MatchCollection runs = Regex.Matches(pattern, "#+");
                if (runs.Count != 1)
                {
                    return null;
                }
                // Literal braces are doubled so String.Format keeps them. For "h{a}#" the escaped
                // text is "h{{a}}#", the run "#" sits at index 6, the result is "h{{a}}{0:D1}",
                // and number 7 formats as "h{a}7".
                string escaped = pattern.Replace("{", "{{").Replace("}", "}}");
                int at = escaped.IndexOf(runs[0].Value);
                // D sets only a minimum width, so a number longer than the run is written in full:
                // "esx##" with 123 gives "esx123".
                return escaped.Substring(0, at) + "{0:D" + runs[0].Length + "}" + escaped.Substring(at + runs[0].Length);
            }
        }

        public uint startNumber
        {
            // The control's range of 0 to 99999 keeps the decimal within uint.
            get { return (uint)_numStart.Value; }
        }

        public string IP
        {
            get { return _ipeIP.AddressString; }
        }

        public string MASK
        {
            get { return _ipeMASK.AddressString; }
        }

        /// <summary>
        /// The checks run in order, and only the first failure is reported. Only the name made from
        /// the start number is tested with IsHostName.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            string error = null;
            string generator = HostNameGenerator;
            if (generator == null)
            {
                error = "The host name needs one run of '#' for the host number, for example esx##.lab.local";
            }
            else if (!PageLayout.IsHostName(string.Format(generator, startNumber)))
            {
                error = "The host names made from this pattern are not valid host names";
            }
            else if (!(_ipeIP.ipAddressValidate() && _ipeIP.noZero()))
            {
                error = "First IP address is missing or wrong";
            }
            else if (!(_ipeMASK.ipAddressValidate() && _ipeMASK.noZero()))
            {
                error = "Subnet mask is missing or wrong";
            }
            return PageLayout.Result(error);
        }

        private void _pattern_Changed(object sender, EventArgs e)
        {
            string generator = HostNameGenerator;
            // The label is empty while the pattern has no single run. The prefix holds no braces,
            // so it passes through the formatting unchanged.
            _lblSample.Text = (generator == null) ? string.Empty : string.Format("First host: " + generator, startNumber);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The handler is run once by hand after it is wired, so the sample shows "First host:
        /// esx01" for the default pattern "esx##" and value 1 before the first edit.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            PageLayout.Page(this, "TocHostNameRex");
            GroupBox gb = PageLayout.Group(this, "Host Names and Addresses", 8, 200);
            PageLayout.Label(gb, "Host name pattern:", 12, 24);
            this._txtPattern = PageLayout.Add(gb, new TextBox(), 168, 24, 240, "esx##");
            PageLayout.Label(gb, "First number:", 12, 54);
            this._numStart = PageLayout.Add(gb, new NumericUpDown { Minimum = 0, Maximum = 99999, Value = 1 }, 168, 54, 80);
            this._lblSample = PageLayout.Add(gb, new Label { AutoSize = true }, 168, 82);
            PageLayout.Label(gb, "First IP address:", 12, 110);
            this._ipeIP = PageLayout.Add(gb, new IPAddressEdit(), 168, 110);
            PageLayout.Label(gb, "Subnet mask:", 12, 140);
            this._ipeMASK = PageLayout.Add(gb, new IPAddressEdit { Mask = true }, 168, 140);
            this._txtPattern.TextChanged += new EventHandler(this._pattern_Changed);
            this._numStart.ValueChanged += new EventHandler(this._pattern_Changed);
            this._pattern_Changed(this, EventArgs.Empty);
            this.ResumeLayout(false);
        }
    }
}
