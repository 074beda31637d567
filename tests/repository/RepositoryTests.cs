/*
 * Tests the repository end to end against the shared manager. A logged-on client uploads builds,
 * tools packages and ESXi updates in fixed-size parts, an enabled agent downloads them part by
 * part, and each test then updates, disables or removes them. Results are checked three ways:
 * through the web-service calls, through files under CfgDir/data, and by querying the pxe.db
 * SQLite file directly. Each item is announced first (buildFileAdd, vmToolsAdd, UpdateESXiAdd) and
 * then its parts are sent in order. Checks made after an update or removal poll the database with
 * DbWait instead of reading it once.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using tests.manager;
using vimPXE;

namespace tests.repository
{
    /// <summary>builds, VMware Tools and ESXi updates: uploaded by a client, downloaded in blocks by an agent</summary>
    [Collection("manager")]
    public class RepositoryTests
    {
        private readonly ManagerFixture m;
        public RepositoryTests(ManagerFixture m) { this.m = m; }

        // 10 bytes in blocks of 4: three parts, the last one short
        private static readonly byte[] data = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        /// <summary>
        /// This is the digest of all ten bytes; the upload counts as complete only when the
        /// assembled parts match it.
        /// </summary>
        private static readonly string md5 = pxeutil.md5.MD5Hash(data);
        /// <summary>
        /// blockSize 4 and totalNumberSplit 3 fit the data: 10 bytes need ceil(10/4) = 3 parts.
        /// Each call returns a new object because callers change its split field.
        /// </summary>
        private static pxeFileSplitInfo Split() { return new pxeFileSplitInfo { blockSize = 4, totalNumberSplit = 3 }; }
        /// <summary>
        /// Part i is bytes i*4 to i*4+3; Block(2) gives only {9, 10} because Take stops at the end
        /// of the array.
        /// </summary>
        private static byte[] Block(int i) { return data.Skip(i * 4).Take(4).ToArray(); }

        /// <summary>
        /// Path of a stored file: CfgDir/data/&lt;dir&gt;/&lt;name&gt;, where dir is builds,
        /// vmtools or hostupdates and name is the item's GUID.
        /// </summary>
        private string Data(string dir, string name) { return Path.Combine(Path.Combine(Path.Combine(m.CfgDir, "data"), dir), name); }

        private object Db(string sql, Guid guid)
        {
            using (SQLiteConnection c = new SQLiteConnection("URI=file:" + Path.Combine(Path.Combine(m.CfgDir, "data"), "pxe.db")))
            {
                c.Open();
                SQLiteCommand cmd = c.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@g", guid.ToString());
                return cmd.ExecuteScalar();
            }
        }

        // the queued SQL writes land a moment later
        private object DbWait(string sql, Guid guid, Func<object, bool> ok)
        {
            object o = null;
            // Polls up to 40 times, 100 ms apart (about four seconds), until ok accepts the value.
            // The last value read is returned even if ok never accepted it, so the caller's
            // assertion shows what was found.
            for (int i = 0; i < 40 && !ok(o = Db(sql, guid)); i++) Thread.Sleep(100);
            return o;
        }

        private vimpxe Agent(vimpxe client)
        {
            Guid g = Guid.NewGuid();
            // A separate proxy, so the agent registers in its own session and not in the client's.
            vimpxe a = m.NewProxy();
            Assert.True(a.agentAdd(new pxeAgent { GUID = g, hostname = "repo-agent", networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0.1" } }));
            // The client enables the agent before it is returned for the download checks.
            Assert.True(client.sendAgentCommand(g, pxeAgentDirective.Enable));
            return a;
        }

        // the agent's download loop (pelrera): open, then every block in order
        private static byte[] Download(Func<pxeFileSplitInfo, bool> open, Func<pxeFileSplitInfo, byte[]> part)
        {
            pxeFileSplitInfo s = Split();
            Assert.True(open(s));
            List<byte> got = new List<byte>();
            // The open call gets the split info first; the same object then walks split from 0 to
            // 2, so each part call names its index.
            for (s.split = 0; s.split < s.totalNumberSplit; s.split++) got.AddRange(part(s));
            return got.ToArray();
        }

        private static pxeFileListType NewFile(Guid build, string content_md5)
        {
            // Each file starts as missing with a new GUID; content_md5 lets a test supply a wrong
            // digest.
            return new pxeFileListType { buildGuid = build, GUID = Guid.NewGuid(), Name = "tboot.b00", MD5 = content_md5, Size = data.Length, State = pxefileListState.missing };
        }

        [Fact]
        public void BuildUploadDownloadUpdateDisableRemove()
        {
            vimpxe c = m.LoggedOn();
            Guid b = Guid.NewGuid();
            pxeFileListType f = NewFile(b, md5);
            Assert.True(c.buildAdd(new pxeHostBuild { GUID = b, name = "esxi-repo", MajorVersion = 5, MinorVersion = 0, build = 623860, enabled = true, FileList = new[] { f }, note = "first" }));
            pxeFileSplitInfo s = Split();
            Assert.True(c.buildFileAdd(f, s));
            Assert.False(c.existBuild(b)); // not complete yet
            // The parts go in order 0, 1, 2 on one split object; only after the last one does
            // existBuild become true.
            for (s.split = 0; s.split < 3; s.split++) Assert.True(c.buildFileAddSplit(Block(s.split), f, s));

            Assert.True(c.existBuild(b));
            pxeHostBuild got = c.getBuild(b);
            // After the last part, the stored entry reads present.
            Assert.Equal(pxefileListState.present, got.FileList[0].State);
            Assert.Contains(c.getBuilds(), x => x.GUID == b);
            // The bytes are stored under the file's GUID, not under its Name.
            Assert.Equal(data, File.ReadAllBytes(Data("builds", f.GUID.ToString())));
            Assert.Equal("first", Db("SELECT NOTE FROM PXE_BUILD WHERE GUID=@g", b));
            // The FILES column holds text that contains the file's GUID.
            Assert.Contains(f.GUID.ToString(), (string)Db("SELECT FILES FROM PXE_BUILD WHERE GUID=@g", b));

            vimpxe a = Agent(c);
            // The agent downloads with the file entry read back from getBuild, not the one the
            // client built.
            byte[] down = Download(x => a.getBuildFile(got.FileList[0], x), x => a.getBuildFileSplit(got.FileList[0], x));
            Assert.Equal(data, down);
            Assert.Equal(got.FileList[0].MD5, pxeutil.md5.MD5Hash(down));

            got.note = "second";
            Assert.True(c.buildUpdate(got));
            // getBuild would show the note at once, but the NOTE column is polled until it
            // changes.
            Assert.Equal("second", DbWait("SELECT NOTE FROM PXE_BUILD WHERE GUID=@g", b, o => "second".Equals(o)));

            a.buildDisable(b); // the agent disables a build whose MD5 fails
            // The agent's disable is visible to the client at once; the ENABLED column is polled
            // until it converts to false.
            Assert.False(c.getBuild(b).enabled);
            // Convert.ToBoolean accepts whatever numeric type the reader returns; a null from a
            // missing row would also convert to false.
            Assert.False(Convert.ToBoolean(DbWait("SELECT ENABLED FROM PXE_BUILD WHERE GUID=@g", b, o => !Convert.ToBoolean(o))));

            // Removal deletes the stored file at once, while the database row is polled until it
            // is gone.
            Assert.True(c.buildRemove(b));
            Assert.False(c.existBuild(b));
            Assert.False(File.Exists(Data("builds", f.GUID.ToString())));
            Assert.Null(DbWait("SELECT NOTE FROM PXE_BUILD WHERE GUID=@g", b, o => o == null));
        }

        [Fact]
        public void BuildTasksReadTheSessionOnTheRequest()
        {
            vimpxe c = m.LoggedOn();
            Guid b = Guid.NewGuid();
            pxeFileListType f = NewFile(b, md5);
            // buildAdd_task returns a pxeTask, which Wait follows to completion.
            Wait(c, c.buildAdd_task(new pxeHostBuild { GUID = b, name = "esxi-task", MajorVersion = 5, build = 1, enabled = true, FileList = new[] { f }, note = "" }));
            pxeFileSplitInfo s = Split();
            Assert.True(c.buildFileAdd(f, s));
            for (s.split = 0; s.split < 3; s.split++) Wait(c, c.buildFileAddSplit_task(Block(s.split), f, s));
            Assert.True(c.existBuild(b));
            Assert.True(c.buildRemove(b));
        }

        private static void Wait(vimpxe c, pxeTask t)
        {
            // Polls getTaskStatus up to 50 times at 100 ms while it reads running, then requires
            // success and a result of true; a task still running after about five seconds fails
            // the first Equal.
            for (int i = 0; i < 50 && c.getTaskStatus(t.id) == pxeTaskStatus.running; i++) Thread.Sleep(100);
            Assert.Equal(pxeTaskStatus.success, c.getTaskStatus(t.id));
            Assert.Equal(true, c.getTaskResult(t.id));
        }

        [Fact]
        public void BuildErrorsUnknownGuidAbortedUploadBadMD5()
        {
            vimpxe c = m.LoggedOn();
            Guid unknown = Guid.NewGuid();
            // Each call on an unknown GUID returns false or null; none of them throws.
            Assert.False(c.existBuild(unknown));
            Assert.Null(c.getBuild(unknown));
            Assert.False(c.buildUpdate(new pxeHostBuild { GUID = unknown, name = "x", note = "" }));
            Assert.False(c.buildRemove(unknown));
            vimpxe a = Agent(c);
            Assert.False(a.getBuildFile(NewFile(unknown, md5), Split()));
            Assert.Null(a.getBuildFileSplit(NewFile(unknown, md5), Split()));

            // aborted upload: the part file goes, further parts are refused, a new upload may start
            Guid b = Guid.NewGuid();
            pxeFileListType f = NewFile(b, md5);
            Assert.True(c.buildAdd(new pxeHostBuild { GUID = b, name = "esxi-abort", MajorVersion = 5, build = 2, enabled = true, FileList = new[] { f }, note = "" }));
            pxeFileSplitInfo s = Split();
            Assert.True(c.buildFileAdd(f, s));
            Assert.False(c.buildFileAdd(f, s)); // one upload at a time
            // One part is written before the abort.
            Assert.True(c.buildFileAddSplit(Block(0), f, s));
            // abortUpload removes the partial file and ends the upload, so part 1 is then refused
            // and a second abort returns false.
            Assert.True(c.abortUpload());
            Assert.False(File.Exists(Data("builds", f.GUID.ToString())));
            s.split = 1;
            Assert.False(c.buildFileAddSplit(Block(1), f, s));
            Assert.False(c.abortUpload());

            // a wrong MD5: the file is dropped and the build stays incomplete
            f.MD5 = pxeutil.md5.MD5Hash(new byte[] { 0 });
            // A fresh split info sets split back to 0 after the aborted attempt left it at 1;
            // buildFileAdd is accepted again because the abort ended the earlier upload.
            s = Split();
            Assert.True(c.buildFileAdd(f, s));
            for (s.split = 0; s.split < 2; s.split++) Assert.True(c.buildFileAddSplit(Block(s.split), f, s));
            // Parts 0 and 1 are accepted; the last part returns false because the assembled bytes
            // do not match the wrong MD5, and the file and build are then absent.
            Assert.False(c.buildFileAddSplit(Block(2), f, s));
            Assert.False(File.Exists(Data("builds", f.GUID.ToString())));
            Assert.False(c.existBuild(b));
        }

        [Fact]
        public void VMwareToolsUploadDownloadUpdateRemove()
        {
            vimpxe c = m.LoggedOn();
            // A tools package has no parent record, so vmToolsAdd takes the item and the split
            // info together.
            pxeVMwareTool t = new pxeVMwareTool { GUID = Guid.NewGuid(), version = "8.6.0-425873", Size = data.Length, MD5 = md5, Note = "tools" };
            pxeFileSplitInfo s = Split();
            Assert.True(c.vmToolsAdd(t, s));
            for (s.split = 0; s.split < 3; s.split++) Assert.True(c.vmToolsAddSplit(Block(s.split), t, s));

            Assert.Contains(c.getvmTools(), x => x.GUID == t.GUID);
            Assert.Equal(t.version, c.getvmTool(t.GUID).version);
            Assert.Equal(data, File.ReadAllBytes(Data("vmtools", t.GUID.ToString())));
            // The MD5 column is read without polling right after the upload.
            Assert.Equal(md5, Db("SELECT MD5 FROM PXE_VMWARETOOLS WHERE GUID=@g", t.GUID));

            vimpxe a = Agent(c);
            byte[] down = Download(x => a.getvmToolsFile(t, x), x => a.getvmToolsFileSplit(t, x));
            Assert.Equal(data, down);
            Assert.Equal(t.MD5, pxeutil.md5.MD5Hash(down));

            t.Note = "tools 2";
            Assert.True(c.vmToolsUpdate(t));
            // getvmTool shows the new note at once, while the database column is polled.
            Assert.Equal("tools 2", c.getvmTool(t.GUID).Note);
            Assert.Equal("tools 2", DbWait("SELECT NOTE FROM PXE_VMWARETOOLS WHERE GUID=@g", t.GUID, o => "tools 2".Equals(o)));

            Assert.True(c.vmToolsRemove(t.GUID));
            Assert.DoesNotContain(c.getvmTools(), x => x.GUID == t.GUID);
            Assert.False(File.Exists(Data("vmtools", t.GUID.ToString())));
            Assert.Null(DbWait("SELECT MD5 FROM PXE_VMWARETOOLS WHERE GUID=@g", t.GUID, o => o == null));

            // errors: unknown GUID, a wrong MD5
            Assert.Null(c.getvmTool(t.GUID));
            Assert.False(c.vmToolsRemove(t.GUID));
            // The removed tools entry is uploaded again with a wrong digest: parts 0 and 1
            // succeed, the last is refused, and nothing is left in the list or on disk.
            t.MD5 = pxeutil.md5.MD5Hash(new byte[] { 0 });
            s = Split();
            Assert.True(c.vmToolsAdd(t, s));
            for (s.split = 0; s.split < 2; s.split++) Assert.True(c.vmToolsAddSplit(Block(s.split), t, s));
            Assert.False(c.vmToolsAddSplit(Block(2), t, s));
            Assert.DoesNotContain(c.getvmTools(), x => x.GUID == t.GUID);
            Assert.False(File.Exists(Data("vmtools", t.GUID.ToString())));
        }

        private static pxeUpdateESXi NewUpdate(Guid pool, string id)
        {
            // The update and its property share one GUID and one pool GUID; MetadataBin is stored
            // once per pool, as meta_<pool>.
            Guid g = Guid.NewGuid();
            return new pxeUpdateESXi
            {
                GUID = g, poolGuid = pool, MetadataBin = new byte[] { 80, 75, 3, 4 },
                property = new pxeUpdateESXiProperty { GUID = g, poolGuid = pool, id = id, version = "5.0.0", MD5 = md5, Size = data.Length, releaseType = pxeUpdateESXiReleaseType.patch, Note = "patch", releaseDate = DateTime.Today }
            };
        }

        /// <summary>
        /// Announces the update, then sends its three parts in order, asserting each call succeeds.
        /// </summary>
        private void UploadUpdate(vimpxe c, pxeUpdateESXi u)
        {
            pxeFileSplitInfo s = Split();
            Assert.True(c.UpdateESXiAdd(u, s));
            for (s.split = 0; s.split < 3; s.split++) Assert.True(c.UpdateESXiSplit(Block(s.split), u, s));
        }

        [Fact]
        public void ESXiUpdatesUploadDownloadUpdateRemove()
        {
            vimpxe c = m.LoggedOn();
            Guid pool = Guid.NewGuid();
            // Two updates in one pool let the test show that the pool's metadata file outlives the
            // removal of one of them.
            pxeUpdateESXi u1 = NewUpdate(pool, "ESXi500-201112401-BG"), u2 = NewUpdate(pool, "ESXi500-201112402-BG");
            UploadUpdate(c, u1);
            UploadUpdate(c, u2);

            Assert.Equal(2, c.getUpdatesESXi().Count(x => x.poolGuid == pool));
            Assert.Equal(u1.property.id, c.getUpdateESXi(u1.GUID).property.id);
            Assert.Equal(data, File.ReadAllBytes(Data("hostupdates", u1.GUID.ToString())));
            // The metadata file is named after the pool, not the update, so both uploads share it.
            Assert.Equal(u1.MetadataBin, File.ReadAllBytes(Data("hostupdates", "meta_" + pool)));
            // The METADATA column holds text that contains the property id and, after the edit
            // below, the note.
            Assert.Contains(u1.property.id, (string)Db("SELECT METADATA FROM PXE_ESXIUPDATE WHERE GUID=@g", u1.GUID));

            vimpxe a = Agent(c);
            byte[] down = Download(x => a.getUpdateESXiFile(u1, x), x => a.getUpdateESXiFileSplit(u1, x));
            Assert.Equal(data, down);
            Assert.Equal(u1.property.MD5, pxeutil.md5.MD5Hash(down));
            // The agent gets the pool's metadata bytes by passing an update GUID.
            Assert.Equal(u1.MetadataBin, a.getUpdateMetadata(u1.GUID));

            u1.property.Note = "patch 2";
            Assert.True(c.UpdateESXiUpdate(u1));
            Assert.Equal("patch 2", c.getUpdateESXi(u1.GUID).property.Note);
            // The METADATA text shows the edited note without polling.
            Assert.Contains("patch 2", (string)Db("SELECT METADATA FROM PXE_ESXIUPDATE WHERE GUID=@g", u1.GUID));

            Assert.True(c.updateESXiRemove(u1.GUID));
            Assert.False(File.Exists(Data("hostupdates", u1.GUID.ToString())));
            Assert.True(File.Exists(Data("hostupdates", "meta_" + pool))); // u2 still needs it
            // Removing the pool drops u2 and the metadata file; u2's row is polled because the
            // database write comes later.
            Assert.True(c.updateESXiRemovePool(pool));
            Assert.DoesNotContain(c.getUpdatesESXi(), x => x.poolGuid == pool);
            Assert.False(File.Exists(Data("hostupdates", "meta_" + pool)));
            Assert.Null(DbWait("SELECT GUID FROM PXE_ESXIUPDATE WHERE GUID=@g", u2.GUID, o => o == null));

            // errors: unknown GUID
            Assert.Null(c.getUpdateESXi(u1.GUID));
            Assert.False(c.updateESXiRemove(u1.GUID));
            Assert.False(c.UpdateESXiUpdate(u1));
            Assert.Null(a.getUpdateMetadata(u1.GUID));
            Assert.False(a.getUpdateESXiFile(u1, Split()));
            Assert.Null(a.getUpdateESXiFileSplit(u1, Split()));
        }
    }
}
