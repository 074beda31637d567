/*
 * Writes throwaway repository inputs to disk: a Joliet ISO whose boot.cfg names a build and its
 * modules, VIBs, and an offline bundle. A VIB is an ar archive holding descriptor.xml first and
 * then a gzipped tar of the payload paths. Bundle builds its VIB in a directory of its own from
 * Dir, copies the VIB's bytes into a zip next to a nested metadata.zip, and then deletes that
 * directory. Callers own the directories they pass in and must remove them.
 */
using System;
using System.IO;
using System.Text;
using DiscUtils.Iso9660;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;

namespace tests.vpxeclient007
{
    /// <summary>
    /// Small repository inputs: an installer ISO, VIBs (ar archives of descriptor.xml and
    /// data.tar.gz) and an offline bundle (metadata.zip with vmware.xml, and the VIB).
    /// </summary>
    public static class Inputs
    {
        public static string Dir()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call gets a fresh
            // directory. Nothing here deletes it.
            string d = Path.Combine(Path.GetTempPath(), "in-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>installer ISO whose boot.cfg names its build and modules</summary>
        public static string Iso(string dir, string name, long build)
        {
            // Joliet names keep the lowercase, multi-dot module names such as useropts.gz
            // readable.
            CDBuilder b = new CDBuilder { UseJoliet = true, VolumeIdentifier = "ESXI" };
            // One zero-filled 2048-byte sector.
            b.AddFile("boot.cat", new byte[2048]);
            // For build 42 this writes "build=5.0.0-42", and the module list is separated by " ---
            // ".
            b.AddFile("boot.cfg", Encoding.ASCII.GetBytes("bootstate=0\nkernel=/tboot.b00\nbuild=5.0.0-" + build + "\nmodules=/b.b00 --- /useropts.gz --- /k.b00\n"));
            // Each module holds its own name followed by the build, for example "k.b0042", so ISOs
            // of different builds have different bytes.
            foreach (string f in new[] { "tboot.b00", "b.b00", "useropts.gz", "k.b00" })
                b.AddFile(f, Encoding.ASCII.GetBytes(f + build));
            string path = Path.Combine(dir, name);
            b.Build(path);
            return path;
        }

        /// <summary>
        /// Each tar entry's content is its own path in ASCII, so a payload of "usr/lib/x" yields
        /// one 9-byte file.
        /// </summary>
        private static byte[] TarGz(params string[] files)
        {
            MemoryStream ms = new MemoryStream();
            // The usings dispose tar first, which writes the end-of-archive blocks, and then gz,
            // which writes the gzip trailer. ToArray must therefore come after both;
            // MemoryStream.ToArray still works once the stream is closed.
            using (GZipOutputStream gz = new GZipOutputStream(ms))
            using (TarOutputStream tar = new TarOutputStream(gz, Encoding.ASCII))
                foreach (string f in files)
                {
                    byte[] data = Encoding.ASCII.GetBytes(f);
                    TarEntry e = TarEntry.CreateTarEntry(f);
                    // The tar header carries the size, so it must be set before PutNextEntry and
                    // must match the bytes written.
                    e.Size = data.Length;
                    tar.PutNextEntry(e);
                    tar.Write(data, 0, data.Length);
                    tar.CloseEntry();
                }
            return ms.ToArray();
        }

        /// <summary>
        /// The values are concatenated without escaping, so name and version must be plain XML
        /// text.
        /// </summary>
        private static string Descriptor(string name, string version)
        {
            return "<vib><name>" + name + "</name><version>" + version + "</version><vibVersion>1.0</vibVersion><vibType>bootbank</vibType>"
                + "<buildDate>2011-05-01</buildDate><vibID>VMware_bootbank_" + name + "_" + version + "</vibID></vib>";
        }

        /// <summary>a VIB: the ar archive the wizards read with 7z</summary>
        public static string Vib(string dir, string file, string name, string version, params string[] payload)
        {
            string path = Path.Combine(dir, file);
            using (FileStream fs = File.Create(path))
            {
                Action<string, byte[]> member = (n, data) =>
                {
                    // Each ar member header is a 60-byte record: name 16, mtime 12, uid 6, gid 6,
                    // mode 8 and size 10, all left-justified and space-padded, then "`\n". A name
                    // longer than 16 characters would shift every field after it.
                    byte[] h = Encoding.ASCII.GetBytes(string.Format("{0,-16}{1,-12}{2,-6}{3,-6}{4,-8}{5,-10}`\n", n, 0, 0, 0, 100644, data.Length));
                    fs.Write(h, 0, h.Length);
                    fs.Write(data, 0, data.Length);
                    // ar members start on even offsets, so an odd-length member gets one '\n' of
                    // padding.
                    if (data.Length % 2 == 1) fs.WriteByte((byte)'\n');
                };
                // The ar global header must come before the first member.
                byte[] magic = Encoding.ASCII.GetBytes("!<arch>\n");
                fs.Write(magic, 0, magic.Length);
                member("descriptor.xml", Encoding.ASCII.GetBytes(Descriptor(name, version)));
                member("data.tar.gz", TarGz(payload));
            }
            return path;
        }

        /// <summary>offline bundle holding one update bulletin and its VIB</summary>
        public static string Bundle(string dir, string file, string bulletin)
        {
            string vibDir = Dir();
            // The remainder of a hash code can be negative, so the version's last part ranges from
            // -999 to 999.
            string vib = Vib(vibDir, "esx-base.vib", "esx-base", "5.0.0-1." + bulletin.GetHashCode() % 1000, "usr/lib/x");
            // Only the bulletin id varies. relativePath matches the entry name added to the zip
            // below.
            string xml = "<metadataResponse><bulletin><id>" + bulletin + "</id><vendor>VMware</vendor><summary>Updates esx-base</summary>"
                + "<description>ESXi patch</description><kbUrl>http://kb/1</kbUrl><releaseDate>2011-09-13T00:00:00</releaseDate><severity>critical</severity>"
                + "<releaseType>patch</releaseType><category>bugfix</category><vibList><vib><name>esx-base</name><version>5.0.0-1.10</version>"
                + "<vibVersion>1.0</vibVersion><vibType>bootbank</vibType><buildDate>2011-09-01</buildDate><vibID>VMware_bootbank_esx-base</vibID>"
                + "<rebootRequired>true</rebootRequired><maintenanceMode>true</maintenanceMode><relativePath>esx-base.vib</relativePath><checksum>x</checksum></vib></vibList></bulletin></metadataResponse>";
            string path = Path.Combine(dir, file);
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                Action<string, byte[]> add = (n, data) => { zip.PutNextEntry(new ZipEntry(n)); zip.Write(data, 0, data.Length); zip.CloseEntry(); };
                MemoryStream meta = new MemoryStream();
                // Disposing m writes the inner zip's central directory but leaves meta open.
                using (ZipOutputStream m = new ZipOutputStream(meta) { IsStreamOwner = false })
                {
                    byte[] x = Encoding.ASCII.GetBytes(xml);
                    m.PutNextEntry(new ZipEntry("vmware.xml"));
                    m.Write(x, 0, x.Length);
                    m.CloseEntry();
                }
                // The nested zip is stored as the bytes of a single entry.
                add("metadata.zip", meta.ToArray());
                add("esx-base.vib", File.ReadAllBytes(vib));
            }
            // The VIB has already been copied into the bundle, so only the bundle file remains in
            // dir.
            Directory.Delete(vibDir, true);
            return path;
        }
    }
}
