/*
 * Unpacks gzip-compressed tar archives from a byte array, a stream or a file, unpacks zip files,
 * and rearranges extracted patch folders. MoveTARdir lifts each subfolder of basedir\subdir up
 * into basedir, then has CreateDescriptor write a descriptor.xml listing the moved folder names.
 * The untar and UnzipFile methods catch every exception, log it through Globals.LogException and
 * return false, so callers learn of failure only through the bool result. The stream and file
 * overloads of untar empty the output folder first using the Settings helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.Xml;
using Nini.Config;

namespace pelrera
{
    public static class MyUntar
    {
        public enum TarFileEnd
        {
            None,
            Move,
            Del
        }


        /// <summary>
        /// Creates or overwrites xmlfile; the null encoding lets the writer use its default UTF-8.
        /// Each item of subPatch becomes one patch element holding its ToString text, so ["a","b"]
        /// yields
        /// &lt;subpatch&gt;&lt;patch&gt;a&lt;/patch&gt;&lt;patch&gt;b&lt;/patch&gt;&lt;/subpatch&gt;.
        /// </summary>
        public static void CreateDescriptor(string xmlfile, IEnumerable subPatch)
        {
            XmlTextWriter xtw = new XmlTextWriter(xmlfile, null);

            xtw.WriteStartDocument();
            xtw.WriteComment("Created by DRARELOR Patch Manager");
            xtw.WriteComment("http://www.drarelor.example/patchmanager");

            // The version element stays open, so vendor, product and subpatch nest inside it; the
            // WriteEndElement before WriteEndDocument closes it.
            xtw.WriteStartElement("version");
            xtw.WriteString("1");
            xtw.WriteStartElement("vendor");
            xtw.WriteString("VMware, Inc.");
            xtw.WriteEndElement();

            xtw.WriteStartElement("product");
            xtw.WriteString("VMware ESX Server");
            xtw.WriteEndElement();

            xtw.WriteStartElement("subpatch");
            foreach (object oneVal in subPatch)
            {
                // The empty namespace keeps an xmlns attribute off each patch element.
                xtw.WriteStartElement("patch", "");
                xtw.WriteString(oneVal.ToString());
                xtw.WriteEndElement();
            }
            xtw.WriteEndElement();

            xtw.WriteEndElement();
            xtw.WriteEndDocument();
            xtw.Close();
        }

        /// <summary>
        /// basedir\subdir must exist: GetDirectories runs outside the try, so a missing folder
        /// throws to the caller and no descriptor is written.
        /// </summary>
        public static IEnumerable MoveTARdir(string basedir, string subdir)
        {
            ArrayList dirlist = new ArrayList();
            foreach (string dirname in Directory.GetDirectories(basedir + "\\" + subdir))
            {
                try
                {
                    // The destination keeps the leading backslash of the last segment: with
                    // basedir C:\p, subdir x and dirname C:\p\x\ESX-1, the folder moves to
                    // C:\p\ESX-1 and "ESX-1" is recorded.
                    Directory.Move(dirname, basedir + dirname.Substring(dirname.LastIndexOf('\\')));
                    dirlist.Add(dirname.Substring(dirname.LastIndexOf('\\') + 1));
                }
                catch (ArgumentNullException nex)
                {
                    // A failed move is logged and left out of the list, and the loop goes on with
                    // the next folder.
                    Globals.LogException(nex);
                    Globals.log.Error("Path is a null reference.");
                }
                catch (System.Security.SecurityException secex)
                {
                    Globals.LogException(secex);
                    Globals.log.Error("The caller does not have the required permission.");
                }
                catch (ArgumentException aex)
                {
                    Globals.LogException(aex);
                    Globals.log.Error("Path is an empty string, contains only white spaces, or contains invalid characters.");
                }
                catch (DirectoryNotFoundException dex)
                {
                    Globals.LogException(dex);
                    Globals.log.Error("The path encapsulated in the Directory object does not exist.");
                }
                catch (IOException ioex)
                {
                    Globals.LogException(ioex);
                    Globals.log.Error("IOException");
                }
            }
            // The descriptor is written inside the source subfolder and lists only the folders
            // that moved; the returned list is the same one.
            CreateDescriptor(basedir + "\\" + subdir + "\\descriptor.xml", dirlist);
            return dirlist;
        }

        /// <summary>
        /// Extracts into outPath as it stands, without clearing it first; byteStream is never
        /// reassigned despite being passed by ref.
        /// </summary>
        public static bool untar(ref byte[] byteStream, string outPath)
        {
            try
            {
                using (MemoryStream toConvert = new MemoryStream(byteStream))
                {
                    using (GZipInputStream gzipInput = new GZipInputStream(toConvert))
                    {
                        using (TarArchive tarArchive = TarArchive.CreateInputTarArchive(gzipInput))
                        {
                            tarArchive.ExtractContents(outPath);
                            tarArchive.Close();
                        }
                        gzipInput.Close();
                    }
                    toConvert.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Any existing outPath is deleted and recreated before extraction, so earlier contents are
        /// lost.
        /// </summary>
        public static bool untar(Stream fStream, string outPath)
        {
            try
            {
                using (GZipInputStream gzipInput = new GZipInputStream(fStream))
                {
                    using (TarArchive tarArchive = TarArchive.CreateInputTarArchive(gzipInput))
                    {
                        if (Directory.Exists(outPath))
                        {
                            Settings.deleteDirectory(outPath);
                        }
                        Settings.CheckDir(outPath);
                        tarArchive.ExtractContents(outPath);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
            finally
            {
                // The caller's stream is closed on success and on failure alike; an error while
                // closing is ignored so it cannot replace the result.
                try
                {
                    fStream.Close();
                }
                catch
                {
                }
            }
        }

        public static bool untar(string inFile, string outPath)
        {
            try
            {
                using (FileStream fStream = new FileStream(inFile, FileMode.Open, FileAccess.Read))
                {
                    using (GZipInputStream gzipInput = new GZipInputStream(fStream))
                    {
                        using (TarArchive tarArchive = TarArchive.CreateInputTarArchive(gzipInput))
                        {
                            // The output folder is cleared only when it differs from the archive's
                            // own folder, so the archive is not deleted when extracting beside it.
                            // The test is plain string equality: C:\a and C:\a\ count as
                            // different.
                            if (Path.GetDirectoryName(inFile) != outPath)
                            {
                                if (Directory.Exists(outPath))
                                {
                                    Settings.deleteDirectory(outPath);
                                }
                                Settings.CheckDir(outPath);
                            }
                            tarArchive.ExtractContents(outPath);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        public static bool UnzipFile(string zipFilePath, string folder)
        {
            try
            {
                {
                    using (ZipInputStream zipInput = new ZipInputStream(File.OpenRead(zipFilePath)))
                    {
                        // An empty folder means the current directory. The trailing separator
                        // stops the prefix test from accepting a sibling: base C:\out\ rejects
                        // C:\out2\f.
                        string baseFull = Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder);
                        if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        {
                            baseFull += Path.DirectorySeparatorChar;
                        }
                        ZipEntry theEntry;
                        while ((theEntry = zipInput.GetNextEntry()) != null)
                        {
                            // An entry name such as ..\x resolves outside the base and is skipped;
                            // the comparison ignores case.
                            string targetPath = Path.GetFullPath(Path.Combine(folder, theEntry.Name));
                            if (!targetPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
                            {
                                Globals.log.Error("Skipping zip entry outside of target folder: " + theEntry.Name);
                                continue;
                            }
                            String directoryName = Path.GetDirectoryName(theEntry.Name);
                            String fileName = Path.GetFileName(theEntry.Name);

                            // A directory entry such as dir/ has an empty file name, so only its
                            // folder is created.
                            if (directoryName != String.Empty)
                            {
                                directoryName = Path.Combine(folder, directoryName);
                                if (!Directory.Exists(directoryName))
                                {
                                    Directory.CreateDirectory(directoryName);
                                }
                            }
                            if (fileName != String.Empty)
                            {
                                // File.Create overwrites any existing file of the same name.
                                using (FileStream fileWriter = File.Create(Path.Combine(folder, theEntry.Name)))
                                {
                                    int blockSize = 2048;
                                    byte[] data = new byte[2048];
                                    // Read returns bytes of the current entry only and 0 at its
                                    // end, so the file is copied in chunks of up to 2048 bytes.
                                    while (true)
                                    {
                                        blockSize = zipInput.Read(data, 0, data.Length);
                                        if (blockSize > 0)
                                        {
                                            fileWriter.Write(data, 0, blockSize);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    fileWriter.Close();
                                }
                            }
                        }
                        zipInput.Close();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

    }
}
