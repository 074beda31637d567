/*
 * Drives host records through the shared manager: add, update, boot mode and destroy, bulk add,
 * status reports and wake-on-LAN, refusals for an unknown GUID, destroy as a task, and the flows
 * that end with a host configured and joined to vCenter. Results are checked through the service
 * calls, through Db queries on the PXE_HOST table, and through the vCenter state read with
 * VimApi.VimStore.Load. Configured is the shared wait for the joining flows, and it expects the
 * root password Esx.pwd1 to have been set with setHostPassword beforehand.
 */
using System;
using System.Linq;
using System.Web.Services.Protocols;
using Xunit;
using tests.manager;
using vimPXE;

namespace tests.hosts
{
    /// <summary>
    /// Every class in the "manager" collection gets the one ManagerFixture instance. The assembly
    /// setting in ManagerFixture.cs runs tests one at a time, so state left by one test is seen by
    /// the next.
    /// </summary>
    [Collection("manager")]
    public class HostTests
    {
        private readonly Hosts s;
        public HostTests(ManagerFixture m) { s = Hosts.Get(m); }

        [Fact]
        public void AddUpdateBootModeDestroy()
        {
            pxeHostFields h = s.Add();
            // existHost below is true although no hostAdd here succeeded, so the host already
            // exists after Add and a second hostAdd of the same fields must return false.
            Assert.False(s.c.hostAdd(h));
            Assert.True(s.c.existHost(h.GUID));
            Assert.Contains(s.c.getHosts(), x => x.GUID == h.GUID);
            Assert.Contains(s.a.getHosts(), x => x.GUID == h.GUID);
            h.Note = "rack 4";
            h.ntpConfig.server0 = "10.0.0.2";
            Assert.True(s.c.hostUpdate(h));
            Assert.True(s.c.hostBootMode(h.GUID, pxeBootMode.MemTest));
            pxeHostFields got = s.c.getHost(h.GUID);
            Assert.Equal("rack 4", got.Note);
            Assert.Equal("10.0.0.2", got.ntpConfig.server0);
            Assert.Equal(pxeBootMode.MemTest, got.bootMode);
            s.Db("SELECT NOTE FROM PXE_HOST WHERE GUID=@g", h.GUID, v => v == "rack 4");
            Assert.True(s.c.destroyHost(h.GUID));
            Assert.False(s.c.existHost(h.GUID));
            s.Db("SELECT COUNT(*) FROM PXE_HOST WHERE GUID=@g", h.GUID, v => v == "0");
            Assert.Contains(s.a.getAgentUpdate(), u => u.Guid == h.GUID && u.type == pxeUpdateType.removed);
        }

        [Fact]
        public void BulkAddCountsDuplicatesAndFailures()
        {
            pxeHostFields old = s.Add(), good = s.New(), bad = s.New();
            // bad differs from good only in an address whose last octet exceeds 255, so it is the
            // one entry expected to fail.
            bad.networkConfig.ipAddress = "10.0.0.300";
            // The array holds a new host, one already present and the invalid one, so each of
            // success, duplicate and failed counts 1 out of a total of 3.
            pxeHostsBulkAddResult r = s.c.hostsAddBulk(new[] { good, old, bad }, "Esx.pwd2");
            Assert.Equal(3, r.total);
            Assert.Equal(1, r.success);
            Assert.Equal(1, r.duplicate);
            Assert.Equal(1, r.failed);
            Assert.True(s.c.existHost(good.GUID));
            // Single, not Contains: the duplicate must not add a second entry for old, and its row
            // count stays 1.
            Assert.Single(s.c.getHosts(), x => x.GUID == old.GUID);
            s.Db("SELECT COUNT(*) FROM PXE_HOST WHERE GUID=@g", old.GUID, v => v == "1");
            s.Db("SELECT PWD FROM PXE_HOST WHERE GUID=@g", good.GUID, v => v != "");
            Assert.False(s.c.existHost(bad.GUID));
        }

        [Fact]
        public void AgentReportsAndWakeOnLan()
        {
            pxeHostFields h = s.Add();
            s.a.getAgentUpdate();
            Assert.True(s.a.setHostStatus(h.GUID, pxeHostStatus.unreachable));
            Assert.Equal(pxeHostStatus.unreachable, s.c.getHostStatus(h.GUID));
            Assert.True(s.a.setHostNetworkState(h.GUID, pxeHostNetworkState.OnLine));
            Assert.Equal(pxeHostNetworkState.OnLine, s.c.getHostSystemStatus(h.GUID).networkState);
            Assert.True(s.c.hostWOL(h.GUID));
            Assert.Contains(s.a.getAgentUpdate(), u => u.Guid == h.GUID && u.type == pxeUpdateType.WOL);
            Assert.True(s.c.resetMessage(h.GUID));
            // The same setHostStatus that succeeded through a must be rejected with a
            // SoapException when it is made through c.
            Assert.Throws<SoapException>(() => s.c.setHostStatus(h.GUID, pxeHostStatus.unreachable));
        }

