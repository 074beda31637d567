/*
 * Creates, detects, resolves and deletes directory links, choosing the mechanism on each call with
 * enviroment.IsRunningOnMono: libc symlink and readlink under Mono, and cmd.exe's mklink /J and
 * dir /AL otherwise. Exists is just GetTarget returning non-null, so a path counts as a link only
 * when its target can be read back. Create and Delete both decide through Exists, so on Windows
 * they depend on parsing the text that cmd.exe prints.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace pxeutil
{
    /// <summary>
    /// A folder that points at another folder: an NTFS junction on Windows, a symbolic link on Mono.
    /// </summary>
    public static class JunctionPoint
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buf, int size);

        /// <summary>
        /// Runs the line through cmd /c and returns everything written to standard output; the exit
        /// code and standard error are not read.
        /// </summary>
        private static string cmd(string args)
        {
            var p = Process.Start(new ProcessStartInfo("cmd.exe", "/c " + args) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        public static void Create(string link, string target, bool overwrite)
        {
            if (!Directory.Exists(target)) throw new IOException("Target path does not exist or is not a directory: " + target);
            // Either a link or a plain directory at the link path counts as occupied, so
            // overwrite=false refuses both.
            if (Exists(link) || Directory.Exists(link))
            {
                if (!overwrite) throw new IOException("Directory already exists and overwrite parameter is false: " + link);
                Delete(link);
            }
            if (enviroment.IsRunningOnMono())
            {
                // symlink returns 0 on success; on failure the errno captured through SetLastError
                // goes into the message.
                if (symlink(target, link) != 0) throw new IOException("Unable to create the link " + link + ", error " + Marshal.GetLastWin32Error());
            }
            else cmd(string.Format("mklink /J \"{0}\" \"{1}\"", link, target));
        }

        public static bool Exists(string path) { return GetTarget(path) != null; }

        public static void Delete(string path)
        {
            if (!Exists(path)) return;
            // Under Mono the link is a symlink file and goes with File.Delete; on Windows the
            // junction is removed as a directory entry without recursing, which leaves the
            // target's contents alone.
            if (enviroment.IsRunningOnMono()) File.Delete(path);
            else Directory.Delete(path);
        }

        /// <summary>the folder the link points at, or null when path is no link</summary>
        public static string GetTarget(string path)
        {
            path = path.TrimEnd(Path.DirectorySeparatorChar);
            if (enviroment.IsRunningOnMono())
            {
                byte[] buf = new byte[4096];
                // readlink does not zero-terminate the buffer: n is the byte count written, or -1
                // when the path is no symlink or does not exist. A target longer than 4096 bytes
                // is cut to the buffer.
                int n = readlink(path, buf, buf.Length);
                return n < 0 ? null : Encoding.UTF8.GetString(buf, 0, n);
            }
            if (!Directory.Exists(path)) return null;
            string name = Path.GetFileName(path);
            // Lists only reparse-point entries (/AL) of the parent folder and takes the <JUNCTION>
            // line whose name is followed by " [". The target is the text after '[' with the
            // trailing ']' and CR stripped, e.g. "... <JUNCTION> boot [D:\images]" gives
            // D:\images. Directory symlinks are listed as <SYMLINKD> rather than <JUNCTION>, so
            // they give null.
            foreach (string line in cmd(string.Format("dir /AL \"{0}\"", Path.GetDirectoryName(path))).Split('\n'))
                if (line.Contains("<JUNCTION>") && line.Contains(" " + name + " ["))
                    return line.Substring(line.IndexOf('[') + 1).TrimEnd('\r', ']');
            return null;
        }
    }
}
