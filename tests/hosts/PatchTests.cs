/*
 * Uploads a one-part ESXi update to the manager and installs it on a joined host. The test then
 * checks that the update shows both in the host's bulletins in the vCenter store and in
 * queyHostPatch. Last, it checks that an unknown update and an unknown host are refused.
 */
using System;
using System.Linq;
using Xunit;
using tests.manager;
using vimPXE;

namespace tests.hosts
{
    [Collection("manager")]
    public class PatchTests
    {
        private readonly Hosts s;
        public PatchTests(ManagerFixture m) { s = Hosts.Get(m); }

        [Fact]
        public void InstallThenQueryShowsBulletin()
        {
            pxeHostFields h = s.Joined();
            pxeUpdateFirmwareResult q = s.c.queyHostPatch(h.GUID);
            Assert.True(q.success);
            Assert.Empty(q.updates.updates);
            byte[] zip = { 9, 8, 7 };
            pxeUpdateESXi u = new pxeUpdateESXi { GUID = Guid.NewGuid(), poolGuid = Guid.NewGuid(), MetadataBin = new byte[] { 1 } };
            // MD5 and Size come from zip itself, so the metadata matches the bytes uploaded next.
            u.property = new pxeUpdateESXiProperty { GUID = u.GUID, poolGuid = u.poolGuid, id = "ESXi500-201203401-BG", version = "5.0.0", MD5 = Hosts.Md5(zip), Size = zip.Length, releaseType = pxeUpdateESXiReleaseType.patch, description = "fix", vendor = "vendor", releaseDate = DateTime.Today };
            // A single split covers all 3 bytes: split 0 of 1, with blockSize equal to the length.
            pxeFileSplitInfo sp = new pxeFileSplitInfo { split = 0, totalNumberSplit = 1, blockSize = zip.Length };
            Assert.True(s.c.UpdateESXiAdd(u, sp));
            Assert.True(s.c.UpdateESXiSplit(zip, u, sp));
            pxeUpdateFirmwareResult r = s.c.installHostPatch(h.GUID, new[] { u.GUID }, s.agent, true, false);
            Assert.True(r.success);
            Assert.Contains(VimApi.VimStore.Load(h.networkConfig.ipAddress).host.bulletin, b => b.id == u.property.id);
            q = s.c.queyHostPatch(h.GUID);
            Assert.Equal("fix", q.updates.updates.Single(x => x.id == u.property.id).description);
            Assert.False(s.c.installHostPatch(h.GUID, new[] { Guid.NewGuid() }, s.agent, false, false).success);
            // An unknown host gives null, not a result with success false.
            Assert.Null(s.c.queyHostPatch(Guid.NewGuid()));
        }
    }
}
