/*
 * Static helpers shared by the PXE tools: password rule checks, a fresh temp folder, copying a
 * stream into memory, file and byte hashes as lowercase hex, and the Mono runtime test that
 * JunctionPoint branches on. ValidatePasswordComplexity walks every defined PasswordRules flag and
 * asks holds about each flag set in the caller's mask. EncDec only passes its certificate file on
 * to vpxecmd.EncDec.
 */
using System;
using System.IO;
using System.Linq;

namespace pxeutil
{
    public static class utility
    {
        /// <summary>character classes a password must each hold at least once</summary>
        [Flags]
        public enum PasswordRules
        {
            /// <summary>
            /// Each value is a single bit, so values combine with |. The pairs lower/isAlphaLower,
            /// upper/isAlphaUpper and digits/isDigits test the same thing.
            /// </summary>
            lower = 1, upper = 2, digits = 4, symbols = 8,
            isAlphaUpper = 16, isAlphaLower = 32, isDigits = 64, isBackslash = 128, isOtherPunct = 256,
            isDQuote = 512, isSquareBracket = 1024, isSpaceOrTab = 2048, isStandardPunct = 4096, isQuestionmark = 8192
        }

        private const string standardPunct = "!#$%&'()*+,-./:;<=>@^_`{|}~";

        private static bool holds(string pwd, PasswordRules rule)
        {
            switch (rule)
            {
                case PasswordRules.lower: case PasswordRules.isAlphaLower: return pwd.Any(c => c >= 'a' && c <= 'z');
                case PasswordRules.upper: case PasswordRules.isAlphaUpper: return pwd.Any(c => c >= 'A' && c <= 'Z');
                // char.IsDigit also accepts non-ASCII Unicode decimal digits, unlike the ASCII
                // ranges used for letters.
                case PasswordRules.digits: case PasswordRules.isDigits: return pwd.Any(char.IsDigit);
                // Any character that is not a letter or digit counts here, including space, tab
                // and non-ASCII marks.
                case PasswordRules.symbols: return pwd.Any(c => !char.IsLetterOrDigit(c));
                case PasswordRules.isBackslash: return pwd.Contains('\\');
                case PasswordRules.isDQuote: return pwd.Contains('"');
                case PasswordRules.isSquareBracket: return pwd.Any(c => c == '[' || c == ']');
                case PasswordRules.isSpaceOrTab: return pwd.Any(c => c == ' ' || c == '\t');
                case PasswordRules.isQuestionmark: return pwd.Contains('?');
                case PasswordRules.isStandardPunct: return pwd.Any(c => standardPunct.IndexOf(c) >= 0);
                // Of the defined flags, only isOtherPunct reaches this branch. It needs a
                // character above 127 that is neither a letter nor a digit.
                default: return pwd.Any(c => !char.IsLetterOrDigit(c) && c > 127);
            }
        }

        /// <summary>true when the length is within [minLen, maxLen] and every class of rules is present</summary>
        public static bool ValidatePasswordComplexity(string pwd, int minLen, int maxLen, PasswordRules rules)
        {
            // Both length bounds are inclusive, and a null password gives false instead of
            // throwing.
            if (pwd == null || pwd.Length < minLen || pwd.Length > maxLen) return false;
            foreach (PasswordRules r in Enum.GetValues(typeof(PasswordRules)))
                if ((rules & r) == r && !holds(pwd, r)) return false;
            return true;
        }

        /// <summary>a new, empty folder under the temp directory</summary>
        public static string GetTempDirectory()
        {
            // A random name under the temp path, created before it is returned. Deleting the
            // folder is left to the caller.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static MemoryStream StreamToMemory(Stream input)
        {
            MemoryStream ms = new MemoryStream();
            input.CopyTo(ms);
            // The input is read from its current position to its end and is not closed. The copy
            // is rewound so the caller reads it from the start.
            ms.Position = 0;
            return ms;
        }
    }

    public static class md5
    {
        private static string hex(byte[] hash)
        {
            // BitConverter gives AA-BB-...; removing the minus signs and lowering the case gives
            // the usual hex digest, 32 characters for MD5 and 64 for SHA-256.
            return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
        }

        public static string MD5Hash(string path)
        {
            using (var md = System.Security.Cryptography.MD5.Create())
            using (var fs = File.OpenRead(path)) return hex(md.ComputeHash(fs));
        }

        public static string MD5Hash(byte[] data)
        {
            using (var md = System.Security.Cryptography.MD5.Create()) return hex(md.ComputeHash(data));
        }

        public static string GetChecksumSHA256(string path)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            using (var fs = File.OpenRead(path)) return hex(sha.ComputeHash(fs));
        }
    }

    public static class enviroment
    {
        public static Boolean IsRunningOnMono()
        {
            // Only the Mono runtime defines the type Mono.Runtime, so on .NET Framework the lookup
            // returns null.
            return Type.GetType("Mono.Runtime") != null;
        }
    }

    /// <summary>the class joined from vpxecmd: vpxecmd writes the passwords with it, ralroto reads them</summary>
    public class EncDec : vpxecmd.EncDec
    {
        public EncDec(String CertFile) : base(CertFile) { }
    }
}
