/*
 * Tests vpxecmd's static Settings and its console program, each test in a fresh directory. The
 * field initializer makes a unique temp path, the constructor points Settings.cfgDir at it, and
 * Dispose deletes it, so every test starts with no saved configuration. Settings writes vmpxe.xml,
 * and Key reads that file back with XPath to check what was stored under which section. Run starts
 * vpxecmd.exe under mono and returns once it exits or times out. WithRegisteredExtension starts a
 * directory server script, registers an extension through the VimApi proxy, runs a job and then
 * checks the extension is gone.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using vpxecmd;
using Xunit;

namespace tests.vpxecmd_
{
    public class VpxecmdTests : IDisposable
    {
        /// <summary>
        /// Guid format N gives 32 hex digits without dashes, so each test instance gets its own
        /// directory name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "vpxecmd-" + Guid.NewGuid().ToString("N"));

        public VpxecmdTests()
        {
            // cfgDir is static and shared by all tests; xUnit builds a new instance for each test,
            // so this constructor resets it before every test body.
            Settings.cfgDir = dir;
        }

        public void Dispose()
        {
            // A test that never saves settings leaves no directory, hence the check before the
            // recursive delete.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        // Reads a key of vmpxe.xml the way Nini's XmlConfigSource lays it out.
        private string Key(string section, string key)
        {
            XmlDocument doc = new XmlDocument();
            // Load throws if vmpxe.xml hasn't been written yet, so Key is only useful after
            // Settings has saved something.
            doc.Load(Path.Combine(dir, "vmpxe.xml"));
            XmlNode n = doc.SelectSingleNode(string.Format("/Nini/Section[@Name='{0}']/Key[@Name='{1}']/@Value", section, key));
            // A missing section or key gives null rather than an exception, which
            // AgentOnlyUrlIsCheckedAndSaved relies on after a rejected URL.
            return n == null ? null : n.Value;
        }

        private static string Exe
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vpxecmd.exe"); }
        }

        private static object Call(object o, string method, params object[] args)
        {
            // Looks the method up by name alone, so an overloaded name throws
            // AmbiguousMatchException; Invoke returns the method's result, or null for a void
            // method.
            return o.GetType().GetMethod(method).Invoke(o, args);
        }

        private static Process Run(string args)
        {
            string marker = Path.Combine(Path.GetDirectoryName(Exe), "vgpxews.exe");
            // An empty vgpxews.exe is created beside vpxecmd.exe if it is absent and is left in
            // place, so every later run sees it too.
            if (!File.Exists(marker)) File.WriteAllBytes(marker, new byte[0]);
            // The exe path is quoted so that a base directory containing spaces stays one argument
            // to mono.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Exe + "\" " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            Process p = Process.Start(psi);
            // Waits at most 60 seconds; callers read StandardOutput and ExitCode after this
            // returns.
            p.WaitForExit(60000);
            return p;
        }

        [Fact]
        public void FlagsPrintTheVersionOrTheUsage()
        {
            // -v must print the version and exit 0; an unknown flag such as -x must print the
            // usage and exit 1.
            Process v = Run("-v");
            Assert.Contains("Version :1.0.0.0", v.StandardOutput.ReadToEnd());
            Assert.Equal(0, v.ExitCode);
            Process bad = Run("-x");
            Assert.Contains("Usage: vpxecmd.exe [FLAGS]", bad.StandardOutput.ReadToEnd());
            Assert.Equal(1, bad.ExitCode);
        }

        [Fact]
        public void DatabaseFromTheSchemaAnswersTheManagersQueries()
        {
            Settings.Init();
            // Init followed by CheckDB must leave a database at Settings.ConnectionString, which
            // the test then opens directly.
            Assert.True(new Config_SQLClass().CheckDB());
            using (SQLiteConnection c = new SQLiteConnection(Settings.ConnectionString))
            {
                c.Open();
                SQLiteCommand cmd = c.CreateCommand();
                cmd.CommandText = "SELECT * FROM pxe_SETTINGS;";
                // ExecuteScalar returns the first column of the first row, which must be the
                // schema's version string.
                Assert.Equal("4.1.1", cmd.ExecuteScalar().ToString());
                // Each query only has to run: a missing table or column makes ExecuteNonQuery
                // throw, and the rows are discarded. SQLite matches table names regardless of
                // case, so PXE_BUILD and pxe_BUILD name the same table.
                foreach (string q in new[] {
                    "SELECT [GUID],[HOSTNAME],[IP],[ENABLED],[SETTINGS],[TEMPLATE],[SCRATCHEXPORT],[DOWNLOADER],[PROXYPASSWORD],[SCHEDULE] FROM pxe_AGENT;",
                    "SELECT [GUID],[HOSTNAME],[NAME],[ENABLED],[USER],[PASSWORD],[NOTE],[SSl],[PORT] FROM pxe_BLADE;",
                    "SELECT [GUID] ,[MAJOR_VERSION],[MINOR_VERSION],[BUILD],[NOTE],[NAME],[STATELESS],[CUSTINSTALL],[ENABLED],[FILES] FROM PXE_BUILD ;",
                    "SELECT [DEFAULTSETTINGS],[ANACONDAPASSWORD],[APICLIENTS] FROM pxe_SETTINGS;",
                    "SELECT [POOLGUID],[GUID],[METADATA] FROM pxe_ESXIUPDATE ;",
                    "SELECT [GUID],[VERSION],[SIZE],[MD5],[NOTE] FROM pxe_VMWARETOOLS ;",
                    "SELECT [GUID],[HOSTNAME],[ENABLED],[USER],[PASSWORD],[NOTE],[SSL],[PORT]FROM pxe_VCD;",
                    "SELECT [GUID],[URI],[INSTANCENAME],[ENABLED],[NOTE] FROM pxe_VCENTER;",
                    "SELECT [GUID] FROM pxe_BACKUP;" })
                {
                    cmd.CommandText = q;
                    cmd.ExecuteNonQuery();
                }
                // With no WHERE clause the update touches every settings row.
                cmd.CommandText = "UPDATE PXE_SETTINGS SET [DEFAULTSETTINGS] = @d ,[APICLIENTS] = @a ";
                cmd.Parameters.AddWithValue("@d", "x");
                cmd.Parameters.AddWithValue("@a", string.Empty);
                cmd.ExecuteNonQuery();
                // The command is reused, so its parameters are cleared first; otherwise the @d and
                // @a bindings would stay on it.
                cmd.Parameters.Clear();
                // The manager writes every value quoted and reads flags back with Convert.ToBoolean.
                cmd.CommandText = "INSERT INTO PXE_HOST ([GUID],[HOSTNAME],[DHCP],[LOCKDOWN],[NEWONE],[SWAPSTATE]) Values(@g,@h,@dhcp,@l,@n,@s);";
                // Every value is bound as a string, the flags "1" and "0" included.
                foreach (string[] v in new[] { new[] { "@g", "g" }, new[] { "@h", "esx01" }, new[] { "@dhcp", "1" }, new[] { "@l", "0" }, new[] { "@n", "1" }, new[] { "@s", "0" } })
                    cmd.Parameters.AddWithValue(v[0], v[1]);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                cmd.CommandText = "SELECT * FROM pxe_HOST";
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    // Convert.ToBoolean("1") would throw FormatException, so this passes only if
                    // the DHCP column hands back a number: a stored 1 gives true and a stored 0
                    // gives false.
                    Assert.True(Convert.ToBoolean(r["DHCP"]));
                    Assert.False(Convert.ToBoolean(r["LOCKDOWN"]));
                    // UPDATES was never inserted, so the reader gives DBNull, whose ToString is
                    // the empty string.
                    Assert.Equal(string.Empty, r["UPDATES"].ToString());
                }
            }
        }

        [Fact]
        public void SettingsAreSavedWhereTheManagerAndTheAgentReadThem()
        {
            Settings.Init();
            // Each setter must write vmpxe.xml straight away, because Key below reads the file
            // with no explicit save in between.
            Settings.vcenter = "vc01.pxe.test";
            Settings.vcuser = "administrator";
            Settings.vcpassword = "Passw0rd!";
            Settings.LDAPport = 3890;
            Settings.PXEManagerIP = "127.0.0.1";
            Settings.AgentPXEManagerIP = "127.0.0.1";
            Settings.AgentIPAddress = "127.0.0.1";
            Settings.URINameReachableFromClient = "pxe.test";
            Assert.Equal("vc01.pxe.test", Key("vCenter", "Hostname"));
            Assert.Equal("administrator", Key("vCenter", "Username"));
            Assert.Equal("3890", Key("vCenter", "LDAPport"));
            // The password is stored encrypted with ssl/rui.cer under the config directory; EncDec
            // over that same file turns it back into the plain value.
            Assert.NotEqual("Passw0rd!", Key("vCenter", "Password"));
            Assert.Equal("Passw0rd!", new pxeutil.EncDec(Path.Combine(Path.Combine(dir, "ssl"), "rui.cer")).Decrypt(Key("vCenter", "Password")));
            Assert.Equal("127.0.0.1", Key("PXEManager", "PXEManagerIP"));
            Assert.Equal("pxe.test", Key("PXEManager", "URINameReachableFromClient"));
            // The test never sets the manager port, so this value comes from what Init or the
            // setters write.
            Assert.Equal("8733", Key("PXEManager", "PXEManagerPort"));
            Assert.Equal("SQLite", Key("SQLSettings", "SQLProduct"));
            Assert.Equal(Path.Combine(Path.Combine(dir, "data"), "pxe.db"), Key("SQLSettings", "SQLDSN"));
            Assert.Equal("127.0.0.1", Key("Agent", "PXEManagerIP"));
            Assert.Equal("127.0.0.1", Key("DHCP", "Bind"));
            Settings.cfgDir = dir;
            // VCConnectSpec must hand back the decrypted password, not the stored cipher text.
            Assert.Equal("Passw0rd!", Settings.VCConnectSpec.password);
        }

        [Fact]
        public void NewCertificateKeepsTheStoredPasswordReadable()
        {
            Settings.Init();
            Settings.vcpassword = "s3cret";
            string cer = Path.Combine(Path.Combine(dir, "ssl"), "rui.cer");
            byte[] old = File.ReadAllBytes(cer);
            Settings.generateCertificate("pxe.test");
            // generateCertificate replaces rui.cer in place, so its bytes must differ from the
            // copy read before.
            Assert.NotEqual(old, File.ReadAllBytes(cer));
            Assert.Equal("CN=pxe.test", X509Certificate.CreateFromCertFile(cer).Subject);
            // Passes only if the stored password was re-encrypted with the new certificate, since
            // decryption now uses the new rui.cer.
            Assert.Equal("s3cret", new pxeutil.EncDec(cer).Decrypt(Key("vCenter", "Password")));
            // The new key pair is also written as rui.p12, which opens here with an empty
            // password.
            Assert.True(new X509Certificate2(Path.Combine(Path.Combine(dir, "ssl"), "rui.p12"), string.Empty).HasPrivateKey);
        }

        [Fact]
        public void AgentOnlyUrlIsCheckedAndSaved()
        {
            string msg;
            Assert.True(Settings.InitCFG());
            // A URL without a scheme is rejected, and msg carries a usage hint.
            Assert.False(Settings.setWebServiceURL("pxemanager:8733", out msg));
            Assert.Equal("wrong parameter es: https//server:8733", msg);
            // A URL without a port is rejected too, and nothing is written to the Agent section.
            Assert.False(Settings.setWebServiceURL("https://pxemanager", out msg));
            Assert.Null(Key("Agent", "PXEManagerIP"));
            Assert.True(Settings.setWebServiceURL("http://127.0.0.1:8733", out msg));
            // On success msg holds the full service address, with the web service path appended to
            // the given host and port.
            Assert.Equal("http://127.0.0.1:8733/ralroto/ralroto.asmx", msg);
            Assert.Equal("127.0.0.1", Key("Agent", "PXEManagerIP"));
            Assert.Equal("8733", Key("Agent", "PXEManagerPort"));
            // The SSL flag follows the scheme, so http gives False.
            Assert.Equal("False", Key("Agent", "PXEManagerSSL"));
        }

        // Starts the directory stand-in, registers com.vmware.pxe in the vCenter stand-in that its seed lists, runs the job, and checks that the extension is gone.
        private void WithRegisteredExtension(Action job)
        {
            // The script gets its port and data directory through environment variables and must
            // exit 0 within 30 seconds; the server it starts writes slapd.pid under that
            // directory.
            ProcessStartInfo psi = new ProcessStartInfo("sh", Path.Combine(tests.manager.ManagerFixture.Root, "stubs/adam/start.sh"));
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["ADAM_PORT"] = "3891";
            psi.EnvironmentVariables["ADAM_DIR"] = Path.Combine(dir, "adam");
            Process start = Process.Start(psi);
            start.WaitForExit(30000);
            Assert.Equal(0, start.ExitCode);
            try
            {
                // The vCenter stand-in's own proxy, called as the manager calls it when it registers.
                object vc = Activator.CreateInstance(Type.GetType("VimApi.VimService, VimApi"));
                vc.GetType().GetProperty("Url").SetValue(vc, "https://localhost:443/sdk");
                VimApi.ServiceContent sc = (VimApi.ServiceContent)Call(vc, "RetrieveServiceContent", new VimApi.ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" });
                Call(vc, "Login", sc.sessionManager, "administrator", "x", null);
                // Registering only when FindExtension finds nothing stops a registration left over
                // from an earlier run from failing the setup.
                if (Call(vc, "FindExtension", sc.extensionManager, "com.vmware.pxe") == null)
                    Call(vc, "RegisterExtension", sc.extensionManager, new VimApi.Extension { key = "com.vmware.pxe", description = new VimApi.Description { label = "PXE" },
                        client = new[] { new VimApi.ExtensionClientInfo { description = new VimApi.Description { label = "client" } } }, healthInfo = new VimApi.ExtensionHealthInfo() });
                job();
                // The job must have unregistered the extension on the same server this proxy talks
                // to.
                Assert.Null(Call(vc, "FindExtension", sc.extensionManager, "com.vmware.pxe"));
            }
            finally
            {
                // Runs even when the job or an assert throws, killing the directory server by the
                // pid it wrote.
                Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(Path.Combine(dir, "adam"), "slapd.pid")).Trim())).Kill();
            }
        }

        // -d: every vCenter the directory stand-in lists loses its extension in the vCenter stand-in.
        [Fact]
        public void RemovesTheExtensionOfEveryVCenterInTheDirectory()
        {
            WithRegisteredExtension(() =>
            {
                // The port and the admin DN match what WithRegisteredExtension gave the script;
                // the first password must be refused.
                PXEvCenterConnectSpec spec = new PXEvCenterConnectSpec { hostName = "localhost", port = 3891, userName = "cn=administrator,dc=virtualcenter,dc=vmware,dc=int", password = "wrong" };
                // loadAdam must return false on the bad password before the right one is tried on
                // a fresh instance.
                Assert.False(new RegisterExtension().loadAdam(spec, true));
                spec.password = "Passw0rd!";
                Assert.True(new RegisterExtension().loadAdam(spec, true));
                // RemoveAllEPXExtension must succeed for the servers the directory lists; the
                // enclosing helper then checks the extension is gone.
                Assert.True(new RegisterExtension().RemoveAllEPXExtension(spec));
            });
        }

        // installHelper's before-uninstall step, as the installer tool stand-in runs it: installHelper.dll beside vpxecmd.exe runs vpxecmd -d with the saved settings.
        [Fact]
        public void BeforeUninstallRemovesTheExtension()
        {
            // The uninstall helper reads saved settings from this fixed place under
            // CommonApplicationData, so the settings go there rather than into the temp directory
            // that Dispose deletes.
            Settings.cfgDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EvteTo"), "EvteTo PXE");
            Settings.Init();
            Settings.vcenter = "localhost";
            Settings.vcuser = "cn=administrator,dc=virtualcenter,dc=vmware,dc=int";
            Settings.vcpassword = "Passw0rd!";
            // The same port that WithRegisteredExtension passes to the directory server script.
            Settings.LDAPport = 3891;
            Run("-v"); // leaves the vgpxews.exe marker beside vpxecmd.exe: a manager's install
            WithRegisteredExtension(() =>
            {
                // /u runs the uninstall steps of installHelper.dll through the installutil build
                // under the stubs folder.
                ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(tests.manager.ManagerFixture.Root, "stubs/installutil/bin/Debug/installutil.exe") + "\" /u \"" + Path.Combine(Path.GetDirectoryName(Exe), "installHelper.dll") + "\"");
                psi.UseShellExecute = false;
                Process p = Process.Start(psi);
                // WaitForExit returns false if two minutes pass, which fails the test.
                Assert.True(p.WaitForExit(120000));
                Assert.Equal(0, p.ExitCode);
            });
        }
    }
}
