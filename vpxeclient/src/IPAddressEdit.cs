using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace vpxeclient
{
    /// <summary>
    /// IPv4 address box of four octet fields. With Mask set, validation also asks for a netmask
    /// (contiguous ones); invalid fields are shown in ErrorColor.
    /// </summary>
    public class IPAddressEdit : UserControl
    {
        private readonly TextBox[] _octets = new TextBox[4];

        public IPAddressEdit()
        {
            BackColor = Color.White;
            Size = new Size(130, 22);
            for (int i = 3; i >= 0; i--)
            {
                TextBox t = new TextBox { TabIndex = i, BorderStyle = BorderStyle.None, MaxLength = 3, Width = 26, Dock = DockStyle.Left, TextAlign = HorizontalAlignment.Center };
                int next = i + 1;
                t.KeyPress += (s, e) =>
                {
                    if (e.KeyChar == '.' && next < 4 && t.TextLength > 0) { _octets[next].Focus(); _octets[next].SelectAll(); }
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
                };
                t.TextChanged += (s, e) => { if (t.Focused && t.TextLength == 3 && next < 4) _octets[next].Focus(); };
                _octets[i] = t;
                Controls.Add(t);
                if (i > 0) Controls.Add(new Label { Text = ".", Width = 6, Dock = DockStyle.Left, TextAlign = ContentAlignment.BottomCenter });
            }
        }

        public bool Mask { get; set; }
        public Color ErrorColor { get; set; } = Color.Red;

        public string A { get { return _octets[0].Text; } }
        public string B { get { return _octets[1].Text; } }
        public string C { get { return _octets[2].Text; } }
        public string D { get { return _octets[3].Text; } }

        public string AddressString
        {
            get { return Blank ? "0.0.0.0" : string.Join(".", Array.ConvertAll(_octets, t => t.Text)); }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < 4; i++)
                    _octets[i].Text = (parts.Length == 4) ? parts[i].Trim() : string.Empty;
            }
        }

        /// <summary>
        /// The address typed, or IPAddress.None while it is incomplete; null clears the fields.
        /// </summary>
        public IPAddress ipAddress
        {
            get
            {
                IPAddress ip;
                return ipAddressValidate(false) && IPAddress.TryParse(AddressString, out ip) ? ip : IPAddress.None;
            }
            set { AddressString = value == null ? null : value.ToString(); }
        }

        /// <summary>
        /// An empty box reads as 0.0.0.0, a well-formed address; noZero tells it from a real one.
        /// </summary>
        private bool Blank
        {
            get { return Array.TrueForAll(_octets, t => t.Text.Trim() == string.Empty); }
        }

        public bool ipAddressValidate()
        {
            return ipAddressValidate(true);
        }

        private bool ipAddressValidate(bool paint)
        {
            bool ok = true;
            uint bits = 0;
            foreach (TextBox t in _octets)
            {
                byte b;
                bool valid = byte.TryParse(Blank ? "0" : t.Text, out b);
                bits = (bits << 8) | b;
                if (paint) t.BackColor = valid ? BackColor : ErrorColor;
                ok &= valid;
            }
            // A netmask is ones then zeros: inverted, plus one, it is a power of two.
            if (ok && Mask && (((~bits) + 1) & ~bits) != 0)
            {
                ok = false;
                if (paint) foreach (TextBox t in _octets) t.BackColor = ErrorColor;
            }
            return ok;
        }

        /// <summary>
        /// False for an incomplete address or 0.0.0.0.
        /// </summary>
        public bool noZero()
        {
            return ipAddressValidate(false) && !IPAddress.Any.Equals(IPAddress.Parse(AddressString));
        }
    }
}
