/*
 * Holds one set of PXE boot file names with an installation type, a major, minor and update
 * version, and an optional checksum array. When checksums are present they are index-aligned with
 * Files, and sha256 reports only whether that array exists.
 */
using System;
using System.Security.Cryptography;
using System.Security;
using System.Security.AccessControl;
using System.Security.Policy;
using System.Security.Principal;
using System.Security.Permissions;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Reflection;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using vimPXE;
using VMware.VIClient.Plugins2;
using VirtualInfrastructure;

namespace vpxeclient
{
    public class PXEFileList
    {
        public String[] Files;
        public String[] checksum;
        public int MajorVersion;
        public int MinorVersion;
        public vimPXE.pxeInstallationType stateless;
        public int update;

        public PXEFileList(vimPXE.pxeInstallationType lstateless,int lMajorVersion, int lMinorVersion, int lupdate, string[] lFiles)
        {
            this.Files = lFiles;
            this.MajorVersion = lMajorVersion;
            this.MinorVersion = lMinorVersion;
            this.stateless = lstateless;
            this.update = lupdate;
            this.checksum = null;
        }

        /// <summary>
        /// Chains to the first constructor, then keeps lchecksum only when it is non-null, so a
        /// null array leaves checksum null. The lengths must match: three files with two checksums
        /// throws, and checksum has already been assigned by then.
        /// </summary>
        public PXEFileList(vimPXE.pxeInstallationType lstateless, int lMajorVersion, int lMinorVersion, int lupdate, string[] lFiles, string[] lchecksum) : this(lstateless, lMajorVersion, lMinorVersion, lupdate, lFiles)
        {

            if (lchecksum != null)
            {
                this.checksum = lchecksum;
                if (lchecksum.Length != lFiles.Length)
                {
                    throw new Exception("Missing checksum element");
                }
            }
        }

        public int Count
        {
            get
            {
                return this.Files.Length;
            }
        }

        /// <summary>
        /// All three numbers must match exactly, so 5.1 update 0 does not match 5.1 update 1.
        /// </summary>
        public bool CheckVersion(int lMajorVersion, int lMinorVersion, int lupdate)
        {
            return (MajorVersion == lMajorVersion && MinorVersion == lMinorVersion && update == lupdate);
        }

        public bool sha256()
        {
            return (checksum != null);
        }
    }
}