        [Fact]
        public void UnknownHost()
        {
            // A fresh random GUID names no host, so each call below must answer false or null
            // instead of throwing.
            Guid g = Guid.NewGuid();
            Assert.False(s.c.existHost(g));
            Assert.Null(s.c.getHost(g));
            Assert.False(s.c.hostWOL(g));
            Assert.False(s.c.hostBootMode(g, pxeBootMode.None));
            Assert.False(s.c.destroyHost(g));
            Assert.False(s.c.hostReconnect(g, ""));
            Assert.False(s.c.vCenterAddHost(g));
            Assert.False(s.a.setHostStatus(g, pxeHostStatus.unreachable));
            Assert.False(s.a.hostIsOnline(g));
            Assert.False(s.c.configureHost(g));
            Assert.False(s.c.setHostPassword(g, "x"));
            Assert.False(s.c.resetMessage(g));
            Assert.Null(s.c.getHostBackupList(g));
            Assert.Null(s.c.backupFirmwareConfiguration(g, "b", "", false));
            Assert.False(s.c.backupRemoveAll(g));
            Assert.False(s.c.resetFirmwareToFactoryDefaults(g));
            // The backup file's own GUID is random and its HostGUID is the unknown one.
            Assert.False(s.c.restoreFirmwareConfiguration(new pxeBackupFile { GUID = Guid.NewGuid(), HostGUID = g }, new pxeHostConnectSpec(), false));
            pxeHostFields h = s.New();
            h.GUID = g;
            // hostUpdate does not create a missing host: fields from New that carry the unknown
            // GUID are refused.
            Assert.False(s.c.hostUpdate(h));
        }

        [Fact]
        public void DestroyTaskRemovesJoinedHostFromVCenter()
        {
            pxeHostFields h = s.Joined();
            Assert.NotNull(Hosts.InVCenter(h));
            pxeTask t = s.c.destroyHostk_task(h.GUID);
            Hosts.Until(() => s.c.getTaskStatus(t.id) != pxeTaskStatus.running);
            Assert.True((bool)s.c.getTaskResult(t.id));
            Assert.Null(Hosts.InVCenter(h));
            Assert.False(s.c.existHost(h.GUID));
        }

        /// <summary>waits for the online procedure to end: a configured stateful host is taken off network boot</summary>
        pxeHostFields Configured(pxeHostFields h)
        {
            pxeHostFields now = null;
            // The wait ends on success (boot mode back to None) or on an end state (a status value
            // of 201 or more, or Failed2Join), so a failed join does not run to the full timeout.
            // now keeps the last host read, and the next assertion checks that it is Connected.
            Hosts.Until(() => (now = s.c.getHost(h.GUID)).bootMode == pxeBootMode.None || (int)now.hostStatus.Status >= 201 || now.hostStatus.Status == pxeHostStatus.Failed2Join, 180);
            Assert.Equal(pxeHostStatus.Connected, now.hostStatus.Status);
            Assert.NotNull(Hosts.InVCenter(h));
            // Both callers set Esx.pwd1 before waiting, and the root password in the vCenter store
            // must equal it.
            Assert.Equal("Esx.pwd1", VimApi.VimStore.Load(h.networkConfig.ipAddress).host.rootPassword);
            return now;
        }

        /// <summary>the host's first boot: the agent reports it online; the manager configures it and joins it to vCenter</summary>
        [Fact]
        public void FirstBootJoinsAndConfigures()
        {
            pxeHostFields h = s.New();
            h.syslogConfig = "udp://10.0.0.3:514";
            h.ntpConfig.server0 = "10.0.0.2";
            Assert.True(s.c.hostAdd(h));
            Assert.True(s.c.setHostPassword(h.GUID, "Esx.pwd1"));
            VimApi.VimStore.AddEsxHost(h.networkConfig.ipAddress, "", h.MACvmnic0, h.networkConfig.ipAddress);
            Assert.True(s.a.hostIsOnline(h.GUID));
            Configured(h);
            VimApi.VimHostState esx = VimApi.VimStore.Load(h.networkConfig.ipAddress).host;
            // The NTP and syslog values given before hostAdd must reach the host's configuration
            // in the store, and a backup named Post Installation must exist.
            Assert.Equal("10.0.0.2", esx.config.dateTimeInfo.ntpConfig.server[0]);
            Assert.Contains(esx.config.option, o => o.key == "Syslog.global.logHost" && (string)o.value == "udp://10.0.0.3:514");
            Assert.Contains(s.c.getHostBackupList(h.GUID), b => b.Name == "Post Installation");
        }

        /// <summary>the client starts the configuration of a host that is up on the network but not yet in vCenter</summary>
        [Fact]
        public void ConfigureHostJoinsAnOnlineHost()
        {
            pxeHostFields h = s.Add();
            Assert.True(s.c.setHostPassword(h.GUID, "Esx.pwd1"));
            VimApi.VimStore.AddEsxHost(h.networkConfig.ipAddress, "", h.MACvmnic0, h.networkConfig.ipAddress);
            // Here the host is only marked online through setHostNetworkState, and configureHost
            // then starts the flow that Configured waits for.
            Assert.True(s.a.setHostNetworkState(h.GUID, pxeHostNetworkState.OnLine));
            Assert.True(s.c.configureHost(h.GUID));
            Configured(h);
        }
    }
}
