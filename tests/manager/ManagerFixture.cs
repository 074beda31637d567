using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests.manager
{
    /// <summary>
    /// The manager as a user starts it: settings and database written by the configurator (vpxecmd)
    /// in the manager's config folder, then vgpxews on a free 127.0.0.1 port, with the vCenter
    /// stand-in's store in a temp folder.
    /// </summary>
    public class ManagerFixture : IDisposable
    {
        public const string vCenterName = "vc01.pxe.test";
        public const string vCenterUser = "administrator";
        public static readonly string Root = FindRoot();
        public readonly string StoreDir = Path.Combine(Path.GetTempPath(), "vcstore-" + Guid.NewGuid().ToString("N"));
        public readonly string CfgDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EvteTo"), "EvteTo PXE");
        public readonly string Url;
        private readonly Process host;

        private static string FindRoot()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "pxe.sln"))) d = Path.GetDirectoryName(d);
            return d;
        }

        /// <summary>waits until the condition holds (a failing read counts as not yet); fails after the given seconds</summary>
        public static void Until(Func<bool> ok, int seconds, string what)
        {
            for (int i = 0; i < seconds * 2; i++)
            {
                try { if (ok()) return; } catch (Exception) { }
                Thread.Sleep(500);
            }
            throw new Exception("timed out: " + what);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public ManagerFixture()
        {
            Environment.SetEnvironmentVariable("VCENTER_STANDIN_DIR", StoreDir);
            if (Directory.Exists(CfgDir)) Directory.Delete(CfgDir, true);
            vpxecmd.Settings.cfgDir = CfgDir;
            vpxecmd.Settings.Init();
            new vpxecmd.Config_SQLClass().CheckDB();
            int port = FreePort();
            vpxecmd.Settings.PXEManagerIP = "127.0.0.1";
            vpxecmd.Settings.URINameReachableFromClient = "127.0.0.1";
            vpxecmd.Settings.PXEManagerPort = port;
            vpxecmd.Settings.vcenter = vCenterName;
            vpxecmd.Settings.vcuser = vCenterUser;
            vpxecmd.Settings.vcpassword = "secret";
            // vgpxews serves plain HTTP: the URL the manager registers in vCenter for the plug-in must say so
            string cfg = Path.Combine(CfgDir, "vmpxe.xml");
            File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("<Section Name=\"PXEManager\">", "<Section Name=\"PXEManager\">\n    <Key Name=\"PXEManagerSSL\" Value=\"False\" />"));
            Url = string.Format("http://127.0.0.1:{0}/ralroto/ralroto.asmx", port);
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "ralroto/bin/vgpxews.exe") + "\"");
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["VCENTER_STANDIN_DIR"] = StoreDir;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            host = Process.Start(psi);
            for (int i = 0; i < 120; i++)
            {
                try { NewProxy().About(); return; }
                catch (Exception) { Thread.Sleep(500); }
            }
            throw new Exception("vgpxews did not answer at " + Url);
        }

        public vimPXE.vimpxe NewProxy()
        {
            vimPXE.vimpxe p = new vimPXE.vimpxe();
            p.Url = Url;
            p.CookieContainer = new CookieContainer();
            return p;
        }

        /// <summary>a vSphere session in the stand-in, as the vSphere Client opens it</summary>
        public string vSphereSession()
        {
            VimApi.VimService vim = new VimApi.VimService();
            vim.Url = "https://" + vCenterName + "/sdk";
            VimApi.ManagedObjectReference si = new VimApi.ManagedObjectReference();
            si.type = "ServiceInstance";
            si.Value = "ServiceInstance";
            VimApi.ServiceContent sc = vim.RetrieveServiceContent(si);
            return vim.Login(sc.sessionManager, vCenterUser, "secret", null).key;
        }

        /// <summary>a proxy logged on as a vSphere user; the manager must first see its vCenter connected</summary>
        public vimPXE.vimpxe LoggedOn()
        {
            string key = vSphereSession();
            vimPXE.vimpxe p = NewProxy();
            for (int i = 0; i < 60; i++)
            {
                if (p.logon(new vimPXE.pxeUser { Guid = new Guid(key), userName = vCenterUser })) return p;
                Thread.Sleep(500);
            }
            throw new Exception("logon refused");
        }

        /// <summary>raised when the manager stops, for tests that started programs of their own against it</summary>
        public event Action Stopping;

        public void Dispose()
        {
            if (Stopping != null) Stopping();
            try { host.Kill(); } catch (Exception) { }
            if (Directory.Exists(StoreDir)) Directory.Delete(StoreDir, true);
        }
    }

    [CollectionDefinition("manager")]
    public class ManagerCollection : ICollectionFixture<ManagerFixture> { }
}
