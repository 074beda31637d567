/*
 * Checks the manager's settings calls on a logged-on session from ManagerFixture: global settings,
 * log verbosity, the host-state schedule, the standard ISO list, file maintenance and the Anaconda
 * password given to agents. Each test writes a value through one call and reads it back through
 * another, often through the _task variant, so a value that reaches only one path fails the test.
 */
using System;
using vimPXE;
using Xunit;

namespace tests.manager
{
    /// <summary>
    /// The "manager" collection groups these tests with the other manager tests so xUnit does not
    /// run them in parallel against the one fixture.
    /// </summary>
    [Collection("manager")]
    public class SettingsTests
    {
        private readonly ManagerFixture m;

        public SettingsTests(ManagerFixture m) { this.m = m; }

        [Fact]
        public void GlobalSettingsAreSetAndReadBack()
        {
            vimpxe p = m.LoggedOn();
            pxeGlobalSettings s = p.getSettings();
            // Adding 7 to the value the server holds makes the written value differ from the
            // current one, so reading back the old value fails.
            s.AgentTimeout = s.AgentTimeout + 7;
            s.ScratchExport = "nfs://127.0.0.1/scratch";
            Assert.True(p.setSettings(s));
            // The read goes through the task form of getSettings, so the task path must see the
            // same stored settings as the synchronous setter.
            pxeGlobalSettings r = (pxeGlobalSettings)SessionTests.Result(p, p.getSettings_task());
            Assert.Equal(s.AgentTimeout, r.AgentTimeout);
            Assert.Equal("nfs://127.0.0.1/scratch", r.ScratchExport);
        }

        [Fact]
        public void LogVerbosityAndScheduleAreSetAndReadBack()
        {
            vimpxe p = m.LoggedOn();
            Assert.True(p.setLogVerbosity(pxeLogVerbosity.debug));
            Assert.Equal(pxeLogVerbosity.debug, p.getLogVerbosity());
            Assert.True((bool)SessionTests.Result(p, p.setLogVerbosity_task(pxeLogVerbosity.warn)));
            Assert.Equal(pxeLogVerbosity.warn, p.getLogVerbosity());
            Assert.True(p.setScheduleHostState(new pxeHostStateSchedule { hours = 3, minutes = 15, retension = 5, setAsDefault = true }));
            pxeHostStateSchedule h = p.getScheduleHostState();
            Assert.Equal(3, h.hours);
            Assert.Equal(15, h.minutes);
            Assert.Equal(5, h.retension);
            // The minutes also appear inside the global settings, so setScheduleHostState and
            // getSettings share one stored schedule.
            Assert.Equal(15, p.getSettings().StateSchedule.minutes);
        }

        [Fact]
        public void StandardIsosAndMaintenanceAnswer()
        {
            vimpxe p = m.LoggedOn();
            // The list is empty until the test writes standardISO.xml under Root/ralroto; the next
            // read returns that file's single entry.
            Assert.Empty(p.getStandardIsos());
            string f = System.IO.Path.Combine(System.IO.Path.Combine(ManagerFixture.Root, "ralroto"), "standardISO.xml");
            System.IO.File.WriteAllText(f, "<ISO><standardIso><pxeStandardIso><MD5>0123abcd</MD5><build>1331820</build><MajorVersion>6</MajorVersion><name>esxi-6.0</name></pxeStandardIso></standardIso></ISO>");
            try
            {
                pxeStandardIso iso = Assert.Single((pxeStandardIso[])SessionTests.Result(p, p.getStandardIsos_task()));
                Assert.Equal(1331820, iso.build);
                Assert.Equal("esxi-6.0", iso.name);
            }
            finally { System.IO.File.Delete(f); }
            // a stored file that no build names is reported, and removed in fix mode
            string stray = System.IO.Path.Combine(m.CfgDir, "data/builds/" + Guid.NewGuid());
            System.IO.File.WriteAllText(stray, "x");
            // The report is matched on the stray file's GUID name followed by " Not Exist on DB",
            // and the file is gone afterwards, so this call deleted it.
            string report = (string)SessionTests.Result(p, p.maintenanceDB_task(pxemaintenance.File, true, true));
            Assert.Contains(System.IO.Path.GetFileName(stray) + " Not Exist on DB", report);
            Assert.False(System.IO.File.Exists(stray));
        }

        [Fact]
        public void AnacondaPasswordReachesEnabledAgentsOnly()
        {
            vimpxe p = m.LoggedOn();
            Assert.True(p.setAnacondaPassword("ks-Secret1"));
            // Setting the same password a second time must also return true, so a repeat is not
            // refused.
            Assert.True(p.setAnacondaPassword("ks-Secret1"));
            Guid g = Guid.NewGuid();
            vimpxe a = AgentTests.NewAgent(m, g);
            // A newly registered agent gets a SoapException for the password until the client
            // enables it.
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => a.getAnacondaPassword());
            Assert.True(p.sendAgentCommand(g, pxeAgentDirective.Enable));
            Assert.Equal("ks-Secret1", a.getAnacondaPassword());
            // Removes the agent so later tests in the collection do not see it.
            Assert.True(p.agentRemove(g));
        }
    }
}
