/*
 * Describes one file of an image by name, type, version, folder, checksum and boot position. It
 * builds the on-disk file name from its type, unless an explicit vfat name overrides it.
 */
using System;
using System.IO;
using vimPXE;

namespace vpxeclient
{
    public class VIB5File
    {
        public string name;
        public string type;
        public string version;
        public string path;
        public string vfatName;
        public int bootOrder;
        public string checksum;
        public VIB5File()
        {
            this.vfatName = string.Empty;
            // Files with no explicit order get 998, so CompareBootOrder places them after any file
            // with a lower order.
            this.bootOrder = 998;
            this.path = string.Empty;
        }

        /// <summary>
        /// Ascending comparison on bootOrder, fit for List.Sort; for example, 5 comes before 998.
        /// </summary>
        public static int CompareBootOrder(VIB5File c1, VIB5File c2)
        {
            return c1.bootOrder.CompareTo(c2.bootOrder);
        }
        public String fileName()
        {
            try
            {
                // A non-empty vfatName wins over the type rule. Otherwise name "abc" with type
                // "vgz" gives "abc.v00", and an unknown type gives an empty string.
                if (this.vfatName != string.Empty) {
                    return this.vfatName;
                
                }
                switch (this.type)
                { 
                    case "boot":
                        return (this.name + ".b00");
                    case "vgz":
                        return (this.name + ".v00");
                    case "tgz":
                        return (this.name + ".tgz");
                    default:
                        return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }
        public String fullName()
        {
            try
            {
                // Uses the derived file name, while fullsrc joins the raw name to the same folder.
                return Path.Combine(this.path, this.fileName());
            }
            catch
            {
                return string.Empty;
            }
        }

        public String fullsrc()
        {
            try
            {
               return Path.Combine(this.path, this.name);
            }
            catch
            {
                return string.Empty;
            }
        }

    }
}
