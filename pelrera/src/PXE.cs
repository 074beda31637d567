/*
 * Lazily creates one clDHCP when DHCP is first read and forwards Enabled to it.
 */
using ICSharpCode.SharpZipLib.Tar;
using System.Windows.Forms;

namespace pelrera
{
    class PXE
    {
        /// <summary>
        /// Dropping the reference only; the next access to DHCP or Enabled builds a fresh clDHCP.
        /// </summary>
        public void Dispose()
        {
            _DHCP = null;
        }

        private clDHCP _DHCP = null;


        public clDHCP DHCP
        {
            get
            {
                if (_DHCP == null)
                {
                    _DHCP = new clDHCP();
                }
                return _DHCP;
            }
        }

        public bool Enabled
        {
            // Reading Enabled alone also creates the clDHCP instance.
            get { return DHCP.Enabled; }
            set { DHCP.Enabled = value; }
        }
    }
}
