/*
 * Holds descriptive metadata for one file as plain public fields, while the MD5 and size
 * properties are worked out from whatever file sits at Path when they are read.
 */
namespace vpxeclient
{
    using System;
    using System.IO;
    using pxeutil;
	
	public class lbl
	{
        public string category;
        public string description;
        public string id;
        public string kbUrl;
        public string lblBuildDate;
        public string lblProduct;
        public string lblSummary;
        public string lblVendor;
        public string lblVersion;

        public string lblVibType;
        public string lblVibVersion;

        public bool maintenanceMode;
		public string Path;
        public bool rebootRequired;
        public string relativePath;
        public DateTime releaseDate;
        public string releaseName;
        public string releaseType;
        public string severity;
        /// <summary>
        /// The hash is recomputed with md5.MD5Hash on every read, and an empty string is returned
        /// when no file exists at Path.
        /// </summary>
        public string MD5
        {
            get 
            {
                if (File.Exists(Path))
                    return md5.MD5Hash(Path);
                return string.Empty;
            }
        }
        public string sha256
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Reads the length from disk on each access, and -1 marks a missing file so it cannot be
        /// mistaken for a real zero-byte file.
        /// </summary>
        public long size
        {
            get 
            {
                if (File.Exists(Path))
                {
                    FileInfo fi = new FileInfo(Path);
                    return fi.Length;
                }
                return -1;
            }
        }
        public bool groupOnly;
		
	}
}
