/*
 * Registers agents against the shared manager and checks what a logged-on proxy sees. This covers
 * registration and re-registration, heartbeats, settings and downloader settings read back from
 * both sides, commands delivered as agent updates, and refusals for unknown or removed agents.
 * Each test removes the agents it adds. Task forms go through SessionTests.Result when they must
 * succeed and through WaitDone when a failure is expected.
 */
using System;
using System.Linq;
using vimPXE;
using Xunit;

namespace tests.manager
{
    [Collection("manager")]
    public class AgentTests
    {
        private readonly ManagerFixture m;

        public AgentTests(ManagerFixture m) { this.m = m; }

        /// <summary>a proxy registered as an agent, as pelrera registers itself</summary>
        public static vimpxe NewAgent(ManagerFixture m, Guid g)
        {
            vimpxe a = m.NewProxy();
            // The host name takes the first six hex digits of the GUID in N format, e.g.
            // 3f2a9c10-... gives agent-3f2a9c.
            Assert.True(a.agentAdd(new pxeAgent { GUID = g, hostname = "agent-" + g.ToString("N").Substring(0, 6), build = 1,
                networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0.1", subnetMask = "255.0.0.0", defaultGateway = "127.0.0.1" } }));
            return a;
        }

        [Fact]
        public void AgentRegistersBeatsAndIsSeenByClients()
        {
            vimpxe p = m.LoggedOn();
            Guid g = Guid.NewGuid();
            vimpxe a = NewAgent(m, g);
            // A second agentAdd with the same GUID is accepted and replaces the stored name and
            // address, as getAgent shows below.
            Assert.True(a.agentAdd(new pxeAgent { GUID = g, hostname = "renamed", build = 2, networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0.2" } }));
            Assert.True(a.agentBeat(true));
            Assert.True((bool)SessionTests.Result(a, a.agentBeat_task(true)));
            // A newly registered agent is not enabled until the Enable command is sent.
            Assert.False(a.agentIsEnabled(g));
            Assert.True(p.agentExist(g));
            pxeAgent r = p.getAgent(g);
            Assert.Equal("renamed", r.hostname);
            Assert.Equal("127.0.0.2", r.networkConfig.ipAddress);
            Assert.Contains(p.getAgents(), x => x.GUID == g);
            Assert.Contains((pxeAgent[])SessionTests.Result(p, p.getAgents_task()), x => x.GUID == g);
            Assert.Equal(g, ((pxeAgent)SessionTests.Result(p, p.getAgent_task(g))).GUID);
            Assert.True(p.agentRemove(g));
            Assert.False(p.agentExist(g));
            // Once the agent is removed, its own proxy can no longer beat.
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => a.agentBeat(true));
        }

        [Fact]
        public void AgentSettingsAreSetAndReadBack()
        {
            vimpxe p = m.LoggedOn();
            Guid g = Guid.NewGuid();
            vimpxe a = NewAgent(m, g);
            pxeAgentSettings s = p.getAgentSettings(g);
            // 8732 is the HTTP port expected for a newly added agent.
            Assert.Equal(8732, s.HTTPPort);
            s.LeaseTime = 600;
            s.Note = "rack 4";
            Assert.True(p.setAgentSettings(g, s, new pxeHostTemplate()));
            // Settings written through p are read back through a and through the task form.
            Assert.Equal("rack 4", a.getAgentSettings(g).Note);
            Assert.Equal(600u, ((pxeAgentSettings)SessionTests.Result(p, p.getAgentSettings_task(g))).LeaseTime);
            pxeAgentDownloaderSettings d = new pxeAgentDownloaderSettings { hours = 2, minutes = 30, proxy = "http://127.0.0.1:3128", userName = "dl", vmware = true };
            // The password is passed as a separate argument, not inside the settings object.
            Assert.True(p.setAgentDownloaderSettings(g, d, "proxypw"));
            pxeAgentDownloaderSettings rd = a.getAgentDownloaderSettings(g);
            Assert.Equal(30, rd.minutes);
            Assert.Equal("dl", rd.userName);
            Assert.True(((pxeAgentDownloaderSettings)SessionTests.Result(p, p.getAgentDownloaderSettings_task(g))).vmware);
            Assert.True(p.agentRemove(g));
        }

        [Fact]
        public void CommandsReachTheAgentThroughItsUpdates()
        {
            vimpxe p = m.LoggedOn();
            Guid g = Guid.NewGuid();
            vimpxe a = NewAgent(m, g);
            Assert.True(a.setAgentState(pxeAgentStatus.OnLine));
            Assert.True(a.setAgentIsOnline());
            Assert.True(p.sendAgentCommand(g, pxeAgentDirective.Enable));
            Assert.True(a.agentIsEnabled(g));
            Assert.True(p.getAgent(g).Enabled);
            Assert.True(p.sendAgentCommand(g, pxeAgentDirective.Refresh));
            pxeUpdate[] u = a.getAgentUpdate();
            // Refresh shows up as a refresh entry for this GUID in the agent's updates.
            Assert.Contains(u, x => x.type == pxeUpdateType.refresh && x.Guid == g);
            Assert.True((bool)SessionTests.Result(p, p.sendAgentCommand_task(g, pxeAgentDirective.Disable)));
            Assert.False(a.agentIsEnabled(g));
            Assert.True(a.setAgentState(pxeAgentStatus.OffLine));
            Assert.Equal(pxeAgentStatus.OffLine, p.getAgent(g).Status);
            // After the agent goes OffLine, the first update it reads must carry the error object.
            Assert.Equal(pxeUpdateObject.error, a.getAgentUpdate()[0].obj);
            Assert.True(p.agentRemove(g));
            // a download agent registered with its schedule, then enabled, is kept in pxe.db
            Guid d = Guid.NewGuid();
            Assert.True(m.NewProxy().agentAdd(new pxeAgent { GUID = d, hostname = "dl-" + d.ToString("N").Substring(0, 6), DownloaderAgent = true,
                networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0.3" }, DownloaderSettings = new pxeAgentDownloaderSettings { hours = 3, minutes = 45 } }));
            Assert.True(p.sendAgentCommand(d, pxeAgentDirective.Enable));
            // Saved polls pxe.db until the SCHEDULE of the enabled row is non-empty. The stored
            // schedule must hold the hours value 3 as an XML element.
            Assert.Contains("<hours>3</hours>", SessionTests.Saved("SELECT SCHEDULE FROM PXE_AGENT WHERE GUID = @0 AND ENABLED = '1'", s => s != string.Empty, d.ToString()));
            Assert.True(p.agentRemove(d));
        }

        [Fact]
        public void UnknownAgentIsRefused()
        {
            vimpxe p = m.LoggedOn();
            Guid g = Guid.NewGuid();
            Assert.False(p.agentExist(g));
            Assert.Null(p.getAgent(g));
            Assert.False(p.sendAgentCommand(g, pxeAgentDirective.Refresh));
            Assert.False(p.setAgentSettings(g, new pxeAgentSettings(), new pxeHostTemplate()));
            // For an unknown agent, the task form does not throw but ends failed.
            Assert.Equal(pxeTaskStatus.failed, WaitDone(p, p.getAgentSettings_task(g)));
            vimpxe a = m.NewProxy();
            // A proxy that never called agentAdd is refused both for beats and for updates.
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => a.agentBeat(true));
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => a.getAgentUpdate());
        }

        private static pxeTaskStatus WaitDone(vimpxe p, pxeTask t)
        {
            // Polls up to 100 times, 100 ms apart (about 10 seconds), and returns the final status
            // without asserting it, unlike SessionTests.Result.
            for (int i = 0; i < 100 && p.getTaskStatus(t.id) == pxeTaskStatus.running; i++) System.Threading.Thread.Sleep(100);
            return p.getTaskStatus(t.id);
        }
    }
}
