/*
 * Hosts a user control whose child controls are created and laid out by InitializeComponent.
 */
using System;
using System.Windows.Forms;

namespace vpxeclient.Controls
{
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }

        private void filterControl1_Load(object sender, EventArgs e)
        {

        }
    }
}
