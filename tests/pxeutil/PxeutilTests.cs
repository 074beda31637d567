/*
 * Unit tests for pxeutil helpers that need no manager: MacAddr parsing, printing and comparison,
 * the MD5 and SHA-256 helpers, password complexity rules and certificate-based encryption. The
 * MacAddr tests cover accepted forms, malformed input, empty strings and null references through
 * both == and Equals. The EncDec test makes a short-lived self-signed certificate with the openssl
 * command, so that tool must be on the path.
 */
using System;
using System.Diagnostics;
using System.IO;
using pxeutil;
using Xunit;

namespace tests.pxeutil_
{
    public class MacAddrTests
    {
        [Fact]
        public void ParsesEveryWrittenFormAndPrintsColonAndPxelinuxForms()
        {
            // Dash-separated, mixed-case input is accepted and printed in lower case with colons.
            MacAddr mac = new MacAddr("00-50-56-AB-cd-0F");
            Assert.Equal("00:50:56:ab:cd:0f", mac.ToString());
            // The minus form puts 01- before the six bytes; the test name calls this the pxelinux
            // form.
            Assert.Equal("01-00-50-56-ab-cd-0f", mac.ToString(MacAddr.Separator.minus));
            // FourthByte is the byte at index 3, which is 0xab here.
            Assert.Equal(0xab, mac.FourthByte);
            Assert.True(mac.Equals("00:50:56:ab:cd:0f", MacAddr.Separator.colon));
            // A bare 12-digit hex string converts implicitly to MacAddr and compares equal.
            Assert.True(mac == (MacAddr)"005056abcd0f");
        }

        [Fact]
        public void RejectsMalformedAndHandlesEmptyAndNull()
        {
            // Five bytes or a non-hex pair make the constructor throw FormatException, while
            // validate returns false instead of throwing.
            Assert.Throws<FormatException>(() => new MacAddr("00:50:56:ab:cd"));
            Assert.Throws<FormatException>(() => new MacAddr("00:50:56:ab:cd:zz"));
            Assert.False(MacAddr.validate("not a mac"));
            // An empty string converts to a MacAddr that is not valid, prints as empty and equals
            // MacAddr.Empty.
            MacAddr empty = "";
            Assert.False(empty.IsValid());
            Assert.Equal(string.Empty, empty.ToString());
            Assert.True(empty == MacAddr.Empty);
            // A null MacAddr equals null and is unequal to a valid address, so the operators
            // handle a null operand.
            MacAddr none = null;
            Assert.True(none == null);
            Assert.True(new MacAddr("00:50:56:ab:cd:0f") != none);
            Assert.True(new MacAddr("00:50:56:ab:cd:0f") != MacAddr.Empty);
        }
    }

    public class Md5AndPasswordTests
    {
        [Fact]
        public void FileAndBytesGiveTheSameHash()
        {
            string file = Path.GetTempFileName();
            byte[] data = new byte[70000];
            // A fixed seed gives the same 70000 bytes on every run.
            new Random(1).NextBytes(data);
            File.WriteAllBytes(file, data);
            Assert.Equal(md5.MD5Hash(data), md5.MD5Hash(file));
            Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", md5.MD5Hash(new byte[0]));
            // A SHA-256 digest printed as hex is 64 characters long.
            Assert.Equal(64, md5.GetChecksumSHA256(file).Length);
            File.Delete(file);
        }

        [Fact]
        public void PasswordNeedsLengthAndEveryClass()
        {
            // The flags combine, so the password needs both a lowercase letter and a digit and
            // must be 7 to 40 characters long. The false cases lack a digit, have only six
            // characters, or are null.
            var rules = utility.PasswordRules.lower | utility.PasswordRules.digits;
            Assert.True(utility.ValidatePasswordComplexity("abc1234", 7, 40, rules));
            Assert.False(utility.ValidatePasswordComplexity("abcdefg", 7, 40, rules));
            Assert.False(utility.ValidatePasswordComplexity("abc123", 7, 40, rules));
            Assert.False(utility.ValidatePasswordComplexity(null, 7, 40, rules));
            // Six characters pass here because the minimum is 6, and uppercase, digit and symbol
            // are each present.
            Assert.True(utility.ValidatePasswordComplexity("Ab1!xy", 6, 40, utility.PasswordRules.upper | utility.PasswordRules.digits | utility.PasswordRules.symbols));
        }
    }

    public class EncDecTests
    {
        [Fact]
        public void EncryptedTextComesBackWithTheSameCertificate()
        {
            string dir = utility.GetTempDirectory();
            string cer = Path.Combine(dir, "rui.cer");
            // -nodes leaves the private key unencrypted and -outform DER writes the certificate in
            // binary; WaitForExit blocks until openssl exits, before EncDec reads the .cer.
            Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -subj /CN=test -days 1 -outform DER -keyout " + Path.Combine(dir, "rui.key") + " -out " + cer) { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            string secret = new EncDec(cer).Encrypt("vmware123!");
            Assert.NotEqual("vmware123!", secret);
            // A second EncDec instance decrypts, so the result depends on the certificate file and
            // not on state kept by the encrypting instance.
            Assert.Equal("vmware123!", new EncDec(cer).Decrypt(secret));
            // Empty input gives an empty string, not ciphertext.
            Assert.Equal(string.Empty, new EncDec(cer).Encrypt(string.Empty));
        }
    }
}
