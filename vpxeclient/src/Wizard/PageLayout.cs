using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard
{
    /// <summary>
    /// Places the controls of the wizard pages that build their layout in code.
    /// </summary>
    internal static class PageLayout
    {
        public static T Add<T>(Control parent, T c, int x, int y, int w = 0, string text = null) where T : Control
        {
            c.Location = new Point(x, y);
            if (w > 0) c.Width = w;
            if (text != null) c.Text = text;
            parent.Controls.Add(c);
            return c;
        }

        public static Label Label(Control parent, string text, int x, int y)
        {
            return Add(parent, new Label { AutoSize = true }, x, y + 3, 0, text);
        }

        public static GroupBox Group(Control parent, string text, int y, int h)
        {
            return Add(parent, new GroupBox { Height = h }, 8, y, 500, text);
        }

        /// <summary>Valid without an error; else the error is shown and logged, and the page stays.</summary>
        public static PageValidationResult Result(string error)
        {
            if (error == null)
            {
                return PageValidationResult.Valid;
            }
            Dialogs.ShowWarning(error, "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            Globals.log.Warn(error + " - Invalid Input");
            return PageValidationResult.Invalid;
        }

        /// <summary>Starts a page: font, name and size as the designer-made pages have them.</summary>
        public static void Page(UserControl page, string name)
        {
            page.AutoScaleDimensions = new SizeF(6F, 13F);
            page.AutoScaleMode = AutoScaleMode.Font;
            page.Font = new Font("Tahoma", 8.25F);
            page.Name = name;
            page.Size = new Size(572, 352);
        }

        /// <summary>A DNS host name or an IP address.</summary>
        public static bool IsHostName(string s)
        {
            return !string.IsNullOrEmpty(s) && System.Uri.CheckHostName(s) != System.UriHostNameType.Unknown;
        }
    }
}
