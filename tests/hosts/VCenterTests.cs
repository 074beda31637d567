/*
 * Checks the manager's own registration in vCenter and how joined hosts follow vCenter state. This
 * covers joining, reconnecting after a disconnect, leaving after a password change, and refusing
 * host jobs while the vCenter entry is disabled. State is read both through the manager's calls
 * and through VimApi.VimStore.
 */
using System;
using System.Linq;
using Xunit;
using tests.manager;
using vimPXE;

namespace tests.hosts
{
    [Collection("manager")]
    public class VCenterTests
    {
        private readonly ManagerFixture m;
        private readonly Hosts s;
        public VCenterTests(ManagerFixture m) { this.m = m; s = Hosts.Get(m); }

        [Fact]
        public void ManagerRegistersItsExtension()
        {
            pxevCenter vc = s.c.getVCenters().Single();
            Assert.Equal(ManagerFixture.vCenterName, vc.InstanceName);
            Assert.Equal(HostSystemConnectionState.connected, vc.ConnectionState);
            VimApi.Extension ext = VimApi.VimStore.Load(ManagerFixture.vCenterName).extension.Single(e => e.key == "com.vmware.pxe");
            Assert.StartsWith("http://127.0.0.1:", ext.client[0].url);
            // The fixture's Url is lowercased before the comparison, so the registered server URL
            // is expected in lower case.
            Assert.Equal(m.Url.ToLower(), ext.server[0].url);
        }

        [Fact]
        public void JoinReconnectAndPasswordChangeLeavesVCenter()
        {
            pxeHostFields h = s.Joined();
            VimApi.VimEntity e = Hosts.InVCenter(h);
            Assert.Equal(VimApi.HostSystemConnectionState.connected, e.connectionState);
            // The host is already joined, so adding it again is refused.
            Assert.False(s.c.vCenterAddHost(h.GUID));
            // vCenter loses the host; the client asks to reconnect it
            VimApi.VimStore.Update(ManagerFixture.vCenterName, d => d.entity.First(x => x.id == e.id).connectionState = VimApi.HostSystemConnectionState.disconnected);
            // Waits until the manager itself reports the disconnect before it is asked to
            // reconnect.
            Hosts.Until(() => s.c.getHostSystemStatus(h.GUID).connectionState == HostSystemConnectionState.disconnected);
            Assert.True(s.c.hostReconnect(h.GUID, "Esx.pwd1"));
            Assert.Equal(VimApi.HostSystemConnectionState.connected, Hosts.InVCenter(h).connectionState);
            // a new password takes the host out of vCenter and drops its saved state
            Assert.True(s.c.setHostPassword(h.GUID, "Esx.pwd3"));
            Assert.Null(Hosts.InVCenter(h));
            Assert.True(s.c.getHost(h.GUID).hostStatus.newOne);
            // Both hostStatus.newOne and the NEWONE column mark the host as new again.
            s.Db("SELECT NEWONE FROM PXE_HOST WHERE GUID=@g", h.GUID, v => v == "1");
        }

        [Fact]
        public void DisabledVCenterRefusesHostJobs()
        {
            pxeHostFields h = s.Joined(), n = s.Add();
            Guid vc = s.c.getVCenters()[0].GUID;
            Assert.True(s.c.vCenterDisable(vc));
            // The finally block re-enables the vCenter even when an assertion fails, because the
            // fixture and its vCenter entry are shared by every later test.
            try
            {
                Hosts.Until(() => s.c.getVCenters()[0].ConnectionState == HostSystemConnectionState.disconnected);
                Assert.False(s.c.getVCenters()[0].Enabled);
                s.Db("SELECT ENABLED FROM PXE_VCENTER WHERE GUID=@g", vc, v => v == "0");
                Assert.True(s.c.setHostPassword(n.GUID, "Esx.pwd1"));
                // n is placed in the store with the password just set. The same vCenterAddHost
                // that is refused here succeeds once the vCenter is enabled again.
                VimApi.VimStore.AddEsxHost(n.networkConfig.ipAddress, "Esx.pwd1", n.MACvmnic0, n.networkConfig.ipAddress);
                Assert.False(s.c.vCenterAddHost(n.GUID));
                Assert.Null(Hosts.InVCenter(n));
                Assert.False(s.c.hostReconnect(h.GUID, ""));
                Assert.Null(s.c.backupFirmwareConfiguration(h.GUID, "b", "", false));
                Assert.False(s.c.resetFirmwareToFactoryDefaults(h.GUID));
                // queyHostPatch still returns a result while the vCenter is disabled, but with
                // success false.
                Assert.False(s.c.queyHostPatch(h.GUID).success);
            }
            finally { Assert.True(s.c.vCenterEnable(vc)); }
            Hosts.Until(() => s.c.getVCenters()[0].ConnectionState == HostSystemConnectionState.connected);
            Assert.True(s.c.vCenterAddHost(n.GUID));
            Assert.NotNull(Hosts.InVCenter(n));
        }
    }
}
