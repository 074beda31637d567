/*
 * Checks host backups as the manager keeps them: one file per backup under data/hostStates named
 * by its GUID, plus the host's backup list and active backup in the PXE_HOST table. One test walks
 * a joined host's backups through listing, description change, activation, fetching and removal.
 * Another lets a stateless host save its state on first boot and come back from it after vCenter
 * loses it, and a third restores a backup over a changed hostname and then resets the host.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using tests.manager;
using vimPXE;

namespace tests.hosts
{
    [Collection("manager")]
    public class BackupTests
    {
        private readonly ManagerFixture m;
        private readonly Hosts s;
        public BackupTests(ManagerFixture m) { this.m = m; s = Hosts.Get(m); }

        string FileOf(pxeBackupFile b) { return Path.Combine(m.CfgDir, "data", "hostStates", b.GUID.ToString()); }

        [Fact]
        public void BackupListActivateFetchRemove()
        {
            pxeHostFields h = s.Joined();
            pxeBackupFile b1 = s.c.backupFirmwareConfiguration(h.GUID, "before", "first", false);
            pxeBackupFile b2 = s.c.backupFirmwareConfiguration(h.GUID, "after", "", false);
            Assert.True(File.Exists(FileOf(b1)));
            s.Db("SELECT HOSTSTATE_LIST FROM PXE_HOST WHERE GUID=@g", h.GUID, v => v.Contains(b2.GUID.ToString()));
            // Ordering b1 first makes the check independent of the order the list comes back in.
            Assert.Equal(new[] { b1.GUID, b2.GUID }, s.c.getHostBackupList(h.GUID).Select(b => b.GUID).OrderBy(g => b1.GUID == g ? 0 : 1));
            b1.Description = "kept";
            Assert.True(s.c.backupUpdate(b1));
            Assert.Equal("kept", s.c.getHostBackupList(h.GUID).Single(b => b.GUID == b1.GUID).Description);
            Assert.Equal(b1.GUID, s.c.setHostActiveBackup(b1).GUID);
            Assert.Equal(b1.GUID, s.c.getHostActiveBackup(h.GUID).GUID);
            s.Db("SELECT BACKUP_GUID FROM PXE_HOST WHERE GUID=@g", h.GUID, v => v == b1.GUID.ToString());
            // The file fetched by host GUID holds the active backup's bytes, b1 after the
            // activation above.
            Assert.Equal(File.ReadAllBytes(FileOf(b1)), s.a.getHostBackupFile(h.GUID));
            Assert.True(s.c.backupRemove(b2));
            Assert.False(File.Exists(FileOf(b2)));
            // Removing a backup that is already gone answers false.
            Assert.False(s.c.backupRemove(b2));
            Assert.True(s.c.backupRemoveAll(h.GUID));
            // A null list counts as empty here.
            Assert.Empty(s.c.getHostBackupList(h.GUID) ?? new pxeBackupFile[0]);
            Assert.False(File.Exists(FileOf(b1)));
            s.Db("SELECT HOSTSTATE_LIST FROM PXE_HOST WHERE GUID=@g", h.GUID, v => !v.Contains(b1.GUID.ToString()));
        }

        /// <summary>a stateless host keeps its state in the archive: its first boot saves it, the next boot restores it</summary>
        [Fact]
        public void StatelessHostBootsFromItsArchive()
        {
            pxeHostFields h = s.New();
            h.installationType = pxeInstallationType.stateless;
            Assert.True(s.c.hostAdd(h));
            Assert.True(s.c.setHostPassword(h.GUID, "Esx.pwd1"));
            VimApi.VimStore.AddEsxHost(h.networkConfig.ipAddress, "", h.MACvmnic0, h.networkConfig.ipAddress);
            Assert.True(s.a.hostIsOnline(h.GUID));
            // An empty pxeBackupFile, with no name, covers the time before any active backup
            // exists; the state saved on first boot is named Post Profile.
            Hosts.Until(() => (s.c.getHostActiveBackup(h.GUID) ?? new pxeBackupFile()).Name == "Post Profile", 120);
            Assert.Contains(VimApi.VimStore.Load(h.networkConfig.ipAddress).host.datastore, d => d.localPath == "scratch_agent01");
            // the host reboots (vCenter loses it) and comes up from the bundle the agent hands it
            Assert.Equal(File.ReadAllBytes(FileOf(s.c.getHostActiveBackup(h.GUID))), s.a.getHostBackupFile(h.GUID));
            // Marking the host disconnected in vCenter's data plays the lost host; the next online
            // report must reconnect it, leaving a Reconnected Host backup active.
            VimApi.VimStore.Update(ManagerFixture.vCenterName, d => Hosts.InVCenter(h, d).connectionState = VimApi.HostSystemConnectionState.disconnected);
            Assert.True(s.a.hostIsOnline(h.GUID));
            Hosts.Until(() => s.c.getHostActiveBackup(h.GUID).Name == "Reconnected Host", 120);
            Assert.Equal(pxeHostStatus.Connected, s.c.getHostStatus(h.GUID));
            Assert.Equal(VimApi.HostSystemConnectionState.connected, Hosts.InVCenter(h).connectionState);
        }

        [Fact]
        public void RestoreAndFactoryReset()
        {
            pxeHostFields h = s.Joined();
            string ip = h.networkConfig.ipAddress;
            pxeBackupFile b = s.c.backupFirmwareConfiguration(h.GUID, "good", "", false);
            VimApi.VimStore.Update(ip, d => d.host.config.network.dnsConfig.hostName = "changed");
            Assert.True(s.c.restoreFirmwareConfiguration(b, new pxeHostConnectSpec { userName = "root", password = "Esx.pwd1" }, true));
            // The restore must undo the hostname change made after backup b was taken.
            Assert.NotEqual("changed", VimApi.VimStore.Load(ip).host.config.network.dnsConfig.hostName);
            Assert.True(s.c.resetFirmwareToFactoryDefaults(h.GUID));
            // After the factory reset the host's root password in its stored data is empty.
            Assert.Equal("", VimApi.VimStore.Load(ip).host.rootPassword);
        }
    }
}
