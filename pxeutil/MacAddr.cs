/*
 * Holds a MAC address as six bytes, or as zero bytes for the empty address, and converts it from
 * and to text. Every parse goes through tryParse, which strips colons, minus signs and dots and
 * then needs exactly twelve hex digits. The string constructor throws on failure, while validate
 * and Equals(string, Separator) only report it. The implicit conversion from string turns null or
 * empty text into the empty address. Equality, hashing and == all go by the byte content.
 */
using System;
using System.Globalization;
using System.Linq;

namespace pxeutil
{
    /// <summary>
    /// A network card's MAC address, compared by value. The empty address has no bytes and
    /// prints as an empty string.
    /// </summary>
    public class MacAddr
    {
        public enum Separator { colon, minus }

        private readonly byte[] bytes;

        /// <summary>
        /// A new instance is built on every get, so comparisons with Empty depend on value
        /// equality, not on identity.
        /// </summary>
        public static MacAddr Empty { get { return new MacAddr(); } }

        public MacAddr() { bytes = new byte[0]; }

        /// <summary>parses aa:bb:cc:dd:ee:ff, aa-bb-cc-dd-ee-ff or aabbccddeeff; throws when malformed</summary>
        public MacAddr(string mac)
        {
            if (!tryParse(mac, out bytes))
                throw new FormatException("MAC address not valid: " + mac);
        }

        private static bool tryParse(string mac, out byte[] b)
        {
            b = null;
            if (mac == null) return false;
            // Dots are removed too, so aabb.ccdd.eeff also parses. Separators need not match each
            // other, e.g. aa:bb-cc.ddeeff gives the same six bytes as aa:bb:cc:dd:ee:ff.
            string hex = mac.Trim().Replace(":", "").Replace("-", "").Replace(".", "");
            // Exactly twelve hex digits must remain after stripping; 11 or 13 digits, or any
            // non-hex character, fail.
            if (hex.Length != 12 || !hex.All(Uri.IsHexDigit)) return false;
            b = new byte[6];
            for (int i = 0; i < 6; i++)
                b[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return true;
        }

        public static bool validate(string mac)
        {
            byte[] b;
            return tryParse(mac, out b);
        }

        public static MacAddr toMAC(string mac) { return new MacAddr(mac); }

        public static implicit operator MacAddr(string mac)
        {
            return string.IsNullOrEmpty(mac) ? new MacAddr() : new MacAddr(mac);
        }

        public bool IsValid() { return bytes.Length == 6; }

        /// <summary>
        /// On the empty address these throw IndexOutOfRangeException, so check IsValid first.
        /// </summary>
        public byte FirstByte { get { return bytes[0]; } }
        public byte SecondByte { get { return bytes[1]; } }
        public byte ThirdByte { get { return bytes[2]; } }
        public byte FourthByte { get { return bytes[3]; } }
        public byte FifthByte { get { return bytes[4]; } }
        public byte SixthByte { get { return bytes[5]; } }

        public override string ToString() { return ToString(Separator.colon); }

        /// <summary>colon: aa:bb:cc:dd:ee:ff; minus: the name pxelinux looks for, 01-aa-bb-cc-dd-ee-ff</summary>
        public string ToString(Separator sep)
        {
            if (!IsValid()) return string.Empty;
            string hex = string.Join(sep == Separator.colon ? ":" : "-", bytes.Select(x => x.ToString("x2")));
            // e.g. aa:bb:cc:dd:ee:ff gives 01-aa-bb-cc-dd-ee-ff in minus form. The empty address
            // gives empty text in both forms.
            return sep == Separator.minus ? "01-" + hex : hex;
        }

        /// <summary>compares with a MAC written with the given separator</summary>
        public bool Equals(string mac, Separator sep)
        {
            if (mac == null) return false;
            // The 01- prefix is dropped only in minus mode and only at the full 20-character
            // length, so 01-aa-bb-cc-dd-ee-ff compares as aabbccddeeff. A bare aa-bb-cc-dd-ee-ff
            // still parses directly.
            if (sep == Separator.minus && mac.StartsWith("01-") && mac.Length == 20) mac = mac.Substring(3);
            byte[] b;
            // Text that fails to parse matches only an empty address, and only when the text
            // itself is empty: "" equals MacAddr.Empty, but "xyz" equals nothing.
            return tryParse(mac, out b) ? b.SequenceEqual(bytes) : (!IsValid() && mac.Length == 0);
        }

        public override bool Equals(object obj)
        {
            MacAddr other = obj as MacAddr;
            // A string argument goes through the implicit operator, which throws FormatException
            // on malformed non-empty text instead of returning false.
            if (other == null && obj is string) other = (string)obj;
            return !ReferenceEquals(other, null) && other.bytes.SequenceEqual(bytes);
        }

        /// <summary>
        /// Hashing the colon text keeps equal byte arrays on equal hashes, because ToString depends
        /// only on the bytes.
        /// </summary>
        public override int GetHashCode() { return ToString().GetHashCode(); }

        public static bool operator ==(MacAddr a, MacAddr b)
        {
            // Null equals only null. Otherwise Equals(object) compares bytes, and a string operand
            // has already gone through the implicit conversion.
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);
            return a.Equals(b);
        }

        public static bool operator !=(MacAddr a, MacAddr b) { return !(a == b); }
    }
}
