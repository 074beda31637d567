/*
 * Keeps the deployment server's records in SQLite or SQL Server tables through one IDbConnection:
 * builds, hosts, agents, blade chassis, cloud-director and management servers, ESXi updates, tools
 * packages and global settings. Init must run first to create the connection object for
 * Settings.SQLProduct. connect then opens it and runs CheckDB, which brings a 4.1 schema up to
 * 4.1.1, and Dispose closes the connection and drops it. Loads and a handful of writes run on the
 * caller's thread, while most inserts, updates and deletes are queued as thread-pool work items
 * that all take the static idLock. Both kinds raise and clear the shared busy flag around their
 * commands. Most failures are logged and stored in SQLClassException, but LoadSettings and
 * updateToVersionID let their exceptions reach the caller.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using ralroto.Agents;
using ralroto.Builds;

namespace ralroto
{
    /// <summary>
    /// Persists the deployment server's configuration through a single IDbConnection. Reads and a
    /// few writes run synchronously on the caller's thread. Most writes are queued on the thread
    /// pool and serialized by idLock, so their return value only says the work was queued.
    /// </summary>
    public class SQLClass
    {
        /// <summary>
        /// Static, so queued writes from every SQLClass instance share one lock and run one at a
        /// time.
        /// </summary>
        private static object idLock = new object(); 

        /// <summary>
        /// Holds the last exception caught by any method. Most methods log the error and return -1,
        /// false or null instead of throwing, and queued writes can report failure only through
        /// this field and the log.
        /// </summary>
        public Exception SQLClassException;
        /// <summary>
        /// The one connection used by every method. Synchronous calls use it on the caller's
        /// thread, and queued writes use it on pool threads. Init assigns it, connect opens it and
        /// Dispose sets it to null. It is therefore null before Init, after Dispose, and whenever
        /// Settings.SQLProduct matches neither case in Init.
        /// </summary>
        private IDbConnection connection;

        public ConnectionState State
        {
            get
            {
                // Nothing here checks for null, so reading State before Init, after Dispose, or
                // when Init matched no product throws NullReferenceException.
                return this.connection.State;
            }
        }

        /// <summary>
        /// Backing value of the busy flag. Only the ActionInProgress getter and setter touch it.
        /// Code that needs the waiting behaviour must go through the property and not assign this
        /// directly.
        /// </summary>
        private bool _ActionInProgress { get; set; }

        /// <summary>
        /// Busy flag shared by synchronous calls and queued writes. Setting it to true waits while
        /// another action holds it, but waits a bounded time only.
        /// </summary>
        private bool ActionInProgress
        {
            get
            {
                return this._ActionInProgress;
            }
            set
            {
                if (value)
                {
                    // The loop sleeps 100 ms per pass and breaks once the counter has passed 100.
                    // That is 102 passes, about 10.2 s, before it gives up waiting.
                    int attemps = 0;
                    // The wait looks only at the flag and takes no lock. A synchronous call can
                    // therefore wait on a queued write that holds the flag, and a queued write can
                    // wait on a synchronous call.
                    while (this._ActionInProgress)
                    {
                        Thread.Sleep(100);
                        // The logged counter runs from 0 up to 101, one line for every 100 ms
                        // spent waiting.
                        Globals.log.DebugFormat("Action in progress {0}", attemps);

                        // This is a post-increment, so the test sees the old value: the pass that
                        // logs 101 compares 101 > 100 and breaks.
                        if (attemps++ > 100) break;
                    }
                    // Set whether the wait ended because the flag was cleared or because the limit
                    // was reached.
                    this._ActionInProgress = true;
                }
                else
                {
                    // Clearing never waits, so every finally block can release the flag
                    // unconditionally.
                    this._ActionInProgress = false;
                }
            }
        }

        /// <summary>
        /// Synchronous insert of one build row. Returns the affected row count, or -1 after logging
        /// and storing the exception.
        /// </summary>
        public int AddBuild(clBuild Build)
        {
            try
            {
                // Here the flag is raised inside try, so the finally below clears it even when the
                // setter's wait or logging throws.
                this.ActionInProgress = true;

                Globals.log.Debug("AddBuild " + Build.name);
                // Each Add pairs a PXE_BUILD column name with a value from the build. getInsert
                // then turns the collected pairs into the statement text that is run below.
                SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_BUILD");
                // GUID is the value that UpdateBuild and DeleteBuild later match on, so it must be
                // unique per build.
                oSQLQueryBuilder.Add("GUID",Build.GUID);
                oSQLQueryBuilder.Add("MAJOR_VERSION",Build.MajorVersion);
                oSQLQueryBuilder.Add("MINOR_VERSION", Build.MinorVersion);
                // BUILD, STATELESS, CUSTINSTALL and FILES are written only by this insert.
                // UpdateBuild leaves them as they are, so changing them means deleting and adding
                // the build again.
                oSQLQueryBuilder.Add("BUILD",Build.build);
                oSQLQueryBuilder.Add("NOTE",Build.note);
                oSQLQueryBuilder.Add("NAME", Build.name);
                // Booleans are written as 1/0 here. Readers convert them back with
                // Convert.ToBoolean.
                oSQLQueryBuilder.Add("STATELESS",Build.stateless ? 1 : 0);
                oSQLQueryBuilder.Add("CUSTINSTALL",Build.customInstall ? 1 : 0);
                // ENABLED is passed as the bool itself, unlike STATELESS and CUSTINSTALL above.
                // LoadBuilds still converts all three columns with Convert.ToBoolean.
                oSQLQueryBuilder.Add("ENABLED",Build.enabled);
                // The file list is stored as a serialized string. LoadBuilds restores it with
                // loadFilesList.
                oSQLQueryBuilder.Add("FILES",Build.saveFilesList());
                // The builder's text is also written to the debug log before it runs, so the log
                // shows exactly what was sent.
                string insert = oSQLQueryBuilder.getInsert();

                Globals.log.Debug("AddBuild:" + insert);
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = insert;
                Globals.log.Debug("Add Build :created IDbCommand Object");
                // ExecuteNonQuery returns the number of affected rows. For one inserted row that
                // count is 1, and the count is passed straight back as the method's result.
                int num = command.ExecuteNonQuery();
                Globals.log.Debug("Add Build query record Affected :" + num);
                return num;
            }
            catch (Exception ex)
            {
                // SQLClassException holds only the newest error. This class never sets it back to
                // null, so a value found there may come from any earlier failed call.
                this.SQLClassException = ex;
                Globals.log.ErrorFormat("Add Build {0}", Build.name);
                Globals.LogException(ex);
                return -1;
            }
            finally
            {
                // The finally runs after the return value has been computed, so the flag is
                // lowered on the success path as well as after the -1 return.
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Queued insert of a host row. Always returns 1 at once, before the insert has run, so
        /// callers cannot see a failure in the return value.
        /// </summary>
        public int AddHost(ESXHost Host)
        {
            // The lambda captures Host by reference. Its fields are therefore read when the work
            // item runs, not when AddHost is called, and changes the caller makes in between end
            // up in the inserted row.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) => 
                {
                    // idLock is static, so this insert runs one at a time with every other queued
                    // write from any SQLClass instance, each of which takes the same lock.
                    lock (idLock)
                    {
                        // The flag is raised after the lock is taken. No other queued write can be
                        // running at that point, so the only thing this can wait for is a
                        // synchronous call.
                        this.ActionInProgress = true;

                        try
                        {
                            Globals.log.DebugFormat("Add host {0}", Host.hostName);
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_HOST");
                            // HOSTNAME is written only on insert. UpdateHost does not include it,
                            // so a host renamed in memory keeps its stored name until it is
                            // deleted and added again.
                            oSQLQueryBuilder.Add("HOSTNAME", Host.hostName);
                            oSQLQueryBuilder.Add("MAC1", Host.MACvmnic0);
                            oSQLQueryBuilder.Add("MAC2", Host.MACvmnic1);
                            oSQLQueryBuilder.Add("BUILD_GUID", Host.buildGUID);
                            // DHCP is written as 1/0 here, while UpdateHost passes the bool.
                            // LoadAllHosts converts the stored value with Convert.ToBoolean either
                            // way.
                            oSQLQueryBuilder.Add("DHCP", Host.networkConfig.dhcp ? 1 : 0);
                            oSQLQueryBuilder.Add("IP", Host.networkConfig.ipAddress);
                            oSQLQueryBuilder.Add("DNS1", Host.networkConfig.server0);
                            oSQLQueryBuilder.Add("DNS2", Host.networkConfig.server1);
                            oSQLQueryBuilder.Add("NTP1", Host.ntpConfig.server0);
                            oSQLQueryBuilder.Add("NTP2", Host.ntpConfig.server1);
                            oSQLQueryBuilder.Add("GW", Host.networkConfig.defaultGateway);
                            oSQLQueryBuilder.Add("MASK", Host.networkConfig.subnetMask);
                            oSQLQueryBuilder.Add("LOCKDOWN", Host.Lockdown ? 1 : 0);
                            // Here and for HOSTPROFILE, ANACONDA, BLADE and PVDC below, the column
                            // holds text from a save method. LoadAllHosts hands that text back to
                            // the matching load method, so both sides must keep the same format.
                            oSQLQueryBuilder.Add("VCENTER", Host.saveVCenterFolder());
                            oSQLQueryBuilder.Add("SWAPSTATE", Host.scratchConfig.swapEnable ? 1 : 0);
                            oSQLQueryBuilder.Add("SYSLOG", Host.syslogConfig);
                            oSQLQueryBuilder.Add("HOSTPROFILE", Host.saveProfile());
                            oSQLQueryBuilder.Add("ANACONDA", Host.saveAnaconda());
                            // A new host starts with an empty backup list. LoadAllHosts treats an
                            // empty HOSTSTATE_LIST as having no backup files.
                            oSQLQueryBuilder.Add("HOSTSTATE_LIST", string.Empty);
                            // NEWONE is the flag that the status pass in LoadAllHosts uses to give
                            // a host with no bundle and a set password the NewOne status.
                            oSQLQueryBuilder.Add("NEWONE", Host.hostStatus.newOne);
                            // Stored as an empty string when there is no config bundle.
                            // LoadAllHosts maps an empty value to Guid.Empty and binds no bundle.
                            oSQLQueryBuilder.Add("BACKUP_GUID", (Host.ConfigBundle != null ? Host.ConfigBundle.GUID.ToString() : string.Empty));
                            // PXE_GUID, VMTOOL_GUID and BUILD_GUID are parsed in their own try
                            // blocks when hosts are loaded. A value that does not parse is logged
                            // and left at its default instead of stopping the load.
                            oSQLQueryBuilder.Add("PXE_GUID", Host.pxeGUID);
                            oSQLQueryBuilder.Add("SSLThumbprints", Host.sslThumbprints);
                            oSQLQueryBuilder.Add("NOTE", Host.Note);
                            oSQLQueryBuilder.Add("VMTOOL_GUID", Host.vmToolGuid);
                            // GUID is the key that UpdateHost, SetBootMode, SetHostPassword,
                            // UpdateSSLThumbprintsHost and DeleteHost all match on.
                            oSQLQueryBuilder.Add("GUID", Host.GUID);
                            oSQLQueryBuilder.Add("MESSAGES", Host.hostStatus.message);
                            // The password is stored in the form returned by getPassword(true).
                            // LoadAllHosts passes it back through setCryptPassword.
                            oSQLQueryBuilder.Add("PWD", Host.getPassword(true));
                            // INSTALLATIONTYPE and BOOTMODE are handed to the builder as enum
                            // values. LoadAllHosts lowercases whatever text comes back and
                            // compares it with the lowercase enum names.
                            oSQLQueryBuilder.Add("INSTALLATIONTYPE", Host.installationType);
                            oSQLQueryBuilder.Add("BOOTMODE", Host.bootMode);
                            oSQLQueryBuilder.Add("BLADE", Host.saveBlade());
                            oSQLQueryBuilder.Add("PVDC", Host.savePVCD());
                            // UPDATES is written only for stateful hosts, and LoadAllHosts reads
                            // it only for that type, so stateless rows keep whatever value the
                            // column had.
                            if (Host.installationType == pxeInstallationType.stateful)
                                // update esx installed updates
                                oSQLQueryBuilder.Add("UPDATES", Host.saveInstalledUpdates());
                            string insert = oSQLQueryBuilder.getInsert();
                            Globals.log.DebugFormat("Add host query :{0}", insert);
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Add host query :created IDbCommand Object");
                            int val = 0;
                            // The row count is only logged, because the caller was already given 1
                            // before this ran.
                            val = command.ExecuteNonQuery();
                            Globals.log.DebugFormat("Add host query record Affected :{0}", val.ToString());
                        }
                        catch (Exception ex)
                        {
                            // The method has already returned to its caller, so a failed insert
                            // can be seen only through this field or the log.
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Add record host {0}", Host.hostName);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            // The flag is cleared inside the lock block, so the next queued write
                            // that gets the lock finds it down.
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return 1;
        }

        /// <summary>
        /// Synchronous insert of an ESXi update. Its property object is stored as serialized
        /// METADATA. Returns true on success and false after logging.
        /// </summary>
        public bool AddUpdateESXi(pxeUpdateESXi File)
        {
            // This runs on the caller's thread without idLock. The busy flag is its only
            // coordination with queued writes, and it waits at most the setter's bounded time.
            this.ActionInProgress = true;
            try
            {
                SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_ESXIUPDATE");
                // LoadUpdateESXi reads POOLGUID and GUID back with new Guid. There a value that
                // does not parse makes the whole load return null.
                oSQLQueryBuilder.Add("POOLGUID",File.poolGuid);
                oSQLQueryBuilder.Add("GUID",File.GUID);
                // The property object is stored as serialized text. UpdateUpdateESXi rewrites this
                // column and LoadUpdateESXi deserializes it, so all three rely on the same
                // SerializeObject/DeserializeObject format.
                oSQLQueryBuilder.Add("METADATA",pxeUpdateESXiProperty.SerializeObject(File.property));
                string insert = oSQLQueryBuilder.getInsert();
                Globals.log.DebugFormat("AddESXiUpdate query :{0}", insert);
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = insert;
                Globals.log.Debug("AddESXiUpdate query :created IDbCommand Object");
                int num = command.ExecuteNonQuery();
                Globals.log.DebugFormat("AddESXiUpdate query record Affected :{0}", num.ToString());
                // The affected row count is only logged. Any ExecuteNonQuery that returns without
                // throwing counts as success.
                return true;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.ErrorFormat("Add file {0} as blob failed for AddESXiUpdate {1}", File.ToString(), File.GUID.ToString());
                Globals.LogException(ex);
                return false;
            }
            finally
            {
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Synchronous insert of a tools package row. It stores only the descriptive columns: GUID,
        /// version, size, MD5 and note.
        /// </summary>
        public bool AddVMwareTools(pxeVMwareTool File, byte[] Blob)
        {
            // Synchronous like AddUpdateESXi: no idLock, only the busy flag, and the result is
            // known when the method returns.
            this.ActionInProgress = true;
            try
            {
                // GUID is what UpdateVMwareTool and DeleteVMwareTool match on later.
                // UpdateVMwareTool changes only NOTE, so the other values here stay as inserted.
                SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_VMWARETOOLS");
                oSQLQueryBuilder.Add("GUID", File.GUID);
                oSQLQueryBuilder.Add("VERSION", File.version);
                // LoadVMwareTools reads SIZE back with Convert.ToInt32. A stored value outside int
                // range would make that whole load fail and return null.
                oSQLQueryBuilder.Add("SIZE", File.Size);
                oSQLQueryBuilder.Add("MD5", File.MD5);
                oSQLQueryBuilder.Add("NOTE", File.Note);
                string insert = oSQLQueryBuilder.getInsert();
                Globals.log.DebugFormat("AddVMwareTools query :{0}", insert);
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = insert;
                Globals.log.Debug("AddVMwareTools query :created IDbCommand Object");
                int num = command.ExecuteNonQuery();
                Globals.log.DebugFormat("AddVMwareTools query record Affected :{0}", num.ToString());
                return true;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.ErrorFormat("Add file {0} as blob failed for VMwareTools {1}", File.ToString(), File.GUID.ToString());
                Globals.LogException(ex);
                return false;
            }
            finally
            {
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Queued insert of an agent. Always returns true at once. Which columns are filled depends
        /// on whether the agent is a downloader.
        /// </summary>
        public bool AgentAdd(Agent lAgent)
        {
            // lAgent is captured by reference, so its hostname, passwords and serialized settings
            // are read when the work item runs, not at call time.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        // Raised before try. The finally below lowers it after the insert or after
                        // a logged failure.
                        this.ActionInProgress = true;

                        try
                        {
                            Globals.log.Debug("Add Agent ");
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_AGENT");
                            oSQLQueryBuilder.Add("HOSTNAME", lAgent.hostname);
                            // GUID is the key that AgentUpdate and AgentRemove match on.
                            oSQLQueryBuilder.Add("GUID", lAgent.GUID);
                            oSQLQueryBuilder.Add("IP", lAgent.networkConfig.ipAddress);
                            // ENABLED is written as 1/0 here, while AgentUpdate passes the bool.
                            // AgentsLoad converts the stored value with Convert.ToBoolean.
                            oSQLQueryBuilder.Add("ENABLED", lAgent.Enabled ? 1 : 0);
                            // DOWNLOADER is passed as a bool and decides, both here and in
                            // AgentsLoad, which group of columns holds the agent's data.
                            oSQLQueryBuilder.Add("DOWNLOADER", lAgent.DownloaderAgent);
                            // Downloader agents store the encrypted proxy password and schedule.
                            // Other agents store settings, scratch export and template. The
                            // columns of the other branch are left unset. AgentsLoad reads back
                            // only the branch that matches DOWNLOADER.
                            if (lAgent.DownloaderAgent)
                            {
                                // The stored text is Settings.Encrypt output. AgentsLoad reverses
                                // it with Settings.Decrypt and, if that throws, keeps the agent
                                // with its constructor value.
                                oSQLQueryBuilder.Add("PROXYPASSWORD", Settings.Encrypt(lAgent.proxyPassword));
                                oSQLQueryBuilder.Add("SCHEDULE", lAgent.saveDownloaderSchedule());
                            }
                            else
                            {
                                // SETTINGS and TEMPLATE hold text from saveSettings and
                                // saveDefaultHostsSettings. AgentsLoad passes them back to
                                // LoadSettings and LoadDefaultHostsSettings.
                                oSQLQueryBuilder.Add("SETTINGS", lAgent.saveSettings());
                                oSQLQueryBuilder.Add("SCRATCHEXPORT", lAgent.scratchExport);
                                oSQLQueryBuilder.Add("TEMPLATE", lAgent.saveDefaultHostsSettings());
                            }
                            string insert = oSQLQueryBuilder.getInsert();
                            Globals.log.Debug("Add Agent query :" + insert);
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Add Agent query :created IDbCommand Object");
                            // The row count is only logged. The caller already got true before the
                            // insert ran.
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug("Add Agent query record Affected :" + num);
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Add Agent Error");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return true;
        }

        /// <summary>
        /// Queued delete by GUID. Always returns 1 at once.
        /// </summary>
        public int AgentRemove(Guid lGuid)
        {
            // Only the GUID value is captured. The delete therefore does not depend on any agent
            // object that might change after the call.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;

                        try
                        {
                            Globals.log.Debug("Delete Agent SQL Entry");
                            // The GUID is embedded in its default hyphenated text form, which
                            // matches what the add methods store.
                            string insert = "DELETE FROM pxe_AGENT WHERE GUID = '" + lGuid.ToString() + "'";
                            Globals.log.Debug("Delete Agent SQL Entry" + insert);

                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Delete Agent SQL Entry :created IDbCommand Object");
                            // A GUID with no matching row deletes nothing. ExecuteNonQuery then
                            // returns 0 and nothing is logged as an error.
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug("Delete Agent SQL Entry record Affected :" + num);
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Delete Agent SQL Entry");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return 1;
        }

        /// <summary>
        /// Returns every agent, an empty list when the table has no rows, or null on any failure.
        /// </summary>
        public List<Agent> AgentsLoad()
        {
            Globals.log.Debug("Load All Agents ");
            // The list is built row by row. On any failure the partial list is dropped and null is
            // returned instead.
            List<Agent> clAgentList = new List<Agent>();
            IDataReader dataReader = (IDataReader)null;
            // This is a synchronous read. It takes no idLock and relies only on the busy flag to
            // avoid overlapping a queued write.
            this.ActionInProgress = true;
            try
            {
                // Every column read by name below must appear in this list. A name missing from
                // the select makes the reader's indexer throw, and the whole load then returns
                // null.
                string str = "SELECT [GUID],[HOSTNAME],[IP],[ENABLED],[SETTINGS],[TEMPLATE],[SCRATCHEXPORT],[DOWNLOADER],[PROXYPASSWORD],[SCHEDULE] FROM pxe_AGENT;";
                Globals.log.Debug(("Load All Agents :" + str));
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str;
                Globals.log.Debug("Load All Agents :created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("Load All Agents  :ExecuteReader()");
                while (dataReader.Read())
                {
                    Globals.log.Debug("Load All Agents :Read()");
                    // A NULL GUID reads as an empty string through DBNull.ToString(). new Guid
                    // then throws FormatException for it, as for any malformed value, which ends
                    // the loop and returns null for all agents.
                    Guid guid = new Guid(dataReader["GUID"].ToString());
                    // The nested initializer networkConfig = { ipAddress = ... } sets ipAddress on
                    // the networkConfig object the constructor created and does not replace it. A
                    // NULL ENABLED or DOWNLOADER reaches Convert.ToBoolean as DBNull, which throws
                    // InvalidCastException and fails the whole load.
                    clAgentList.Add(new Agent(guid)
                    {
                        hostname = dataReader["HOSTNAME"].ToString().Trim(),
                        networkConfig = {
              ipAddress = dataReader["IP"].ToString()
            },
                        Enabled = Convert.ToBoolean(dataReader["ENABLED"]),
                        DownloaderAgent = Convert.ToBoolean(dataReader["DOWNLOADER"])
                    });
                    Globals.log.Debug("Load All Agents  :new Agent structure");
                    // The last list element is the agent built from the current row. The branch
                    // mirrors the column split used by AgentAdd and AgentUpdate.
                    if (clAgentList[clAgentList.Count - 1].DownloaderAgent)
                    {
                        // If decryption fails, proxyPassword keeps the value the constructor gave
                        // it. The agent is still loaded and its schedule is still read.
                        try
                        {
                            clAgentList[clAgentList.Count - 1].proxyPassword = Settings.Decrypt(dataReader["PROXYPASSWORD"].ToString());
                        }
                        catch
                        {
                            Globals.log.ErrorFormat("Agent {0} decrypt admin password error - Blade disabled", clAgentList[clAgentList.Count - 1].hostname);
                        }
                        clAgentList[clAgentList.Count - 1].LoadDownloaderSchedule(dataReader["SCHEDULE"].ToString());
                    }
                    else
                    {
                        // For non-downloader agents PROXYPASSWORD and SCHEDULE are never read, so
                        // whatever those columns hold has no effect on the loaded agent.
                        clAgentList[clAgentList.Count - 1].LoadSettings(dataReader["SETTINGS"].ToString());
                        clAgentList[clAgentList.Count - 1].LoadDefaultHostsSettings(dataReader["TEMPLATE"].ToString());
                        // A NULL SCRATCHEXPORT becomes an empty string through DBNull.ToString(),
                        // not null.
                        clAgentList[clAgentList.Count - 1].scratchExport = dataReader["SCRATCHEXPORT"].ToString();
                    }
                    Globals.log.Debug("Load All Agents  :End Read");
                }
                // No rows gives an empty list, not null, so callers can tell an empty table from a
                // failed read.
                return clAgentList;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("Load Agents ");
                Globals.LogException(ex);
                // Null means the read failed. The cause is in SQLClassException and the log.
                return (List<Agent>)null;
            }
            finally
            {
                // The reader is closed in finally so that a failed row does not leave it open on
                // the shared connection.
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Queued update keyed by GUID. Always returns true at once. It writes the same
        /// branch-dependent columns as AgentAdd.
        /// </summary>
        public bool AgentUpdate(Agent lAgent)
        {
            ThreadPool.QueueUserWorkItem(
               new WaitCallback((a) =>
               {
                   lock (idLock)
                   {
                       try
                       {
                           this.ActionInProgress = true;
                           Globals.log.Info(("Updating agent  " + lAgent.hostname));
                           SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_AGENT");
                           oSQLQueryBuilder.Add("HOSTNAME", lAgent.hostname);
                           oSQLQueryBuilder.Add("IP", lAgent.networkConfig.ipAddress);
                           oSQLQueryBuilder.Add("ENABLED", lAgent.Enabled);
                           oSQLQueryBuilder.Add("DOWNLOADER", lAgent.DownloaderAgent);
                           if (lAgent.DownloaderAgent)
                           {
                               oSQLQueryBuilder.Add("PROXYPASSWORD", Settings.Encrypt(lAgent.proxyPassword));
                               oSQLQueryBuilder.Add("SCHEDULE", lAgent.saveDownloaderSchedule());
                           }
                           else
                           {
                               oSQLQueryBuilder.Add("SETTINGS", lAgent.saveSettings());
                               oSQLQueryBuilder.Add("SCRATCHEXPORT", lAgent.scratchExport);
                               oSQLQueryBuilder.Add("TEMPLATE", lAgent.saveDefaultHostsSettings());
                           }
                           string update = oSQLQueryBuilder.getUpdate("GUID", lAgent.GUID);
                           Globals.log.DebugFormat("Update agent  query :{0}", update);
                           IDbCommand command = this.connection.CreateCommand();
                           command.CommandText = update;
                           Globals.log.Debug("Updating agent :created IDbCommand Object");
                           int num = command.ExecuteNonQuery();
                           Globals.log.DebugFormat("Update agent record Affected :{0}", num.ToString());
                       }
                       catch (Exception ex)
                       {
                           this.SQLClassException = ex;
                           Globals.log.ErrorFormat("Modifing record host {0}", lAgent.hostname);
                           Globals.LogException(ex);
                       }
                       finally
                       {
                           this.ActionInProgress = false;
                       }
                   }
               }));
            return true;
        }

        /// <summary>
        /// Queued insert of a blade chassis. The password is stored encrypted. Always returns true
        /// at once.
        /// </summary>
        public bool bladeAdd(pxeBladeSystem lBlade)
        {
            // lBlade is captured by reference, so the connection details and the password are read
            // and encrypted when the work item runs.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;

                        try
                        {
                            Globals.log.Debug("Add Blade ");
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_BLADE");
                            // HOSTNAME comes from connectSpec, not from the blade object itself.
                            // bladeLoad writes it back into a pxeBladeConnectSpec.
                            oSQLQueryBuilder.Add("HOSTNAME", lBlade.connectSpec.hostName);
                            oSQLQueryBuilder.Add("GUID", lBlade.GUID);
                            // ENABLED is written as 1/0 here, while bladeUpdate passes the bool.
                            // bladeLoad converts the stored value with Convert.ToBoolean.
                            oSQLQueryBuilder.Add("ENABLED", lBlade.Enabled ? 1 : 0);
                            oSQLQueryBuilder.Add("NAME", lBlade.name);
                            oSQLQueryBuilder.Add("NOTE", lBlade.Note);
                            oSQLQueryBuilder.Add("USER", lBlade.connectSpec.userName);
                            // bladeLoad decrypts this column and disables the blade when
                            // decryption throws. The stored form must therefore stay whatever
                            // Settings.Encrypt produces.
                            oSQLQueryBuilder.Add("PASSWORD", Settings.Encrypt(lBlade.connectSpec.password));
                            oSQLQueryBuilder.Add("SSL", lBlade.connectSpec.SSL);
                            // bladeLoad reads PORT back with Convert.ToUInt32. A negative or too
                            // large stored value throws OverflowException there and fails the load
                            // for every blade.
                            oSQLQueryBuilder.Add("PORT", lBlade.connectSpec.port);
                            string insert = oSQLQueryBuilder.getInsert();
                            Globals.log.Debug(("Add vCenter query :" + insert));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Add vCenter query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Add vCenter query record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Add Blade Error");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return true;
        }

        /// <summary>
        /// Returns every blade, an empty list when the table has no rows, or null on any failure. A
        /// blade whose password cannot be decrypted is still returned, but disabled.
        /// </summary>
        public List<pxeBladeSystem> bladeLoad()
        {
            Globals.log.Debug("Load All Blades ");
            List<pxeBladeSystem> pxeBladeSystemList = new List<pxeBladeSystem>();
            IDataReader dataReader = (IDataReader)null;
            this.ActionInProgress = true;
            try
            {
                // GUID, HOSTNAME, ENABLED, SSL and PORT are converted without an inner try. A bad
                // value in any of them fails the whole load, unlike PASSWORD, which only disables
                // its own blade.
                string str = "SELECT [GUID],[HOSTNAME],[NAME],[ENABLED],[USER],[PASSWORD],[NOTE],[SSl],[PORT] FROM pxe_BLADE;";
                Globals.log.Debug(("Load All vCenters :" + str));
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str;
                Globals.log.Debug("Load All vCenters :created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("Load All vCenters  :ExecuteReader()");
                while (dataReader.Read())
                {
                    Globals.log.Debug("Load All vCenters :Read()");
                    // A fresh object is created per row, so no value carries over from the
                    // previous blade.
                    pxeBladeSystem s = new pxeBladeSystem();
                    // A NULL or malformed GUID throws FormatException here and makes the method
                    // return null for all blades.
                    s.GUID = new Guid(dataReader["GUID"].ToString());
                    // The casts below require connectSpec to be a pxeBladeConnectSpec. One is
                    // created when the object comes without it.
                    if (s.connectSpec == null)
                        s.connectSpec = new pxeBladeConnectSpec();
                    // Connection state is not stored in the table, so every loaded blade starts as
                    // disconnected.
                    s.ConnectionState = VimApi.HostSystemConnectionState.disconnected;
                    ((pxeBladeConnectSpec)s.connectSpec).hostName = dataReader["HOSTNAME"].ToString();
                    // This is the stored flag. The decryption step below can still switch it off
                    // for this blade.
                    s.Enabled = Convert.ToBoolean(dataReader["ENABLED"]);
                    s.name = dataReader["NAME"].ToString();
                    ((pxeBladeConnectSpec)s.connectSpec).userName = dataReader["USER"].ToString();
                    ((pxeBladeConnectSpec)s.connectSpec).SSL = Convert.ToBoolean(dataReader["SSL"]);
                    ((pxeBladeConnectSpec)s.connectSpec).port = Convert.ToUInt32(dataReader["PORT"]);
                    // NOTE is trimmed here, while VCDLoad keeps its note exactly as stored.
                    s.Note = dataReader["NOTE"].ToString().Trim();
                    try
                    {
                        // Decryption runs after ENABLED has been read, which is why the catch
                        // below can override the stored flag.
                        s.connectSpec.password = Settings.Decrypt(dataReader["PASSWORD"].ToString());
                    }
                    catch
                    {
                        Globals.log.ErrorFormat("Blade {0} decrypt admin password error - Blade disabled", s.connectSpec.hostName);
                        // Disabling keeps a blade with an unreadable password from being used with
                        // an empty or stale credential.
                        s.Enabled = false;
                    }
                    Globals.log.Debug("Load All blades  :End Read");
                    // Each blade is added only after all its fields are set, including the Enabled
                    // override from a failed decryption.
                    pxeBladeSystemList.Add(s);
                }
                return pxeBladeSystemList;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("Load Blades");
                Globals.LogException(ex);
                return (List<pxeBladeSystem>)null;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Queued delete by GUID. Always returns 1 at once.
        /// </summary>
        public int bladeRemove(Guid lGuid)
        {
            // Only the GUID value is captured. A GUID with no row deletes nothing and is not
            // treated as an error.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;

                        try
                        {
                            Globals.log.Debug("Delete vCenter SQL Entry");
                            string insert = "DELETE FROM pxe_BLADE WHERE GUID = '" + lGuid.ToString() + "'";
                            Globals.log.Debug("Delete Blade SQL Entry" + insert);
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Delete Blade SQL Entry :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug("Delete Blade SQL Entry record Affected :" + num);
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Delete Blade SQL Entry");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return 1;
        }

        /// <summary>
        /// Queued update keyed by GUID. The password is re-encrypted on every update. Always
        /// returns true at once.
        /// </summary>
        public bool bladeUpdate(pxeBladeSystem lBlade)
        {
            // The flag is raised inside try in this method, so the finally clears it even if the
            // wait throws.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        try
                        {
                            this.ActionInProgress = true;
                            Globals.log.Info(("Updating blade  " + lBlade.connectSpec.hostName));
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_BLADE");
                            // Every column except GUID is rewritten. The row is found by GUID
                            // through getUpdate below.
                            oSQLQueryBuilder.Add("HOSTNAME", lBlade.connectSpec.hostName);
                            oSQLQueryBuilder.Add("ENABLED", lBlade.Enabled);

                            oSQLQueryBuilder.Add("SSL", lBlade.connectSpec.SSL);
                            oSQLQueryBuilder.Add("PORT", lBlade.connectSpec.port);
                            oSQLQueryBuilder.Add("USER", lBlade.connectSpec.userName);
                            oSQLQueryBuilder.Add("PASSWORD", Settings.Encrypt(lBlade.connectSpec.password));
                            oSQLQueryBuilder.Add("NAME", lBlade.name);
                            oSQLQueryBuilder.Add("NOTE", lBlade.Note);
                            // The GUID passed here is the key, not a column to change, so the
                            // blade's GUID can never be altered by an update.
                            string update = oSQLQueryBuilder.getUpdate("GUID", lBlade.GUID);
                            Globals.log.Debug(("Update blade query :" + update));
                            Globals.log.DebugFormat("Update blade query :{0}", update);
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = update;
                            Globals.log.Debug("Updating blade :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.DebugFormat("Update blade record Affected :{0}", num.ToString());
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Modifing record blade {0}", lBlade.connectSpec.hostName);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return true;
        }

        /// <summary>
        /// getUpdate without a key column updates every row of PXE_SETTINGS. The version value is
        /// applied to all rows. Exceptions propagate to the caller.
        /// </summary>
        private void updateToVersionID(string newVer)
        {
            // There is no try here, so errors go to the caller. upgradeFrom4_1To4_1_1 calls this
            // inside its own try, which is where a failed version write gets logged.
            Globals.log.Debug("Update Version ID ");
            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_SETTINGS");

            // CheckDB picks the upgrade from the first column of the settings row. Once 4.1.1 is
            // written there, the 4.1 case no longer matches and the step is not run again.
            oSQLQueryBuilder.Add("VER_ID", newVer);
            string update = oSQLQueryBuilder.getUpdate();
            Globals.log.Debug(("Update settings " + update));
            IDbCommand command = this.connection.CreateCommand();
            command.CommandText = update;
            Globals.log.Debug("Update settings :created IDbCommand Object");
            int num = command.ExecuteNonQuery();
            Globals.log.Debug(("Update settings query record Affected :" + num));
        }

        /// <summary>
        /// Schema step from 4.1 to 4.1.1. The version ID is written only after ALTER TABLE
        /// succeeds. If the ALTER throws, the stored version stays at 4.1 and the step is tried
        /// again on the next CheckDB.
        /// </summary>
        private void upgradeFrom4_1To4_1_1()
        {
            this.ActionInProgress = true;
            try
            {
                Globals.log.Info("Update Database from 4.1 to 4.1.1");
                // string.Format with no arguments returns the text unchanged. The ALTER adds the
                // APICLIENTS column that LoadSettings selects and that UpdateSettings and
                // UpdateApiClients write, and those statements fail on a schema without it.
                string commandText = string.Format("ALTER TABLE PXE_SETTINGS ADD APICLIENTS text");
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = commandText;
                // The returned count is only logged. It is not used to judge whether the column
                // was added.
                int num = command.ExecuteNonQuery();
                Globals.log.DebugFormat("Update Database from 4.1 to 4.1.1 record Affected : {0}", num.ToString());
                this.updateToVersionID("4.1.1");
            }
            catch (Exception ex)
            {
                // Errors stop here and are not rethrown. CheckDB therefore sees a normal return
                // even when this step fails.
                this.SQLClassException = ex;
                Globals.log.Error("Update Database from 4.1 to 4.1.1");
                Globals.LogException(ex);
            }
            finally
            {
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Reads the schema version from the first column of the first settings row and runs any
        /// upgrade step for it. Returns false only if reading or upgrading throws.
        /// </summary>
        public bool CheckDB()
        {
            this.ActionInProgress = true;
            // SELECT * means the version is taken by position, not by name, so the column order of
            // pxe_SETTINGS decides what is read.
            string str = "SELECT * FROM pxe_SETTINGS;";
            Globals.log.Debug(("Check DB :" + str));
            IDataReader dataReader = (IDataReader)null;
            try
            {
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str;
                Globals.log.Debug("Check DB :created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("Check DB   :ExecuteReader()");
                // Only the first row is looked at. Any further rows stay unread when the reader is
                // closed.
                if (dataReader.Read())
                {
                    Globals.log.Debug("Check DB:Read()");
                    // A NULL in that column reads as an empty string through ToString and matches
                    // no case below, so no upgrade runs. Example: a stored 4.1 runs the step, and
                    // a stored 4.1.1 passes through unchanged.
                    string str1 = dataReader[0].ToString();
                    Globals.log.InfoFormat("Database Version {0}", str1);
                    // The reader is closed before the upgrade runs, because the upgrade issues
                    // further commands on the same connection.
                    if (dataReader != null)
                    {
                        if (!dataReader.IsClosed)
                        {
                            dataReader.Close();
                            Globals.log.Debug("Reader Close()");
                        }
                        // Only version 4.1 has an upgrade step. Any other value is left unchanged.
                        switch (str1)
                        {
                            case "4.1":
                                this.upgradeFrom4_1To4_1_1();
                                break;
                        }
                    }
                    Globals.log.Debug("CheckDB:Reader Close()");
                }
                else
                {
                    // The table is empty, so there is no version to check. The reader is closed
                    // and the method still returns true.
                    dataReader.Close();
                    Globals.log.Debug("CheckDB:Reader Close()");
                }
                // Because the upgrade step catches its own errors, only failures while reading
                // reach the catch below and turn this into false.
                return true;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("CheckDB");
                Globals.LogException(ex);
                return false;
            }
            finally
            {
                // On both branches above the reader is normally closed already. This guard matters
                // when an exception is thrown while the reader is still open.
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Does nothing if the connection is already closed. Errors while closing are swallowed.
        /// </summary>
        public void Close()
        {
            try
            {
                // Checking State first means a second Close, for example Close followed by
                // Dispose, does nothing more.
                if (this.connection.State == ConnectionState.Closed)
                    return;
                // The empty catch swallows any exception, including the NullReferenceException
                // from a connection that was never created, so Close never throws.
                this.connection.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the connection for the configured product, clears the busy flag left over from any
        /// earlier use, then checks and upgrades the schema. Init must have created the connection
        /// first. Returns false if opening throws. A CheckDB failure does not change the result.
        /// </summary>
        public bool connect()
        {
            try
            {
                // The connection string is assigned on every connect, so a value changed in
                // Settings takes effect on the next connect. If Init left the connection null,
                // this line throws and the catch returns false.
                this.connection.ConnectionString = Settings.ConnectionString;
                Globals.log.Info(("Database Engine   : " + Settings.SQLProduct));
                // The connection must be open before CheckDB and any other method, since none of
                // them open it themselves.
                this.connection.Open();
                Globals.log.Debug(("State    : " + this.connection.State));
                this.ActionInProgress = false;
                this.CheckDB();
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other catch blocks, this one does not set SQLClassException. A failed
                // connect is recorded only in the log.
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Queued delete of a build by GUID. Always returns 1 at once.
        /// </summary>
        public int DeleteBuild(clBuild lBuild)
        {
            // lBuild is captured by reference. Its name and GUID are read when the work item runs.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.Debug("Deleting Build " + lBuild.name);
                            // The GUID text is embedded between quotes in its default hyphenated
                            // form, the same form the insert stored.
                            string insert = string.Format("DELETE FROM pxe_BUILD WHERE [GUID] = '{0}'", lBuild.GUID.ToString());
                            Globals.log.Debug(("Delete Build query :" + insert));

                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Delete Build query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Delete Build query record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Deleting record Build {0}", lBuild.name);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                })
                );
            return 1;
        }

        /// <summary>
        /// Queued delete of a host row by GUID. Always returns true at once. Backup rows are
        /// removed separately by DeleteHostBackups.
        /// </summary>
        public bool DeleteHost(ESXHost Host)
        {
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.DebugFormat("Deleting host {0}", Host.fullyQualifiedDomainName);
                            // Only the pxe_HOST row with this GUID is removed. A GUID with no row
                            // deletes nothing and returns 0.
                            string insert = string.Format("DELETE FROM pxe_HOST WHERE [GUID] = '{0}';", Host.GUID.ToString());
                            Globals.log.Debug(("Delete host query :" + insert));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Delete host query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.DebugFormat("Delete host query record Affected :{0}", num.ToString());
                            // The Info line is written only after ExecuteNonQuery returns, so it
                            // marks a completed delete, even when 0 rows matched.
                            Globals.log.InfoFormat("Deleting host {0}", Host.fullyQualifiedDomainName);
                            Globals.log.DebugFormat("Delete host query record Affected {0}", num.ToString());
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Deleting record host {0}", Host.fullyQualifiedDomainName);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                })
                ); 
            return true;
        }

        /// <summary>
        /// Queued delete of pxe_BACKUP rows whose GUID equals the host's GUID.
        /// </summary>
        public bool DeleteHostBackups(ESXHost Host)
        {
           // Host is captured by reference. Only its name and GUID are read, when the work item
           // runs.
           ThreadPool.QueueUserWorkItem(
            new WaitCallback((a) => {
                lock (idLock)
                {
                    this.ActionInProgress = true;
                    try
                    {
                        Globals.log.DebugFormat("Delete backup of{0}", Host.hostName);
                        // Passing the Guid straight to string.Format gives the same hyphenated
                        // text as the GUID.ToString() calls elsewhere in this class.
                        string insert = string.Format("DELETE FROM pxe_BACKUP WHERE [GUID] = '{0}'", Host.GUID);
                        Globals.log.DebugFormat("Delete backup {0}", insert);
                        IDbCommand command = this.connection.CreateCommand();
                        command.CommandText = insert;
                        Globals.log.Debug("Delete backup :created IDbCommand Object");
                        int num = command.ExecuteNonQuery();
                        Globals.log.DebugFormat("Delete backup query record Affected : {0}", num.ToString());
                    }
                    catch (Exception ex)
                    {
                        this.SQLClassException = ex;
                        Globals.log.ErrorFormat("Delete backup {0}", Host.hostName);
                        Globals.LogException(ex);
                    }
                    finally
                    {
                        this.ActionInProgress = false;
                    }
                }
            }));
            return true;
        }

        /// <summary>
        /// Queued delete of an ESXi update by GUID. Always returns 1 at once.
        /// </summary>
        public int DeleteUpdateESXi(pxeUpdateESXi lUpdate)
        {
            // lUpdate is captured by reference. Its GUID and property are read when the work item
            // runs.
            ThreadPool.QueueUserWorkItem(
            new WaitCallback((a) => {
                lock (idLock)
                {
                    this.ActionInProgress = true;
                    try
                    {
                        // property must be non-null here and in the catch, since both log
                        // property.version. LoadUpdateESXi always gives loaded items a property.
                        Globals.log.DebugFormat("Deleting ESXiUpdate {0}", lUpdate.property.version);
                        string insert = string.Format("DELETE FROM pxe_ESXIUPDATE WHERE [GUID] = '{0}'", lUpdate.GUID.ToString());
                        Globals.log.DebugFormat("Delete ESXiUpdate query :{0}", insert);
                        IDbCommand command = this.connection.CreateCommand();
                        command.CommandText = insert;
                        Globals.log.Debug("Delete ESXiUpdate query :created IDbCommand Object");
                        int num = command.ExecuteNonQuery();
                        Globals.log.DebugFormat("Delete ESXiUpdate query record Affected :{0}", num.ToString());
                    }
                    catch (Exception ex)
                    {
                        this.SQLClassException = ex;
                        Globals.log.ErrorFormat("Deleting record ESXiUpdate {0}", lUpdate.property.version);
                        Globals.LogException(ex);
                    }
                    finally
                    {
                        this.ActionInProgress = false;
                    }
                }
            }));
            return 1;
        }

        /// <summary>
        /// Queued delete of a tools package by GUID. Always returns 1 at once.
        /// </summary>
        public int DeleteVMwareTool(pxeVMwareTool lBuild)
        {
            // lBuild here is a tools package. Its version and GUID are read when the work item
            // runs.
            ThreadPool.QueueUserWorkItem(
            new WaitCallback((a) => {
                lock (idLock)
                {
                    this.ActionInProgress = true;
                    try
                    {
                        Globals.log.DebugFormat("Deleting vmTools {0}", lBuild.version);
                        // Only the package row is deleted. Nothing here removes the VMTOOL_GUID
                        // that hosts may still store.
                        string insert = string.Format("DELETE FROM pxe_VMWARETOOLS WHERE [GUID] = '{0}'", lBuild.GUID.ToString());
                        Globals.log.DebugFormat("Delete vmTools query :{0}", insert);
                        IDbCommand command = this.connection.CreateCommand();
                        command.CommandText = insert;
                        Globals.log.Debug("Delete vmTools query :created IDbCommand Object");
                        int num = command.ExecuteNonQuery();
                        Globals.log.DebugFormat("Delete vmTools query record Affected :{0}", num.ToString());
                    }
                    catch (Exception ex)
                    {
                        this.SQLClassException = ex;
                        Globals.log.ErrorFormat("Deleting record vmTools {0}", lBuild.version);
                        Globals.LogException(ex);
                    }
                    finally
                    {
                        this.ActionInProgress = false;
                    }
                }
            }));
            return 1;
        }

        /// <summary>
        /// Closes the connection, then drops the reference. Any later call on this instance needs
        /// Init and connect again.
        /// </summary>
        public void Dispose()
        {
            this.Close();
            // Once the field is null, State throws and connect returns false until Init creates a
            // new connection.
            this.connection = (IDbConnection)null;
        }

        /// <summary>
        /// Creates the connection object for the configured product. For any other product value
        /// the connection stays unset.
        /// </summary>
        public void Init()
        {
            // Only the empty connection object is created here. connect sets the connection string
            // and opens it.
            switch (Settings.SQLProduct)
            {
                case pxeSQLProduct.SQLite:
                    this.connection = (IDbConnection)new SQLiteConnection();
                    break;
                case pxeSQLProduct.MSSQL:
                    this.connection = (IDbConnection)new SqlConnection();
                    break;
                // For any other product the field keeps its previous value, which is null on a
                // fresh instance. connect then fails and returns false.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads every host. Returns an empty list when the table has no rows and null if the read
        /// itself fails. Problems in single fields are logged and leave that field at its default.
        /// </summary>
        public List<ESXHost> LoadAllHosts()
        {
            Globals.log.Debug("Load All hosts ");
            // The list is filled in the first pass over the reader. Statuses are then set in a
            // second pass after the reader is closed.
            List<ESXHost> esxHostList = new List<ESXHost>();
            IDataReader dataReader = (IDataReader)null;
            this.ActionInProgress = true;
            try
            {
                // Holds one backup GUID per loaded host, in the same order as esxHostList. Every
                // row must add exactly one entry to keep the two lists aligned by index.
                List<Guid> guidList = new List<Guid>();
                // The builder is used here only to produce the SELECT for PXE_HOST through
                // getSelectAll. Every column read by name below must be in that result.
                SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_HOST");
                string selectAll = oSQLQueryBuilder.getSelectAll();
                Globals.log.Debug(("Load All hosts :" + selectAll));
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = selectAll;
                Globals.log.Debug("Load All hosts :created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("Load All hosts  :ExecuteReader()");
                int num1 = 0;
                while (dataReader.Read())
                {
                    Globals.log.Debug("Load All hosts :Read()");
                    // A NULL or malformed GUID throws here outside any inner try and makes the
                    // whole method return null.
                    Guid guid = new Guid(dataReader["GUID"].ToString());
                    ESXHost esxHost = new ESXHost(guid);
                    Globals.log.Debug("Load All hosts  :new ESXHost structure");
                    esxHost.hostName = dataReader["HOSTNAME"].ToString().Trim();
                    // The string is turned into a MAC address through a user-defined conversion on
                    // pxeutil.MacAddr. If that conversion throws, the whole load fails.
                    esxHost.MACvmnic0 = (pxeutil.MacAddr)dataReader["MAC1"].ToString();
                    esxHost.MACvmnic1 = (pxeutil.MacAddr)dataReader["MAC2"].ToString();
                    // DHCP, LOCKDOWN, NEWONE and SWAPSTATE go through Convert.ToBoolean. A NULL in
                    // any of them throws InvalidCastException and the whole method returns null,
                    // unlike the GUID columns further down, which have their own try blocks.
                    esxHost.networkConfig.dhcp = Convert.ToBoolean(dataReader["DHCP"]);
                    esxHost.networkConfig.ipAddress = dataReader["IP"].ToString();
                    esxHost.networkConfig.defaultGateway = dataReader["GW"].ToString();
                    esxHost.networkConfig.subnetMask = dataReader["MASK"].ToString();
                    esxHost.networkConfig.server0 = dataReader["DNS1"].ToString();
                    esxHost.networkConfig.server1 = dataReader["DNS2"].ToString();
                    esxHost.Lockdown = Convert.ToBoolean(dataReader["LOCKDOWN"]);
                    esxHost.sslThumbprints = dataReader["SSLThumbprints"].ToString();
                    // This stored flag is used only in the status pass below. It does not set the
                    // status here.
                    esxHost.hostStatus.newOne = Convert.ToBoolean(dataReader["NEWONE"]);
                    esxHost.scratchConfig.swapEnable = Convert.ToBoolean(dataReader["SWAPSTATE"]);
                    esxHost.syslogConfig = dataReader["SYSLOG"].ToString();
                    esxHost.Note = dataReader["NOTE"].ToString();
                    esxHost.hostStatus.message = dataReader["MESSAGES"].ToString();
                    esxHost.ntpConfig.server0 = dataReader["NTP1"].ToString();
                    esxHost.ntpConfig.server1 = dataReader["NTP2"].ToString();
                    // These four loaders run outside any inner try, so an exception from any of
                    // them fails the whole load.
                    esxHost.loadProfile(dataReader["HOSTPROFILE"].ToString());
                    esxHost.loadAnaconda(dataReader["ANACONDA"].ToString());
                    esxHost.loadPVCD(dataReader["PVDC"].ToString());
                    esxHost.loadVCenterFolder(dataReader["VCENTER"].ToString());

                    // Compared in lower case. A missing or unknown value loads as stateless.
                    string str1 = dataReader["INSTALLATIONTYPE"].ToString().ToLower();
                    // Example: a stored Stateful becomes stateful, selects that case and also
                    // reads UPDATES. An empty value from a NULL falls to the default.
                    switch (str1)
                    {
                        case "stateless":
                            esxHost.installationType = pxeInstallationType.stateless;
                            break;
                        case "stateful":
                            esxHost.installationType = pxeInstallationType.stateful;
                            // Installed updates are read only for stateful hosts, which matches
                            // the write side.
                            esxHost.loadInstalledUpdates(dataReader["UPDATES"].ToString());
                            break;
                        default:
                            esxHost.installationType = pxeInstallationType.stateless;
                            break;
                    }

                    esxHost.initonLineMessages();
                    // Compared in lower case, so enum names stored by SetBootMode match. Any
                    // unknown value loads as Normal.
                    string str2 = dataReader["BOOTMODE"].ToString().ToLower();
                    // Example: a stored MemTest becomes memtest and selects pxeBootMode.MemTest. A
                    // stored HDT becomes hdt.
                    switch (str2)
                    {
                        case "normal":
                            esxHost.bootMode = pxeBootMode.Normal;
                            break;
                        case "hdt":
                            esxHost.bootMode = pxeBootMode.HDT;
                            break;
                        case "memtest":
                            esxHost.bootMode = pxeBootMode.MemTest;
                            break;
                        case "none":
                            esxHost.bootMode = pxeBootMode.None;
                            break;
                        default:
                            esxHost.bootMode = pxeBootMode.Normal;
                            break;
                    }
                    try
                    {
                        // An empty or malformed value leaves buildGUID at its default, and the
                        // host is still loaded.
                        esxHost.buildGUID = new Guid(dataReader["BUILD_GUID"].ToString());
                    }
                    catch
                    {
                        Globals.log.ErrorFormat("Host {0} Build missing ", esxHost.hostName);
                    }

                    // loadBlade runs outside any inner try, so a failure in it fails the whole
                    // load.
                    esxHost.loadBlade(dataReader["BLADE"].ToString());

                    try
                    {
                       // A PXE_GUID that is empty or malformed leaves pxeGUID at its default and
                       // is only logged.
                       esxHost.pxeGUID = new Guid(dataReader["PXE_GUID"].ToString());
                    }
                    catch 
                    {
                        Globals.log.ErrorFormat("PXE_GUID undefined for host {0}", esxHost.fullyQualifiedDomainName);
                    }

                    try
                    {
                        // If the stored password cannot be restored, the host gets an empty
                        // password. The pass below then marks it PasswordMissing when no bundle is
                        // bound.
                        esxHost.setCryptPassword(dataReader["PWD"].ToString());
                    }
                    catch
                    {
                        esxHost.setPassword(string.Empty);
                    }
                    try
                    {
                        // Both an empty value and a malformed one add Guid.Empty, so the index
                        // alignment with esxHostList holds.
                        if (dataReader["BACKUP_GUID"].ToString() != string.Empty)
                            guidList.Add(new Guid(dataReader["BACKUP_GUID"].ToString()));
                        else
                            guidList.Add(Guid.Empty);
                    }
                    catch
                    {
                        guidList.Add(Guid.Empty);
                    }

                    try
                    {
                        // As with PXE_GUID, a bad value is logged and the host is still loaded.
                        esxHost.vmToolGuid = new Guid(dataReader["VMTOOL_GUID"].ToString());
                    }
                    catch
                    {
                      Globals.log.ErrorFormat("VMTOOL_GUID undefined for host {0}", esxHost.fullyQualifiedDomainName);
                    }
                    Globals.log.Debug("Load All hosts  :End Read");
                    // An empty list leaves backupFiles as the constructor set it.
                    string str3 = dataReader["HOSTSTATE_LIST"].ToString();
                    if (str3 != string.Empty)
                    {
                        // The stored text is deserialized and wrapped in BackupFiles. A malformed
                        // value throws here, outside any inner try, and fails the load. UpdateHost
                        // writes this column from a pxeBackupFileArray built from backupFiles.
                        pxeBackupFileArray backupFileArray = pxeBackupFileArray.DeserializeObject(str3);
                        esxHost.backupFiles = new BackupFiles(backupFileArray);
                        oSQLQueryBuilder.Add("HOSTSTATE_LIST", pxeBackupFileArray.SerializeObject(backupFileArray));
                    }
                    // The host is added only after every field has been read. A row that throws
                    // earlier ends the whole method, so esxHostList and guidList never drift
                    // apart.
                    esxHostList.Add(esxHost);
                    ++num1;
                    Globals.log.Debug("Load All hosts  :Add Host");
                }
                // Closed before the second pass, so the rest of the method does not depend on the
                // open reader.
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                Globals.log.Debug("Load All hosts  :Close Reader");
                try
                {
                    Globals.log.Debug("Load All hosts  :create backup List");
                    // Status rules, in order: a bound config bundle turns a NewOne status into
                    // poweredOFF. Without a bundle, an empty password gives PasswordMissing.
                    // Otherwise a host flagged newOne gets NewOne.
                    for (int index = 0; index < esxHostList.Count; ++index)
                    {
                        // Example: a host with a bundle and status NewOne becomes poweredOFF. With
                        // no bundle and a set password, NEWONE true gives NewOne. With no bundle
                        // and PasswordIsClean() true, the host gets PasswordMissing even when
                        // NEWONE is true, because that test comes first.
                        if (guidList[index] != Guid.Empty)
                        {
                            // Only the bundle GUID is passed. The status is compared after this
                            // call, so any status that setConfigBundle sets is the one tested.
                            esxHostList[index].setConfigBundle(guidList[index]);
                            if (esxHostList[index].hostStatus.Status == pxeHostStatus.NewOne)
                                esxHostList[index].hostStatus.Status = pxeHostStatus.poweredOFF;
                        }
                        else if (esxHostList[index].PasswordIsClean())
                            esxHostList[index].hostStatus.Status = pxeHostStatus.PasswordMissing;
                        else if (esxHostList[index].hostStatus.newOne)
                            esxHostList[index].hostStatus.Status = pxeHostStatus.NewOne;
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the status pass still returns the list. Hosts from the failing
                    // index onward keep the status they had after reading.
                    this.SQLClassException = ex;
                    Globals.log.Error("Load Hosts ");
                    Globals.LogException(ex);
                }
                return esxHostList;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("Load Hosts ");
                Globals.LogException(ex);
                return (List<ESXHost>)null;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Loads every build. A row that fails to convert is logged and skipped, and the remaining
        /// rows are still loaded. Returns null only if the query or reader fails.
        /// </summary>
        public List<clBuild> LoadBuilds()
        {
            // The flag is raised before the reader opens and is lowered in the finally, even when
            // rows are skipped.
            this.ActionInProgress = true;

            Globals.log.Debug("LoadBuilds ");
            List<clBuild> clBuildList = new List<clBuild>();
            IDataReader dataReader = (IDataReader)null;
            try
            {
                // FILES holds the text from saveFilesList and is passed to loadFilesList below.
                string str = "SELECT [GUID] ,[MAJOR_VERSION],[MINOR_VERSION],[BUILD],[NOTE],[NAME],[STATELESS],[CUSTINSTALL],[ENABLED],[FILES] FROM PXE_BUILD ;";
                Globals.log.Debug(("LoadBuilds:" + str));
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str;
                Globals.log.Debug("LoadBuilds:created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("LoadBuilds :ExecuteReader()");
                while (dataReader.Read())
                {
                    try
                    {
                        Globals.log.Debug("LoadBuilds :Read()");
                        // The constructor takes the GUID as text. A failure there or in any
                        // conversion below drops only this row.
                        clBuild oClBuild = new clBuild(dataReader["GUID"].ToString());
                        oClBuild.note = dataReader["NOTE"].ToString().Trim();
                        // A NULL MAJOR_VERSION, MINOR_VERSION or BUILD makes Convert.ToInt32 throw
                        // InvalidCastException, which skips this build only.
                        oClBuild.MajorVersion = Convert.ToInt32(dataReader["MAJOR_VERSION"]);
                        oClBuild.MinorVersion = Convert.ToInt32(dataReader["MINOR_VERSION"]);
                        oClBuild.build = Convert.ToInt32(dataReader["BUILD"]);
                        oClBuild.note = dataReader["NOTE"].ToString().Trim();
                        oClBuild.name = dataReader["NAME"].ToString().Trim();
                        oClBuild.stateless = Convert.ToBoolean(dataReader["STATELESS"]);
                        oClBuild.customInstall = Convert.ToBoolean(dataReader["CUSTINSTALL"]);
                        oClBuild.enabled = Convert.ToBoolean(dataReader["ENABLED"]);
                        // If loadFilesList throws, the row is skipped. If it only leaves FileList
                        // null, the check below supplies an empty array.
                        oClBuild.loadFilesList(dataReader["FILES"].ToString());
                        // A build never leaves here with a null FileList. An empty list is used
                        // when the stored list is empty or unreadable.
                        if (oClBuild.FileList == null)
                            oClBuild.FileList = new pxeFileListType[0];
                        // Builds are added only after every field succeeds, so a half-filled build
                        // never reaches the list.
                        clBuildList.Add(oClBuild);
                        Globals.log.Debug(("LoadBuilds :Add Build " + oClBuild.name));
                    }
                    catch (Exception ex)
                    {
                        // Row errors are logged but do not set SQLClassException, so that field
                        // does not reveal skipped builds.
                        Globals.LogException(ex);
                    }
                }
                Globals.log.Debug("LoadBuilds  :End Read");
                // Skipped rows are not reported in the result. The list is simply shorter than the
                // table.
                return clBuildList;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("LoadBuilds ");
                Globals.LogException(ex);
                return (List<clBuild>)null;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Reads the global settings from the first settings row. It also loads the default
        /// installer password and the API clients into global state. Returns DEFAULTSETTINGS as a
        /// string, or empty when the table has no rows. Unlike the other methods, it rethrows on
        /// failure.
        /// </summary>
        public string LoadSettings()
        {
            Globals.log.Debug("Load Settings ");
            IDataReader dataReader = (IDataReader)null;
            this.ActionInProgress = true;
            try
            {
                // APICLIENTS only exists after the 4.1 to 4.1.1 step. On a schema still at 4.1,
                // ExecuteReader throws here and the method rethrows.
                string str1 = "SELECT [DEFAULTSETTINGS],[ANACONDAPASSWORD],[APICLIENTS] FROM pxe_SETTINGS;";
                Globals.log.DebugFormat("Load Settings :{0}", str1);
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str1;
                Globals.log.Debug("LoadSettings:created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("Load Settings :ExecuteReader()");
                // The loop body returns on its first pass. Only the first row is used, and the
                // finally closes the reader with any later rows unread.
                while (dataReader.Read())
                {
                    Globals.log.Debug("Load Settings :Read()");
                    try
                    {
                        // A value that cannot be decrypted falls back to a fixed built-in default
                        // password.
                        Settings.AnacondaDefaultPassword = Settings.Decrypt(dataReader["ANACONDAPASSWORD"].ToString());
                    }
                    catch
                    {
                        Settings.AnacondaDefaultPassword = "Vmware.01";
                    }
                    // A NULL APICLIENTS reads as an empty string through DBNull.ToString() and
                    // takes the empty-list branch.
                    string str2 = dataReader["APICLIENTS"].ToString();
                    // An empty APICLIENTS column, as in a schema freshly upgraded from 4.1, gives
                    // an empty client list on the existing Globals.ApiClients object.
                    if (str2 != string.Empty)
                        Globals.ApiClients = pxeApiClients.DeserializeObject(str2);
                    else
                        Globals.ApiClients.clients = new List<pxeApiClient>();
                    // DEFAULTSETTINGS is returned as raw text. UpdateSettings writes it with
                    // pxeGlobalSettings.SerializeObject, and turning it back into settings is left
                    // to the caller.
                    return dataReader["DEFAULTSETTINGS"].ToString();
                }
                // This is reached only when the table has no rows. The default password and the
                // API clients are then left as they were.
                return string.Empty;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("Load Settings ");
                Globals.LogException(ex);
                // The exception is rethrown after logging, so callers must catch it. The finally
                // still closes the reader and clears the flag before it propagates.
                throw ex;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Loads all ESXi updates as pxeUpdateESXi items. Returns null on any failure, including
        /// one malformed GUID.
        /// </summary>
        public ArrayList LoadUpdateESXi()
        {
            this.ActionInProgress = true;
            Globals.log.Debug("LoadESXiUpdate ");
            // ArrayList items are pxeUpdateESXi objects. Callers must cast each one.
            ArrayList arrayList = new ArrayList();
            IDataReader dataReader = (IDataReader)null;
            try
            {
                string str = "SELECT [POOLGUID],[GUID],[METADATA] FROM pxe_ESXIUPDATE ;";
                Globals.log.DebugFormat("LoadESXiUpdate:{0}", str);
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str;
                Globals.log.Debug("LoadESXiUpdate:created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("LoadESXiUpdate :ExecuteReader()");
                while (dataReader.Read())
                {
                    Globals.log.Debug("LoadESXiUpdate :Read()");
                    pxeUpdateESXi updateESXi = new pxeUpdateESXi();
                    // A NULL or malformed POOLGUID or GUID throws FormatException here and makes
                    // the whole method return null.
                    updateESXi.poolGuid = new Guid(dataReader["POOLGUID"].ToString());
                    updateESXi.GUID = new Guid(dataReader["GUID"].ToString());
                    string str1 = dataReader["METADATA"].ToString();
                    // When METADATA is empty, property is created if it is still null. The log
                    // line below can then read property.version without a null check.
                    if (str1 != string.Empty)
                    {
                        updateESXi.property = pxeUpdateESXiProperty.DeserializeObject(str1);
                    }
                    else if (updateESXi.property == null)
                    {
                        updateESXi.property = new pxeUpdateESXiProperty();
                    }
                    // The item is added before the log line. If the log line threw, the method
                    // would still return null, not a list that includes this item.
                    arrayList.Add(updateESXi);
                    Globals.log.DebugFormat("LoadESXiUpdate :load esxupdate Build {0}", updateESXi.property.version);
                }
                Globals.log.Debug("LoadESXiUpdate  :End Read");
                // An empty table gives an empty list. Null means a failure, as in the other loads.
                return arrayList;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("LoadESXiUpdate ");
                Globals.LogException(ex);
                return (ArrayList)null;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Loads all tools package rows. Returns null on any failure.
        /// </summary>
        public ArrayList LoadVMwareTools()
        {
            this.ActionInProgress = true;
            Globals.log.Debug("LoadVMwareTools ");
            ArrayList arrayList = new ArrayList();
            IDataReader dataReader = (IDataReader)null;
            try
            {
                string str = "SELECT [GUID],[VERSION],[SIZE],[MD5],[NOTE] FROM pxe_VMWARETOOLS ;";
                Globals.log.DebugFormat("LoadVMwareTools:{0}", str);
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str;
                Globals.log.Debug("LoadVMwareTools:created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("LoadVMwareTools :ExecuteReader()");
                while (dataReader.Read())
                {
                    Globals.log.Debug("LoadVMwareTools :Read()");
                    pxeVMwareTool pxeVmwareTool = new pxeVMwareTool();
                    // A bad GUID here fails the whole load, and the method returns null.
                    pxeVmwareTool.GUID = new Guid(dataReader["GUID"].ToString());
                    pxeVmwareTool.Note = dataReader["NOTE"].ToString().Trim();
                    pxeVmwareTool.version = dataReader["VERSION"].ToString();
                    // Convert.ToInt32 throws for a NULL or for a value outside int range, which
                    // ends the load for every package.
                    pxeVmwareTool.Size = Convert.ToInt32(dataReader["Size"]);
                    // MD5 is kept as the stored text. Nothing here checks it against any file.
                    pxeVmwareTool.MD5 = dataReader["MD5"].ToString();
                    arrayList.Add(pxeVmwareTool);
                    Globals.log.DebugFormat("LoadVMwareTools :load VMtools Build {0}", pxeVmwareTool.version);
                }
                Globals.log.Debug("LoadVMwareTools  :End Read");
                return arrayList;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("LoadVMwareTools ");
                Globals.LogException(ex);
                return (ArrayList)null;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Queued write of the boot mode only. The enum name is stored, and LoadAllHosts matches it
        /// in lower case.
        /// </summary>
        public void SetBootMode(ESXHost Host)
        {
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) => {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            string comtext = string.Empty;
                            Globals.log.Debug(("SetBootMode " + Host.hostName));
                            // Only BOOTMODE changes. The enum's ToString gives its name, for
                            // example HDT, which LoadAllHosts lowercases to hdt. Both arguments
                            // are already strings, so CurrentCulture does not change the text.
                            comtext = string.Format(CultureInfo.CurrentCulture, "UPDATE pxe_HOST SET [BOOTMODE]='{0}'   WHERE [GUID]='{1}'", Host.bootMode.ToString(), Host.GUID.ToString());
                            Globals.log.Debug(("SetBootMode :" + comtext));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = comtext;
                            Globals.log.Debug("SetBootMode query :created IDbCommand Object");
                            // If no row has this GUID, nothing changes and no error is logged.
                            // Only the count in the debug log shows it.
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("SetBootMode record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("SetBootMode {0}", Host.hostName);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
        }

        /// <summary>
        /// Queued write of the password and backup GUID together. Both are written as empty when
        /// unset, which LoadAllHosts reads as no password and no bundle.
        /// </summary>
        public void SetHostPassword(ESXHost Host)
        {
             // Host is captured by reference, so the password and bundle are read when the work
             // item runs.
             ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) => {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            string comtext = string.Empty;
                            Globals.log.Debug(("SetHostPassword " + Host.hostName));
                            // Example: a host with a set password and no bundle stores
                            // getPassword(true) in PWD and an empty BACKUP_GUID. The next
                            // LoadAllHosts then binds no bundle and sets the status from the
                            // password test and the newOne flag.
                            comtext = string.Format(CultureInfo.CurrentCulture, "UPDATE pxe_HOST SET [PWD]='{0}',[BACKUP_GUID]='{1}'   WHERE [GUID]='{2}'", (Host.PasswordIsClean() ? string.Empty : Host.getPassword(true)), (Host.ConfigBundle != null ? Host.ConfigBundle.GUID.ToString() : string.Empty), Host.GUID.ToString());
                            Globals.log.Debug(("SetHostPasswordquery :" + comtext));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = comtext;
                            Globals.log.Debug("SetHostPassword query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("SetHostPassword record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("SetHostPassword {0}", Host.hostName);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
        }

        /// <summary>
        /// Queued update of versions, note, name and enabled flag only. BUILD, STATELESS,
        /// CUSTINSTALL and FILES keep their stored values. Always returns 1 at once.
        /// </summary>
        public int UpdateBuild(clBuild lBuild)
        {
            // lBuild is captured by reference. Its fields are read when the work item runs.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) => {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.Debug(("Updating Build " + lBuild.name));
                            // Only the five columns added below are written. All other PXE_BUILD
                            // columns keep their stored values.
                            SQLQueryBuilder sqlQueryBuilder = new SQLQueryBuilder("PXE_BUILD");
                            sqlQueryBuilder.Add("MAJOR_VERSION", lBuild.MajorVersion);
                            sqlQueryBuilder.Add("MINOR_VERSION", lBuild.MinorVersion);
                            sqlQueryBuilder.Add("NOTE", lBuild.note);
                            sqlQueryBuilder.Add("NAME", lBuild.name);
                            sqlQueryBuilder.Add("ENABLED", lBuild.enabled);
                            // The GUID identifies the row and is not itself changed.
                            string update = sqlQueryBuilder.getUpdate("GUID", lBuild.GUID);
                            Globals.log.Debug(("Update Build query :" + update));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = update;
                            Globals.log.Debug("Updating Build query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Update Build query record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Modifing record Build {0}", lBuild.name);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return 1;
        }

        /// <summary>
        /// Queued full update of a host, keyed by GUID. HOSTNAME and PWD are not written here; the
        /// password changes through SetHostPassword. Always returns 1 at once.
        /// </summary>
        public int UpdateHost(ESXHost Host)
        {
             // Host is captured by reference. Every field, including backupFiles, is read when the
             // work item runs.
             ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) => {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.DebugFormat("Updating host {0}", Host.hostName);
                            // This is one UPDATE keyed by GUID. Booleans are passed as bools here,
                            // while AddHost writes 1/0 for the same columns.
                            SQLQueryBuilder sqlQueryBuilder = new SQLQueryBuilder("PXE_HOST");
                            sqlQueryBuilder.Add("MAC1", Host.MACvmnic0);
                            sqlQueryBuilder.Add("MAC2", Host.MACvmnic1);
                            sqlQueryBuilder.Add("BUILD_GUID", Host.buildGUID);
                            sqlQueryBuilder.Add("DHCP", Host.networkConfig.dhcp);
                            sqlQueryBuilder.Add("IP", Host.networkConfig.ipAddress);
                            sqlQueryBuilder.Add("DNS1", Host.networkConfig.server0);
                            sqlQueryBuilder.Add("DNS2", Host.networkConfig.server1);
                            sqlQueryBuilder.Add("NTP1", Host.ntpConfig.server0);
                            sqlQueryBuilder.Add("NTP2", Host.ntpConfig.server1);
                            sqlQueryBuilder.Add("GW", Host.networkConfig.defaultGateway);
                            sqlQueryBuilder.Add("MASK", Host.networkConfig.subnetMask);
                            sqlQueryBuilder.Add("NEWONE", Host.hostStatus.newOne);
                            sqlQueryBuilder.Add("LOCKDOWN", Host.Lockdown);
                            sqlQueryBuilder.Add("VCENTER", Host.saveVCenterFolder());
                            sqlQueryBuilder.Add("SWAPSTATE", Host.scratchConfig.swapEnable);
                            sqlQueryBuilder.Add("SYSLOG", Host.syslogConfig);
                            // BACKUP_GUID is rewritten on every update. A host whose ConfigBundle
                            // is null at that moment stores an empty value and loads with no
                            // bundle next time.
                            sqlQueryBuilder.Add("BACKUP_GUID", (Host.ConfigBundle != null ? Host.ConfigBundle.GUID.ToString() : string.Empty));
                            sqlQueryBuilder.Add("PXE_GUID", Host.pxeGUID);
                            sqlQueryBuilder.Add("SSLThumbprints", Host.sslThumbprints);
                            sqlQueryBuilder.Add("NOTE", Host.Note);
                            sqlQueryBuilder.Add("VMTOOL_GUID", Host.vmToolGuid);
                            // As in AddHost, the enums are handed to the builder. LoadAllHosts
                            // lowercases the stored text before matching.
                            sqlQueryBuilder.Add("INSTALLATIONTYPE", Host.installationType);
                            sqlQueryBuilder.Add("BOOTMODE", Host.bootMode);
                            sqlQueryBuilder.Add("ANACONDA", Host.saveAnaconda());
                            sqlQueryBuilder.Add("HOSTPROFILE", Host.saveProfile());
                            pxeBackupFileArray pxeBackupFileArray = new pxeBackupFileArray(Host.backupFiles); // serialize backup file list in the db
                            // The whole current backup list replaces the stored one on every
                            // update.
                            sqlQueryBuilder.Add("HOSTSTATE_LIST", pxeBackupFileArray.SerializeObject(pxeBackupFileArray));
                            sqlQueryBuilder.Add("MESSAGES", Host.hostStatus.message);
                            sqlQueryBuilder.Add("BLADE", Host.saveBlade());
                            sqlQueryBuilder.Add("PVDC", Host.savePVCD());
                            // Stateless hosts skip UPDATES, so a host that changes from stateful
                            // to stateless keeps its last stored UPDATES value.
                            if (Host.installationType == pxeInstallationType.stateful)
                                // update esx installed updates
                                sqlQueryBuilder.Add("UPDATES", Host.saveInstalledUpdates());

                            string update = sqlQueryBuilder.getUpdate("GUID", Host.GUID);
                            Globals.log.Debug(("Update host query :" + update));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = update;
                            Globals.log.Debug("Updating host query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Update host query record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Modifing record host {0}", Host.hostName);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return 1;
        }

        /// <summary>
        /// Queued rewrite of the default settings, the encrypted installer password and the API
        /// clients. The update has no key, so it applies to every settings row.
        /// </summary>
        public void UpdateSettings()
        {
            // The settings are read from Settings and Globals when the work item runs, not when
            // UpdateSettings is called.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) => {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.Debug("Update settings ");
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_SETTINGS");
                            // DEFAULTSETTINGS is the text that LoadSettings later returns
                            // unchanged to its caller.
                            oSQLQueryBuilder.Add("DEFAULTSETTINGS", pxeGlobalSettings.SerializeObject(Settings.GlobalSettings));
                            // LoadSettings decrypts this column and falls back to its built-in
                            // default when decryption throws.
                            oSQLQueryBuilder.Add("ANACONDAPASSWORD", Settings.Encrypt(Settings.AnacondaDefaultPassword));
                            // APICLIENTS uses the same serializer that LoadSettings and
                            // UpdateApiClients use.
                            oSQLQueryBuilder.Add("APICLIENTS", pxeApiClients.SerializeObject(Globals.ApiClients));
                            string update = oSQLQueryBuilder.getUpdate();
                            Globals.log.Debug(("Update settings " + update));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = update;
                            Globals.log.Debug("Update settings :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Update settings query record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Update settings ");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
        }
        /// <summary>
        /// Queued rewrite of the API client list only. The update has no key, so it applies to
        /// every settings row.
        /// </summary>
        public void UpdateApiClients()
        {
            // Globals.ApiClients is read when the work item runs, so changes made before then are
            // included.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) => { 
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.Debug("Update UpdateApiClients ");
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_SETTINGS");
                            // Only APICLIENTS changes. DEFAULTSETTINGS and ANACONDAPASSWORD keep
                            // their stored values.
                            oSQLQueryBuilder.Add("APICLIENTS", pxeApiClients.SerializeObject(Globals.ApiClients));
                            string update = oSQLQueryBuilder.getUpdate();
                            Globals.log.Debug(("Update UpdateApiClients " + update));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = update;
                            Globals.log.Debug("Update UpdateApiClients :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Update UpdateApiClients query record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Update UpdateApiClients ");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
        }

        /// <summary>
        /// Queued update of the SSL thumbprints column only, keyed by host GUID. Always returns 1
        /// at once.
        /// </summary>
        public int UpdateSSLThumbprintsHost(ESXHost Host)
        {
            // Host is captured by reference. Its sslThumbprints value is read when the work item
            // runs.
            ThreadPool.QueueUserWorkItem(new WaitCallback((a) => {
                lock (idLock)
                {
                    this.ActionInProgress = true;
                    try
                    {
                        Globals.log.DebugFormat("Updating host {0}", Host.hostName);
                        SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_HOST");
                        // Only the thumbprints change. The rest of the row keeps the values from
                        // the last AddHost or UpdateHost.
                        oSQLQueryBuilder.Add("SSLThumbprints", Host.sslThumbprints);
                        string update = oSQLQueryBuilder.getUpdate("GUID", Host.GUID);
                        Globals.log.Debug(("Update SSLThumbprints host query :" + update));
                        IDbCommand command = this.connection.CreateCommand();
                        command.CommandText = update;
                        Globals.log.Debug("Updating SSLThumbprints host query :created IDbCommand Object");
                        int num = command.ExecuteNonQuery();
                        Globals.log.Debug(("Update SSLThumbprints host query record Affected :" + num));
                    }
                    catch (Exception ex)
                    {
                        this.SQLClassException = ex;
                        Globals.log.ErrorFormat("Modifing record host {0}", Host.hostName);
                        Globals.LogException(ex);
                    }
                    finally
                    {
                        this.ActionInProgress = false;
                    }
                }
            }));
            return 1;
        }

        /// <summary>
        /// Synchronous update of METADATA for one update GUID. METADATA is passed as a parameter
        /// and the GUID is embedded in the text. Returns the affected row count, or -1 on failure.
        /// </summary>
        public int UpdateUpdateESXi(pxeUpdateESXi lUpdateESXi)
        {
            this.ActionInProgress = true;
            try
            {
                // property must be non-null, because it is logged here, logged in the catch, and
                // serialized below.
                Globals.log.DebugFormat("Updating ESXiUpdate {0}", lUpdateESXi.property.version);
                // The Guid is embedded as text. Guid ignores the culture argument, so its
                // hyphenated form is the same under any culture.
                string commandText = string.Format(CultureInfo.CurrentCulture, "UPDATE pxe_ESXIUPDATE SET METADATA=@METADATA WHERE GUID='{0}'", new object[1]
                {
          lUpdateESXi.GUID
                });
                Globals.log.DebugFormat("Update ESXiUpdate query : {0}", commandText);
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = commandText;
                // The serialized metadata is bound as a named parameter, so quotes or other
                // characters inside it need no escaping in the command text.
                IDbDataParameter metadataParameter = command.CreateParameter();
                metadataParameter.ParameterName = "@METADATA";
                metadataParameter.Value = pxeUpdateESXiProperty.SerializeObject(lUpdateESXi.property);
                command.Parameters.Add(metadataParameter);
                Globals.log.Debug("Updating ESXiUpdate query :created IDbCommand Object");
                int num = command.ExecuteNonQuery();
                Globals.log.DebugFormat("Update ESXiUpdate query record Affected :{0}", num.ToString());
                // A GUID with no row returns 0, which callers can tell apart from -1 for an error.
                return num;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.ErrorFormat("Modifing record ESXiUpdate {0}", lUpdateESXi.property.version);
                Globals.LogException(ex);
                return -1;
            }
            finally
            {
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Queued update of the note only. Other tools columns are never changed after insert.
        /// </summary>
        public void UpdateVMwareTool(pxeVMwareTool lvmTools)
        {
            // lvmTools is captured by reference. Its note and GUID are read when the work item
            // runs.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.DebugFormat("Updating vmTools {0}", lvmTools.version);
                            string comtext = string.Empty;
                            // Only NOTE is changed. The GUID is embedded as text, while the note
                            // itself is bound as a parameter below.
                            comtext = string.Format(CultureInfo.CurrentCulture, "UPDATE pxe_VMWARETOOLS SET NOTE=@NOTE WHERE GUID='{0}'", new object[1]
                            {
               lvmTools.GUID
                            });
                            Globals.log.DebugFormat("Update vmTools query : {0}", comtext);
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = comtext;
                            // @NOTE must match the placeholder in the command text above for the
                            // value to be bound.
                            IDbDataParameter noteParameter = command.CreateParameter();
                            noteParameter.ParameterName = "@NOTE";
                            // A null note is stored as an empty string.
                            noteParameter.Value = lvmTools.Note ?? string.Empty;
                            command.Parameters.Add(noteParameter);
                            Globals.log.Debug("Updating vmTools query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.DebugFormat("Update vmTools query record Affected :{0}", num.ToString());
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Modifing record VMwareTools {0}", lvmTools.version);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
        }

        /// <summary>
        /// Queued insert of a cloud-director server. The password is stored encrypted. Always
        /// returns true at once.
        /// </summary>
        public bool VCDAdd(pxeVCD lVCD)
        {
            // lVCD is captured by reference. The password is read and encrypted when the work item
            // runs.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.Debug("Add VCD ");
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_VCD");
                            // GUID is the key that VCDUpdate and VCDRemove match on.
                            oSQLQueryBuilder.Add("GUID", lVCD.GUID);
                            oSQLQueryBuilder.Add("HOSTNAME", lVCD.connectSpec.hostName);
                            oSQLQueryBuilder.Add("USER", lVCD.connectSpec.userName);
                            // VCDLoad decrypts this column and disables the server when decryption
                            // throws.
                            oSQLQueryBuilder.Add("PASSWORD", Settings.Encrypt(lVCD.connectSpec.password));
                            // ENABLED is passed as the bool here, unlike bladeAdd. VCDLoad
                            // converts it with Convert.ToBoolean.
                            oSQLQueryBuilder.Add("ENABLED", lVCD.Enabled);
                            oSQLQueryBuilder.Add("PORT", lVCD.connectSpec.port);
                            oSQLQueryBuilder.Add("SSL", lVCD.connectSpec.SSL);
                            oSQLQueryBuilder.Add("NOTE", lVCD.Note);
                            string insert = oSQLQueryBuilder.getInsert();
                            Globals.log.Debug(("Add VCD query :" + insert));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Add VCD query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Add VCD query record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Add VCD Error");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }               
                }));
            return true;
        }

        /// <summary>
        /// Loads every cloud-director server. Returns null on any failure. A server whose password
        /// cannot be decrypted is still returned, but disabled.
        /// </summary>
        public List<pxeVCD> VCDLoad()
        {
            Globals.log.Debug("Load VCD ");
            IDataReader dataReader = (IDataReader)null;
            this.ActionInProgress = true;
            try
            {
                // As in bladeLoad, only PASSWORD has its own try. A bad GUID, ENABLED, SSL or PORT
                // fails the whole load.
                string str = "SELECT [GUID],[HOSTNAME],[ENABLED],[USER],[PASSWORD],[NOTE],[SSL],[PORT]FROM pxe_VCD;";
                Globals.log.Debug(("Load All VCD :" + str));
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str;
                Globals.log.Debug("Load All VCD :created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("Load All VCD  :ExecuteReader()");
                // The list is created inside try. On failure null is returned instead of a partial
                // list.
                List<pxeVCD> pxeVcdList = new List<pxeVCD>();
                while (dataReader.Read())
                {
                    Globals.log.Debug("Load All VCD :Read()");
                    pxeVCD s = new pxeVCD();
                    s.GUID = new Guid(dataReader["GUID"].ToString());
                    // The casts below require connectSpec to be a pxeVCDConnectSpec. One is
                    // created when the object comes without it.
                    if (s.connectSpec == null)
                        s.connectSpec = new pxeVCDConnectSpec();
                    // Connection state is not stored, so every loaded server starts as
                    // disconnected.
                    s.ConnectionState = VimApi.HostSystemConnectionState.disconnected;
                    ((pxeVCDConnectSpec)s.connectSpec).hostName = dataReader["HOSTNAME"].ToString();
                    // This is the stored flag. The decryption step below can still switch it off
                    // for this server.
                    s.Enabled = Convert.ToBoolean(dataReader["ENABLED"]);
                    ((pxeVCDConnectSpec)s.connectSpec).userName = dataReader["USER"].ToString();
                    ((pxeVCDConnectSpec)s.connectSpec).SSL = Convert.ToBoolean(dataReader["SSL"]);
                    ((pxeVCDConnectSpec)s.connectSpec).port = Convert.ToUInt32(dataReader["PORT"]);
                    // NOTE is kept untrimmed here, unlike in bladeLoad and vCenterLoad.
                    s.Note = dataReader["NOTE"].ToString();
                    try
                    {
                        // Decryption runs after ENABLED was read, so the catch can override the
                        // stored flag.
                        s.connectSpec.password = Settings.Decrypt(dataReader["PASSWORD"].ToString());
                    }
                    catch
                    {
                        Globals.log.ErrorFormat("vCloud Director {0} decrypt admin password error - VCD disabled", s.connectSpec.hostName);
                        s.Enabled = false;
                    }
                    Globals.log.Debug("Load All VCD  :End Read");
                    pxeVcdList.Add(s);
                }
                return pxeVcdList;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("Load VCD");
                Globals.LogException(ex);
                return (List<pxeVCD>)null;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Queued delete by GUID. Always returns 1 at once.
        /// </summary>
        public int VCDRemove(Guid lGuid)
        {
            // Only the GUID value is captured. A GUID with no row deletes nothing and is not
            // treated as an error.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.Debug("Delete VCD SQL Entry");
                            // The GUID is embedded in its default hyphenated text form, as stored
                            // by VCDAdd.
                            string insert = "DELETE FROM pxe_VCD WHERE GUID = '" + lGuid.ToString() + "'";
                            Globals.log.Debug(("Delete VCD SQL Entry" + insert));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Delete VCD SQL Entry :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Delete VCD SQL Entry record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Delete VCD SQL Entry");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return 1;
        }

        /// <summary>
        /// Queued update keyed by GUID. The password is re-encrypted on every update. Always
        /// returns true at once.
        /// </summary>
        public bool VCDUpdate(pxeVCD lVCD)
        {
            // lVCD is captured by reference. Its fields are read when the work item runs.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        try
                        {
                            // The flag is raised inside try in this method, so the finally clears
                            // it even if the wait throws.
                            this.ActionInProgress = true;
                            Globals.log.Info(("Updating VCD  " + lVCD.connectSpec.hostName));
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_VCD");
                            oSQLQueryBuilder.Add("HOSTNAME", lVCD.connectSpec.hostName);
                            oSQLQueryBuilder.Add("USER", lVCD.connectSpec.userName);
                            oSQLQueryBuilder.Add("PASSWORD", Settings.Encrypt(lVCD.connectSpec.password));
                            oSQLQueryBuilder.Add("ENABLED", lVCD.Enabled);
                            oSQLQueryBuilder.Add("PORT", lVCD.connectSpec.port);
                            oSQLQueryBuilder.Add("SSL", lVCD.connectSpec.SSL);
                            oSQLQueryBuilder.Add("NOTE", lVCD.Note);
                            // The row is found by GUID. Every other column is rewritten from the
                            // object.
                            string update = oSQLQueryBuilder.getUpdate("GUID", lVCD.GUID);
                            Globals.log.Debug(("Update VCD query :" + update));
                            Globals.log.DebugFormat("Update VCD query :{0}", update);
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = update;
                            Globals.log.Debug("Updating VCD :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.DebugFormat("Update VCD record Affected :{0}", num.ToString());
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Modifing record VCD {0}", lVCD.connectSpec.hostName);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return true;
        }

        /// <summary>
        /// Queued insert of a management server. Only the URI, instance name, GUID, enabled flag
        /// and note are stored. Credentials are not kept per server.
        /// </summary>
        public bool vCenterAdd(VCenter lVCenter)
        {
            // lVCenter is captured by reference. Its fields are read when the work item runs.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.Debug("Add vCenter ");
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_VCENTER");
                            oSQLQueryBuilder.Add("INSTANCENAME", lVCenter.InstanceName);
                            // vCenterLoad reads URI back with new Uri on the trimmed text. A value
                            // that does not parse fails that whole load.
                            oSQLQueryBuilder.Add("URI", lVCenter.connectSpec.Uri);
                            oSQLQueryBuilder.Add("GUID", lVCenter.GUID);
                            // ENABLED is written as 1/0 here, while vCenterUpdate passes the bool.
                            // vCenterLoad converts the stored value with Convert.ToBoolean.
                            oSQLQueryBuilder.Add("ENABLED", lVCenter.Enabled ? 1 : 0);
                            oSQLQueryBuilder.Add("NOTE", lVCenter.Note);
                            string insert = oSQLQueryBuilder.getInsert();
                            Globals.log.Debug(("Add vCenter query :" + insert));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Add vCenter query :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Add vCenter query record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Add vCenter Error");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return true;
        }

        /// <summary>
        /// Loads every management server. Returns null on any failure, including a stored URI that
        /// new Uri cannot parse.
        /// </summary>
        public List<pxevCenter> vCenterLoad()
        {
            // Credentials are not taken from this table. They come from Settings.AdamSettings
            // further down.
            Globals.log.Debug("Load All vCenters ");
            List<pxevCenter> pxevCenterList = new List<pxevCenter>();
            IDataReader dataReader = (IDataReader)null;
            this.ActionInProgress = true;
            try
            {
                // Only these five columns exist for a management server. The connection details
                // are rebuilt from them and from Settings.
                string str = "SELECT [GUID],[URI],[INSTANCENAME],[ENABLED],[NOTE] FROM pxe_VCENTER;";
                Globals.log.Debug(("Load All vCenters :" + str));
                IDbCommand command = this.connection.CreateCommand();
                command.CommandText = str;
                Globals.log.Debug("Load All vCenters :created IDbCommand Object");
                dataReader = command.ExecuteReader();
                Globals.log.Debug("Load All vCenters  :ExecuteReader()");
                while (dataReader.Read())
                {
                    Globals.log.Debug("Load All vCenters :Read()");
                    pxevCenter s = new pxevCenter();
                    // A bad GUID fails the whole load, and the method returns null.
                    s.GUID = new Guid(dataReader["GUID"].ToString());
                    if (s.connectSpec == null)
                        s.connectSpec = new pxevCenterConnectSpec();
                    // The state is not stored, so every loaded server starts as disconnected.
                    s.ConnectionState = VimApi.HostSystemConnectionState.disconnected;
                    ((pxevCenterConnectSpec)s.connectSpec).Uri = new Uri(dataReader["URI"].ToString().Trim());
                    // INSTANCENAME is kept untrimmed, while URI and NOTE are trimmed.
                    s.InstanceName = dataReader["INSTANCENAME"].ToString();
                    // Every management server gets the same user name and password from
                    // Settings.AdamSettings, because the table holds no credentials.
                    s.Enabled = Convert.ToBoolean(dataReader["ENABLED"]);
                    ((pxevCenterConnectSpec)s.connectSpec).userName = Settings.AdamSettings.userName;
                    ((pxevCenterConnectSpec)s.connectSpec).password = Settings.AdamSettings.password;
                    // NOTE is trimmed, so surrounding spaces written by vCenterAdd or
                    // vCenterUpdate are not kept on load.
                    s.Note = dataReader["NOTE"].ToString().Trim();
                    Globals.log.Debug("Load All vCenter  :End Read");
                    pxevCenterList.Add(s);
                }
                // An empty table gives an empty list. Null means a failure, with details in
                // SQLClassException.
                return pxevCenterList;
            }
            catch (Exception ex)
            {
                this.SQLClassException = ex;
                Globals.log.Error("Load vCenter ");
                Globals.LogException(ex);
                return (List<pxevCenter>)null;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                {
                    dataReader.Close();
                    Globals.log.Debug("Reader Close()");
                }
                this.ActionInProgress = false;
            }
        }

        /// <summary>
        /// Queued delete by GUID. Always returns 1 at once.
        /// </summary>
        public int vCenterRemove(Guid lGuid)
        {
            // Only the GUID value is captured. A GUID with no row deletes nothing and is not
            // treated as an error.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) => {
                    lock (idLock)
                    {
                        this.ActionInProgress = true;
                        try
                        {
                            Globals.log.Debug("Delete vCenter SQL Entry");
                            // The GUID is embedded in its default hyphenated text form, as stored
                            // by vCenterAdd.
                            string insert = "DELETE FROM pxe_VCENTER WHERE GUID = '" + lGuid.ToString() + "'";
                            Globals.log.Debug(("Delete vCenter SQL Entry" + insert));
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = insert;
                            Globals.log.Debug("Delete vCenter SQL Entry :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.Debug(("Delete vCenter SQL Entry record Affected :" + num));
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.Error("Delete vCenter SQL Entry");
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return 1;
        }

        /// <summary>
        /// Queued update of name, URI, enabled flag and note, keyed by GUID. Always returns true at
        /// once.
        /// </summary>
        public bool vCenterUpdate(pxevCenter lVCenter)
        {
            // lVCenter is captured by reference. Its fields are read when the work item runs.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback((a) =>
                {
                    lock (idLock)
                    {
                        try
                        {
                            this.ActionInProgress = true;
                            Globals.log.Info(("Updating vCenter  " + lVCenter.InstanceName));
                            SQLQueryBuilder oSQLQueryBuilder = new SQLQueryBuilder("PXE_VCENTER");
                            oSQLQueryBuilder.Add("INSTANCENAME", lVCenter.InstanceName);
                            // The Uri object is handed to the builder. vCenterLoad parses the
                            // stored text back with new Uri.
                            oSQLQueryBuilder.Add("URI", lVCenter.connectSpec.Uri);
                            oSQLQueryBuilder.Add("ENABLED", lVCenter.Enabled);
                            oSQLQueryBuilder.Add("NOTE", lVCenter.Note);
                            // The GUID identifies the row and is not itself changed.
                            string update = oSQLQueryBuilder.getUpdate("GUID", lVCenter.GUID);
                            Globals.log.Debug(("Update vCenter query :" + update));
                            Globals.log.DebugFormat("Update vCenter query :{0}", update);
                            IDbCommand command = this.connection.CreateCommand();
                            command.CommandText = update;
                            Globals.log.Debug("Updating vCenter :created IDbCommand Object");
                            int num = command.ExecuteNonQuery();
                            Globals.log.DebugFormat("Update vCenter record Affected :{0}", num.ToString());
                        }
                        catch (Exception ex)
                        {
                            this.SQLClassException = ex;
                            Globals.log.ErrorFormat("Modifing record vCenter {0}", lVCenter.InstanceName);
                            Globals.LogException(ex);
                        }
                        finally
                        {
                            this.ActionInProgress = false;
                        }
                    }
                }));
            return true;
        }
    }
}
