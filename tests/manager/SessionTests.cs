/*
 * Covers sessions and tasks on the shared manager: the About call, logon of a vSphere user and of
 * registered API clients, refusal of calls made without a session, and the task forms with their
 * status, result and abort. Result and Saved are also used by AgentTests. Result resolves a task
 * and asserts that it succeeded, while Saved polls pxe.db for a value the manager writes on its
 * own.
 */
using System;
using System.Threading;
using vimPXE;
using Xunit;

namespace tests.manager
{
    [Collection("manager")]
    public class SessionTests
    {
        private readonly ManagerFixture m;

        public SessionTests(ManagerFixture m) { this.m = m; }

        /// <summary>waits for a _task form through getTaskStatus and returns getTaskResult</summary>
        public static object Result(vimpxe p, pxeTask t)
        {
            // Polls up to 100 times, 100 ms apart (about 10 seconds). A task still running after
            // that fails the assertion below.
            for (int i = 0; i < 100 && p.getTaskStatus(t.id) == pxeTaskStatus.running; i++) Thread.Sleep(100);
            // The error is read first so that its message becomes the assertion text when the task
            // did not succeed.
            pxeError e = p.getTaskError(t.id);
            Assert.True(p.getTaskStatus(t.id) == pxeTaskStatus.success, e == null ? "not done" : e.message);
            return p.getTaskResult(t.id);
        }

        [Fact]
        public void AboutNamesTheManager()
        {
            pxeAboutInfo a = m.NewProxy().About();
            Assert.Equal("EvteTo PXE Manager", a.name);
            Assert.Equal(1, a.version.Major);
        }

        [Fact]
        public void vSphereUserLogsOnAndOff()
        {
            vimpxe p = m.LoggedOn();
            Assert.NotNull(p.getSettings());
            Assert.True(p.logoff());
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => p.getSettings());
        }

        [Fact]
        public void CallsWithoutLogonOrWithUnknownSessionAreRefused()
        {
            vimpxe p = m.NewProxy();
            Assert.Contains("Unknow Guid", Assert.Throws<System.Web.Services.Protocols.SoapException>(() => p.getSettings()).Message);
            // A random GUID is no vSphere session key, so logon is refused.
            Assert.False(p.logon(new pxeUser { Guid = Guid.NewGuid(), userName = ManagerFixture.vCenterUser }));
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => p.getApiClients());
        }

        [Fact]
        public void ApiClientLogsOnOnlyWhileRegisteredAndEnabled()
        {
            vimpxe admin = m.LoggedOn();
            pxeApiClient c = new pxeApiClient { Guid = Guid.NewGuid(), name = "workflow", ipAddress = "127.0.0.1", enabled = true };
            Assert.Equal(c.Guid, admin.ApiClientsAdd(c).Guid);
            Assert.Contains(admin.getApiClients(), x => x.Guid == c.Guid);
            Assert.Contains(c.Guid.ToString(), Saved("SELECT APICLIENTS FROM PXE_SETTINGS", s => s.Contains("workflow")));
            pxeApiClient far = admin.ApiClientsAdd(new pxeApiClient { Guid = Guid.NewGuid(), name = "far", ipAddress = "10.0.0.9", enabled = true });
            // far differs from c only in name and address, and its logon from this machine is
            // refused.
            Assert.False(m.NewProxy().logon(new pxeUser { Guid = far.Guid, API = true }));
            Assert.False(m.NewProxy().logon(new pxeUser { Guid = Guid.NewGuid(), API = true }));
            Assert.True(admin.ApiClientEnable(false, c.Guid));
            // While c is disabled it cannot log on, and once it is re-enabled a new proxy can log
            // on and read settings.
            Assert.False(m.NewProxy().logon(new pxeUser { Guid = c.Guid, API = true }));
            Assert.True(admin.ApiClientEnable(true, c.Guid));
            vimpxe api = m.NewProxy();
            Assert.True(api.logon(new pxeUser { Guid = c.Guid, API = true }));
            Assert.NotNull(api.getSettings());
            Assert.True(api.logoff());
            Assert.True(admin.ApiClientRemove(c.Guid));
            Assert.DoesNotContain(admin.getApiClients(), x => x.Guid == c.Guid);
            Assert.False(m.NewProxy().logon(new pxeUser { Guid = c.Guid, API = true }));
        }

        /// <summary>the query's value in pxe.db once written says the manager's worker has stored it, else empty; args are @0, @1, ...</summary>
        internal static string Saved(string query, Func<string, bool> written, params object[] args)
        {
            using (var db = new System.Data.SQLite.SQLiteConnection("Data Source=" + vpxecmd.Settings.SQLDSN))
            {
                db.Open();
                // Up to 50 reads, 100 ms apart (about 5 seconds). The Sleep in the loop header
                // runs after each read that fails the check.
                for (int i = 0; i < 50; i++, Thread.Sleep(100))
                {
                    var cmd = db.CreateCommand();
                    cmd.CommandText = query;
                    // Each argument binds to @ plus its index, so the first argument fills @0.
                    for (int a = 0; a < args.Length; a++) cmd.Parameters.AddWithValue("@" + a, args[a]);
                    // Convert.ToString turns a missing row (null) or DBNull into an empty string,
                    // so written always gets a string.
                    string s = Convert.ToString(cmd.ExecuteScalar());
                    if (written(s)) return s;
                }
                return string.Empty;
            }
        }

        [Fact]
        public void TasksReportStatusAndResultAndCanBeAborted()
        {
            vimpxe p = m.LoggedOn();
            pxeTask s = p.getSettings_task();
            Assert.IsType<pxeGlobalSettings>(Result(p, s));
            Assert.IsType<pxeGlobalSettings>(p.getTask(s.id).ret);
            pxeTask a = p.getApiClients_task();
            Assert.IsType<pxeApiClient[]>(Result(p, a));
            Assert.IsType<pxeApiClient[]>(p.getTask(a.id).ret);
            pxeTask t = p.getClientUpdate_task();
            // The client update task is still running when checked, so it can be aborted, and its
            // error id is then expected to be 999.
            Assert.Equal(pxeTaskStatus.running, p.getTaskStatus(t.id));
            Assert.True(p.abortTask(t.id));
            Assert.Equal(pxeTaskStatus.aborted, p.getTaskStatus(t.id));
            Assert.Equal(999, p.getTaskError(t.id).id);
            // An unknown task id gives notExist, and abortTask returns false for it instead of
            // throwing.
            Assert.Equal(pxeTaskStatus.notExist, p.getTaskStatus(100000));
            Assert.False(p.abortTask(100000));
        }
    }
}
