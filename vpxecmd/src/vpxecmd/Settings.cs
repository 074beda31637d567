/*
 * Keeps the configurator's settings in one Nini XML file and persists every change at once. Typed
 * properties map to fixed section/key pairs through Get and Set, which go through the lazily
 * loaded Source. Source and the EncDec instance behind Crypto are cached in static fields until
 * cfgDir changes or a new certificate is made. The vCenter password is stored encrypted with the
 * certificate under ssl, so the certificate must exist before a password is set. Init fills in the
 * certificate and the database and port keys, and the agent URL is split into three [Agent] keys.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Nini.Config;

namespace vpxecmd
{
    public enum PXESQLProduct { MSSQL, SQLite, Oracle, MySQL }

    /// <summary>
    /// The configurator's settings: read from and saved at once to the vmpxe.xml that the manager
    /// (ralroto.Settings) and the agent (pelrera.Settings) read, same folder, sections and keys.
    /// </summary>
    public static class Settings
    {
        public const string cfgfile = "vmpxe.xml";
        public const string __PRODUCTNAME = "EvteTo PXE";
        public const int DefaultLDAPPort = 389;
        public const int defaultpxeManagerPort = 8733;
        public const int defaultpxeHTTPPort = 8732;

        /// <summary>
        /// Folder built from CommonApplicationData, for example C:\ProgramData on Windows gives
        /// C:\ProgramData\EvteTo\EvteTo PXE.
        /// </summary>
        private static string _cfgDir = string.Format("{1}{0}EvteTo{0}{2}", Path.DirectorySeparatorChar,
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), __PRODUCTNAME);
        private static IConfigSource source;
        private static EncDec myEncDec;
        public static bool vApp = false;

        /// <summary>Config folder; setting it drops the loaded file and key.</summary>
        public static string cfgDir
        {
            get { return _cfgDir; }
            set { _cfgDir = value; source = null; myEncDec = null; }
        }

        public static string SSLDir { get { return Path.Combine(cfgDir, "ssl"); } }
        public static string SSLFileCer { get { return Path.Combine(SSLDir, "rui.cer"); } }
        public static string hostName { get { return Dns.GetHostName(); } }
        /// <summary>
        /// Only reads the NFS Export key; the default path under cfgDir is never written back by
        /// this getter.
        /// </summary>
        public static string scratchDir { get { return Get("NFS", "Export", Path.Combine(cfgDir, "scratch")); } }

        public static string PXEManagerIP { get { return Get("PXEManager", "PXEManagerIP", string.Empty); } set { Set("PXEManager", "PXEManagerIP", value); } }
        public static string URINameReachableFromClient { get { return Get("PXEManager", "URINameReachableFromClient", string.Empty); } set { Set("PXEManager", "URINameReachableFromClient", value); } }
        /// <summary>
        /// The stored text is converted with Convert.ToInt32, so a non-numeric value in the file
        /// throws FormatException instead of falling back to the default.
        /// </summary>
        public static int PXEManagerPort { get { return Convert.ToInt32(Get("PXEManager", "PXEManagerPort", defaultpxeManagerPort.ToString())); } set { Set("PXEManager", "PXEManagerPort", value); } }
        public static int PXEHttpPort { get { return Convert.ToInt32(Get("PXEManager", "PXEHttpPort", defaultpxeHTTPPort.ToString())); } set { Set("PXEManager", "PXEHttpPort", value); } }
        public static string AgentPXEManagerIP { get { return Get("Agent", "PXEManagerIP", string.Empty); } set { Set("Agent", "PXEManagerIP", value); } }
        public static string AgentIPAddress { get { return Get("DHCP", "Bind", string.Empty); } set { Set("DHCP", "Bind", value); } }
        public static bool localAgentMode { get { return Convert.ToBoolean(Get("Agent", "localAgentMode", "false")); } set { Set("Agent", "localAgentMode", value); } }
        public static string vcenter { get { return Get("vCenter", "Hostname", string.Empty); } set { Set("vCenter", "Hostname", value); } }
        public static string vcuser { get { return Get("vCenter", "Username", string.Empty); } set { Set("vCenter", "Username", value); } }
        public static int LDAPport { get { return Convert.ToInt32(Get("vCenter", "LDAPport", DefaultLDAPPort.ToString())); } set { Set("vCenter", "LDAPport", value); } }

        /// <summary>Kept encrypted with EncDec over ssl/rui.cer, as the manager decrypts it.</summary>
        public static string vcpassword
        {
            get
            {
                // If the stored value cannot be decrypted, for example after the certificate
                // changed, the caught exception yields an empty password.
                try { return Crypto.Decrypt(Get("vCenter", "Password", string.Empty)); }
                catch { return string.Empty; }
            }
            set { Set("vCenter", "Password", Crypto.Encrypt(value)); }
        }

        public static PXESQLProduct SQLProduct
        {
            // Parsing ignores case, so "sqlite" in the file also maps to SQLite; a name outside
            // the enum throws ArgumentException.
            get { return (PXESQLProduct)Enum.Parse(typeof(PXESQLProduct), Get("SQLSettings", "SQLProduct", "SQLite"), true); }
            set { Set("SQLSettings", "SQLProduct", value); }
        }

        public static string SQLDSN
        {
            get { return Get("SQLSettings", "SQLDSN", Path.Combine(Path.Combine(cfgDir, "data"), "pxe.db")); }
            set { Set("SQLSettings", "SQLDSN", value); }
        }

        public static string ConnectionString
        {
            // Only SQLite gets a connection string, for example
            // URI=file:C:\ProgramData\EvteTo\EvteTo PXE\data\pxe.db; every other product yields an
            // empty string.
            get { return SQLProduct == PXESQLProduct.SQLite ? String.Format("URI=file:{0}", SQLDSN) : string.Empty; }
        }

        public static PXEvCenterConnectSpec VCConnectSpec
        {
            get
            {
                PXEvCenterConnectSpec spec = new PXEvCenterConnectSpec();
                spec.hostName = vcenter;
                spec.userName = vcuser;
                spec.password = vcpassword;
                spec.port = LDAPport;
                return spec;
            }
        }

        private static EncDec Crypto
        {
            // Built on first use from the certificate file; set back to null by the cfgDir setter
            // and by generateCertificate so the next use loads the current certificate.
            get { return myEncDec ?? (myEncDec = new EncDec(SSLFileCer)); }
        }

        private static IConfigSource Source
        {
            get
            {
                // First access creates the folder and, if missing, a minimal <Nini> document so
                // XmlConfigSource has a file to load.
                if (source == null)
                {
                    CheckDir(cfgDir);
                    string fn = Path.Combine(cfgDir, cfgfile);
                    if (!File.Exists(fn))
                        File.WriteAllText(fn, String.Format("<!-- {0} -->\n<Nini>\n</Nini>", cfgfile));
                    source = new XmlConfigSource(fn);
                }
                return source;
            }
        }

        private static IConfig Section(string name)
        {
            // A missing section is added in memory, so even reads can add sections; they reach
            // disk only with the next Save.
            return Source.Configs[name] ?? Source.Configs.Add(name);
        }

        private static string Get(string section, string key, string def)
        {
            return Section(section).GetString(key, def);
        }

        private static void Set(string section, string key, object value)
        {
            Section(section).Set(key, value);
            // Every Set saves the whole file at once, so each property assignment is one disk
            // write.
            Source.Save();
        }

        public static void CheckDir(string ldir)
        {
            try
            {
                if (!Directory.Exists(ldir))
                    Directory.CreateDirectory(ldir);
            }
            catch (Exception ex)
            {
                // Errors are only printed, so a folder that could not be made shows up later when
                // a file inside it is written.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Loads vmpxe.xml, makes the certificate when there is none yet, and writes the database
        /// and port settings so the manager finds them.
        /// </summary>
        public static void Init()
        {
            if (!File.Exists(SSLFileCer))
                generateCertificate(hostName);
            // Assigning each property to itself writes its current or default value into the file,
            // so keys missing from it get stored explicitly.
            SQLProduct = SQLProduct;
            SQLDSN = SQLDSN;
            CheckDir(Path.GetDirectoryName(SQLDSN));
            PXEManagerPort = PXEManagerPort;
            PXEHttpPort = PXEHttpPort;
        }

        public static bool InitCFG()
        {
            try
            {
                // Touching Source forces the file to be loaded or created; any I/O error is
                // printed and reported as false.
                return Source != null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        public static string getWebServiceURL()
        {
            return string.Format("http{2}://{0}:{1}/ralroto/ralroto.asmx", AgentPXEManagerIP,
                Get("Agent", "PXEManagerPort", defaultpxeManagerPort.ToString()),
                Convert.ToBoolean(Get("Agent", "PXEManagerSSL", "true")) ? "s" : string.Empty);
        }

        /// <summary>Same rules and [Agent] keys as the agent's own setWebServiceURL.</summary>
        public static bool setWebServiceURL(string url, out string ret)
        {
            ret = string.Empty;
            // An empty url changes nothing and only returns the current URL.
            if (url != string.Empty)
            {
                string[] tmp = url.Split('/');
                string[] tmp1 = tmp.Length > 2 ? tmp[2].Split(':') : new string[0];
                if (!Uri.IsWellFormedUriString(url, UriKind.Absolute) || tmp1.Length != 2)
                {
                    ret = "wrong parameter es: https//server:8733";
                    return false;
                }
                int port = Convert.ToInt32(tmp1[1]);
                // These two Set calls on the section do not save; the AgentPXEManagerIP assignment
                // below saves, writing all three keys together.
                Section("Agent").Set("PXEManagerSSL", url.StartsWith("https"));
                Section("Agent").Set("PXEManagerPort", port);
                AgentPXEManagerIP = tmp1[0];
            }
            ret = getWebServiceURL();
            return true;
        }

        /// <summary>
        /// Makes a self-signed certificate for cn: ssl/rui.cer (DER, the key the passwords are
        /// encrypted with) and ssl/rui.p12 (certificate and private key, empty password). The stored vCenter
        /// password is encrypted again with the new certificate.
        /// </summary>
        public static void generateCertificate(string cn)
        {
            // The password is decrypted with the old certificate before it is overwritten;
            // afterwards it could no longer be read.
            string password = File.Exists(SSLFileCer) ? vcpassword : string.Empty;
            CheckDir(SSLDir);
            RSA rsa = new RSACryptoServiceProvider(2048);
            Mono.Security.X509.X509CertificateBuilder cb = new Mono.Security.X509.X509CertificateBuilder(3);
            byte[] serial = Guid.NewGuid().ToByteArray();
            // Clearing the top bit keeps the DER-encoded serial number positive.
            serial[0] &= 0x7f;
            cb.SerialNumber = serial;
            cb.IssuerName = "CN=" + cn;
            cb.SubjectName = "CN=" + cn;
            // Validity starts one day in the past and lasts ten years from that start.
            cb.NotBefore = DateTime.UtcNow.AddDays(-1);
            cb.NotAfter = cb.NotBefore.AddYears(10);
            cb.SubjectPublicKey = rsa;
            cb.Hash = "SHA256";
            byte[] raw = cb.Sign(rsa);
            File.WriteAllBytes(SSLFileCer, raw);
            Mono.Security.X509.PKCS12 p12 = new Mono.Security.X509.PKCS12();
            p12.Password = string.Empty;
            p12.AddCertificate(new Mono.Security.X509.X509Certificate(raw));
            p12.AddPkcs8ShroudedKeyBag(rsa);
            p12.SaveToFile(Path.Combine(SSLDir, "rui.p12"));
            // Dropping the cached EncDec makes the vcpassword setter below encrypt with the new
            // rui.cer.
            myEncDec = null;
            if (password != string.Empty)
                vcpassword = password;
            Console.WriteLine("Certificate for {0} written to {1}", cn, SSLDir);
        }
    }
}
