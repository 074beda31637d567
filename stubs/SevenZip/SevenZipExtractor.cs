// Stand-in for the SevenZip archive library (SevenZipBase, SevenZipExtractor and its event args): the work is done by the 7z tool (Debian p7zip-full).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;

namespace SevenZip
{
    public class SevenZipBase
    {
        // The work goes to the 7z tool on the PATH; the library path is only recorded.
        protected static string libraryPath;
        public static void SetLibraryPath(string path) { libraryPath = path; }
    }

    public sealed class ArchiveFileInfo { public string FileName; public bool IsDirectory; }
    public sealed class FileInfoEventArgs : EventArgs { public ArchiveFileInfo FileInfo { get; internal set; } }
    public sealed class ProgressEventArgs : EventArgs { public byte PercentDone { get; internal set; } public byte PercentDelta { get; internal set; } }
    public sealed class FileOverwriteEventArgs : EventArgs { public string FileName { get; set; } }

    public sealed class SevenZipExtractor : SevenZipBase, IDisposable
    {
        private readonly string archive, tempCopy;
        private List<ArchiveFileInfo> entries;
        private byte percent;
        public bool PreserveDirectoryStructure { get; set; } = true;
        public event EventHandler<FileInfoEventArgs> FileExtractionStarted;
        public event EventHandler<ProgressEventArgs> Extracting;
        public event EventHandler<EventArgs> ExtractionFinished;
        public event EventHandler<FileOverwriteEventArgs> FileExists;

        public SevenZipExtractor(string archiveFullName)
        {
            if (!File.Exists(archiveFullName)) throw new FileNotFoundException("Archive not found", archiveFullName);
            archive = archiveFullName;
        }

        public SevenZipExtractor(Stream archiveStream)
        {
            tempCopy = archive = Path.GetTempFileName();
            if (archiveStream.CanSeek) archiveStream.Position = 0;
            using (var f = File.Create(tempCopy)) archiveStream.CopyTo(f);
        }

        public ReadOnlyCollection<string> ArchiveFileNames
        {
            get { return Entries().ConvertAll(e => e.FileName).AsReadOnly(); }
        }

        private List<ArchiveFileInfo> Entries()
        {
            if (entries != null) return entries;
            var list = new List<ArchiveFileInfo>();
            ArchiveFileInfo cur = null;
            foreach (string line in Run("l -slt -ba", null, null).Split('\n'))
            {
                string l = line.TrimEnd('\r');
                if (l.StartsWith("Path = ")) list.Add(cur = new ArchiveFileInfo { FileName = l.Substring(7) });
                else if (cur != null && l == "Folder = +") cur.IsDirectory = true;
                else if (cur != null && l.StartsWith("Attributes = D")) cur.IsDirectory = true;
            }
            return entries = list;
        }

        public void ExtractArchive(string directory)
        {
            var files = Entries().FindAll(e => !e.IsDirectory);
            foreach (var e in files)
            {
                string target = Path.Combine(directory, PreserveDirectoryStructure ? e.FileName : Path.GetFileName(e.FileName));
                // The handler is told about each file already on disk, but a FileName it sets is
                // never read back. 7z then runs with -y and overwrites in place, whereas
                // SevenZipSharp extracts to the name the handler sets.
                if (File.Exists(target)) FileExists?.Invoke(this, new FileOverwriteEventArgs { FileName = target });
            }
            int done = 0;
            percent = 0;
            string list = Path.GetTempFileName();
            File.WriteAllLines(list, files.ConvertAll(f => f.FileName));
            try
            {
                Run((PreserveDirectoryStructure ? "x" : "e") + " -y -bsp0 -bb1 -o" + Quote(directory), "-i@" + Quote(list), line =>
                {
                    var e = line.StartsWith("- ") ? files.Find(f => f.FileName == line.Substring(2)) : null;
                    if (e != null) Step(e, ++done, files.Count);
                });
            }
            finally { File.Delete(list); }
            Finish();
        }

        public void ExtractFile(string fileName, Stream stream)
        {
            var e = Entries().Find(f => f.FileName == fileName);
            if (e == null) throw new ArgumentOutOfRangeException(nameof(fileName), "The archive has no file " + fileName);
            percent = 0;
            Step(e, 0, 1);
            Run("e -so", Quote(fileName), null, stream);
            Step(null, 1, 1);
            Finish();
        }

        private void Step(ArchiveFileInfo e, int done, int total)
        {
            byte now = (byte)(total == 0 ? 100 : done * 100 / total);
            if (e != null) FileExtractionStarted?.Invoke(this, new FileInfoEventArgs { FileInfo = e });
            if (now != percent) { Extracting?.Invoke(this, new ProgressEventArgs { PercentDone = now, PercentDelta = (byte)(now - percent) }); percent = now; }
        }

        private void Finish()
        {
            if (percent != 100) Step(null, 1, 1);
            ExtractionFinished?.Invoke(this, EventArgs.Empty);
        }

        private static string Quote(string s) { return "\"" + s.Replace("\"", "\\\"") + "\""; }

        private string Run(string command, string fileName, Action<string> onLine, Stream output = null)
        {
            var psi = new ProcessStartInfo("7z", command + " " + Quote(archive) + (fileName == null ? "" : " " + fileName))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true };
            using (var p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                string text = "";
                if (output != null) p.StandardOutput.BaseStream.CopyTo(output);
                else
                {
                    var sb = new System.Text.StringBuilder();
                    string line;
                    while ((line = p.StandardOutput.ReadLine()) != null) { sb.AppendLine(line); onLine?.Invoke(line); }
                    text = sb.ToString();
                }
                p.WaitForExit();
                if (p.ExitCode != 0) throw new IOException("7z failed on " + archive + ": " + err.Result.Trim());
                return text;
            }
        }

        public void Dispose()
        {
            if (tempCopy != null && File.Exists(tempCopy)) File.Delete(tempCopy);
        }
    }
}
