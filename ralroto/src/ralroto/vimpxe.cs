/*
 * Exposes web methods for polling tasks, database maintenance, the Anaconda password, log
 * verbosity, the host-state schedule, global settings, logon, logoff and the list of connected
 * users, plus the internal workers that fill a pxeTask. Most operations come in pairs. The
 * synchronous method builds an unregistered pxeTask, runs the worker inline and casts ret to its
 * return type. The _task variant registers the task with Globals.taskManager, queues the worker on
 * the thread pool and returns at once. Callers of the _task form then poll getTaskStatus,
 * getTaskResult and getTaskError with the task id. Each worker shown sets ret in try, calls
 * taskInError in catch, and in finally turns a still-running status into success, so an error
 * status already recorded is kept.
 */
#region

using System;
using System.ComponentModel;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using ralroto.Agents;
using ralroto.Users;

#endregion

namespace ralroto
{
    #region Methodes Externes

    public partial class vimpxe : ralroto_base
    {
        /// <summary>
        ///     Return task error
        /// </summary>
        /// <param name="id">return.id of return message from task</param>
        /// <returns>A pxeError</returns>
        [WebMethod(EnableSession=true)]
        public pxeError getTaskError(int id)
        {
            // Any allowed session type may call this; the resolved Guid is used only for the debug
            // log line below.
            Guid client = getSession(allowedSessionType.all);
            Globals.log.DebugFormat("Get Task {0} status client {1}", id, client);
            // Ids greater than Lenght, or whose slot holds null, produce null rather than an
            // exception, so null alone does not show whether the id existed; getTaskStatus reports
            // notExist for the same cases.
            if ((id > Globals.taskManager.Lenght) || (Globals.taskManager[id] == null))
            {
                return null;
            }
            return Globals.taskManager[id].error;
        }


        /// <summary>
        ///     Used to get the result of task
        /// </summary>
        /// <param name="id">return.id of return message from task</param>
        /// <returns></returns>
        [WebMethod(EnableSession=true)]
        [System.Xml.Serialization.XmlInclude(typeof(pxeAgent)), System.Xml.Serialization.XmlInclude(typeof(pxeAgentDownloaderSettings)), System.Xml.Serialization.XmlInclude(typeof(pxeAgentSettings)), System.Xml.Serialization.XmlInclude(typeof(pxeApiClient))]
        [System.Xml.Serialization.XmlInclude(typeof(pxeBackupFile)), System.Xml.Serialization.XmlInclude(typeof(pxeBladeClassObjects)), System.Xml.Serialization.XmlInclude(typeof(pxeBladeSystem)), System.Xml.Serialization.XmlInclude(typeof(pxeGlobalSettings))]
        [System.Xml.Serialization.XmlInclude(typeof(pxeHostBuild)), System.Xml.Serialization.XmlInclude(typeof(pxeHostFields)), System.Xml.Serialization.XmlInclude(typeof(pxeHostStateSchedule)), System.Xml.Serialization.XmlInclude(typeof(pxeHostSystemStatus))]
        [System.Xml.Serialization.XmlInclude(typeof(pxeHostsBulkAddResult)), System.Xml.Serialization.XmlInclude(typeof(pxeUpdateESXi)), System.Xml.Serialization.XmlInclude(typeof(pxeUpdateFirmwareResult)), System.Xml.Serialization.XmlInclude(typeof(pxeVCD))]
        [System.Xml.Serialization.XmlInclude(typeof(pxeVMwareTool)), System.Xml.Serialization.XmlInclude(typeof(pxevCenter)), System.Xml.Serialization.XmlInclude(typeof(pxeAgentStatus)), System.Xml.Serialization.XmlInclude(typeof(pxeHostStatus))]
        [System.Xml.Serialization.XmlInclude(typeof(pxeLogVerbosity)), System.Xml.Serialization.XmlInclude(typeof(pxeAgent[])), System.Xml.Serialization.XmlInclude(typeof(pxeApiClient[])), System.Xml.Serialization.XmlInclude(typeof(pxeBackupFile[]))]
        [System.Xml.Serialization.XmlInclude(typeof(pxeBladeClassObjects[])), System.Xml.Serialization.XmlInclude(typeof(pxeBladeSystem[])), System.Xml.Serialization.XmlInclude(typeof(pxeHostBuild[])), System.Xml.Serialization.XmlInclude(typeof(pxeHostFields[]))]
        [System.Xml.Serialization.XmlInclude(typeof(pxeStandardIso[])), System.Xml.Serialization.XmlInclude(typeof(pxeUpdate[])), System.Xml.Serialization.XmlInclude(typeof(pxeUpdateESXi[])), System.Xml.Serialization.XmlInclude(typeof(pxeUser[]))]
        [System.Xml.Serialization.XmlInclude(typeof(pxeVCD2vCenterFolder[])), System.Xml.Serialization.XmlInclude(typeof(pxeVCD[])), System.Xml.Serialization.XmlInclude(typeof(pxeVMwareTool[])), System.Xml.Serialization.XmlInclude(typeof(pxevCenter[]))]
        public object getTaskResult(int id)
        {
            // Unlike the status and error getters, this getter returns the result only to the
            // session that owns the task.
            Guid client = getSession(allowedSessionType.all);
            Globals.log.DebugFormat("Get Task {0} status client {1}", id, client);
            if ((id > Globals.taskManager.Lenght) || (Globals.taskManager[id] == null))
            {
                return null;
            }
            // A task created by another client yields null, so null here can mean an unknown id, a
            // foreign task, or a worker that set ret to null in its catch block, as _getSettings
            // and _getClientUpdate do.
            if (Globals.taskManager[id].client != client)
            {
                return null;
            }
            // ret is typed object, and the XmlInclude attributes above list the concrete types and
            // arrays the serializer may meet in it, so a worker that stores a new type in ret
            // needs a matching entry there.
            return Globals.taskManager[id].ret;
        }

        /// <summary>
        ///     Used by client to get the status of a a task on server
        /// </summary>
        /// <param name="id">return.id of id from a task MUST BE SAVED to be reused later</param>
        /// <returns>The status/</returns>
        [WebMethod(EnableSession=true)]
        public pxeTaskStatus getTaskStatus(int id)
        {
            Guid client = getSession(allowedSessionType.all);
            Globals.log.DebugFormat("Get Task {0} status client {1}", id, client);
            if ((id > Globals.taskManager.Lenght) || (Globals.taskManager[id] == null))
            {
                return pxeTaskStatus.notExist;
            }
            // For a _task call this stays running until the queued worker's finally block promotes
            // it to success, unless taskInError has already changed it.
            return Globals.taskManager[id].status;
        }

        /// <summary>
        ///     Maintenance DataBase
        /// </summary>
        /// <param name="lmaintenance">a pxemaintennance Value to qualify wich maintenance wee neeed</param>
        /// <param name="repair">Hard Driver</param>
        /// <param name="verbose"></param>
        /// <returns>A message usefull if set verbose to true</returns>
        [WebMethod(EnableSession=true, Description="DataBase Maintenance")]
        public string maintenanceDB(pxemaintenance lmaintenance, bool repair, bool verbose)
        {
            // This is the synchronous form: the task is not registered with Globals.taskManager,
            // so its status and error cannot be polled later, and only ret reaches the caller,
            // cast to string.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _maintenanceDB(lmaintenance, repair, verbose, ref ltask);
            return (string) ltask.ret;
        }

        /// <summary>
        ///     Maintenance DataBase
        /// </summary>
        /// <param name="lmaintenance">a pxemaintennance Value to qualify wich maintenance wee neeed</param>
        /// <param name="repair">Hard Driver</param>D
        /// <param name="verbose"></param>
        /// <returns>A task which will call</returns>
        [WebMethod(EnableSession=true, Description="DataBase Maintenance")]
        public pxeTask maintenanceDB_task(pxemaintenance lmaintenance, bool repair, bool verbose)
        {
            // The delegate captures ltask, so the queued worker writes into the same task that was
            // registered here, and the caller polls it by id after this method has returned.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _maintenanceDB(lmaintenance, repair, verbose, ref ltask); });
            return ltask;
        }

        /// <summary>
        ///     Change Anaconda generic password
        /// </summary>
        /// <param name="password">The new password</param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Set Anaconda password")]
        public Boolean setAnacondaPassword(String password)
        {
            // The Boolean cast requires ret to hold a Boolean; any error details stay on this
            // unregistered task and are dropped when the method returns.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _setAnacondaPassword(password, ref ltask);
            return (Boolean) ltask.ret;
        }

        /// <summary>
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Set Anaconda password")]
        public pxeTask setAnacondaPassword_task(String password)
        {
            // The task is registered before the work item is queued, so getTaskStatus can already
            // find it while the worker is still waiting for a pool thread.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _setAnacondaPassword(password, ref ltask); });
            return ltask;
        }

        /// <summary>
        ///     Change log verbosity level
        /// </summary>
        /// <param name="logVerbosity"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Set Log Verbosity")]
        public Boolean setLogVerbosity(pxeLogVerbosity logVerbosity)
        {
            // Follows the same inline pattern as setAnacondaPassword, with the worker's ret cast
            // to Boolean.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _setLogVerbosity(logVerbosity, ref ltask);
            return (Boolean) ltask.ret;
        }

        /// <summary>
        /// </summary>
        /// <param name="logVerbosity"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Set Log Verbosity")]
        public pxeTask setLogVerbosity_task(pxeLogVerbosity logVerbosity)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _setLogVerbosity(logVerbosity, ref ltask); });
            return ltask;
        }

        /// <summary>
        ///     Set state of hosts
        /// </summary>
        /// <param name="lStateSchedule"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Set schedule settings")]
        public Boolean setScheduleHostState(pxeHostStateSchedule lStateSchedule)
        {
            // Runs _setScheduleHostState inline. The matching getter _getScheduleHostState reads
            // the schedule from Settings.GlobalSettings.StateSchedule.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _setScheduleHostState(lStateSchedule, ref ltask);
            return (Boolean) ltask.ret;
        }

        /// <summary>
        /// </summary>
        /// <param name="lStateSchedule"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Set schedule settings")]
        public pxeTask setScheduleHostState_task(pxeHostStateSchedule lStateSchedule)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _setScheduleHostState(lStateSchedule, ref ltask); });
            return ltask;
        }

        /// <summary>
        ///     Set gloal setting
        /// </summary>
        /// <param name="lsettings"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Set Global Settings")]
        public Boolean setSettings(pxeGlobalSettings lsettings)
        {
            // The new pxeGlobalSettings is handed to _setSettings inline; _getSettings returns the
            // object held in Settings.GlobalSettings.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _setSettings(lsettings, ref ltask);
            return (Boolean) ltask.ret;
        }

        /// <summary>
        /// </summary>
        /// <param name="lsettings"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Set Global Settings")]
        public pxeTask setSettings_task(pxeGlobalSettings lsettings)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _setSettings(lsettings, ref ltask); });
            return ltask;
        }

       /// <summary>
        ///     Logoff User
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Logoff User")]
        public Boolean logoff()
        {
            // This logoff still resolves the session with the client type before the worker runs,
            // like the other wrappers.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _logoff(ref ltask);
            return (Boolean) ltask.ret;
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Logoff User")]
        public pxeTask logoff_task()
        {
            // Queued like the other _task variants; the Boolean result is later read through
            // getTaskResult.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _logoff(ref ltask); });
            return ltask;
        }

        /// <summary>
        ///     Logon user
        /// </summary>
        /// <param name="luser"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Logon User")]
        public Boolean logon(pxeUser luser)
        {
            // Unlike the other web methods, logon neither builds a pxeTask nor calls getSession;
            // on success it stores the user's Guid in the session under PXEsessionGuid.
            try
            {
                // The caller's address is taken from the HTTP request, overwriting any value sent
                // in luser, and every IP check below compares against it.
                luser.ipAddress = HttpContext.Current.Request.UserHostAddress;
                // A Guid not yet in Globals.Clients is treated as a new logon; a known Guid skips
                // to the repeat-logon check further down.
                if (!Globals.Clients.exist(luser.Guid))
                {
                    Client lclient = new Client(luser);
                    lclient.logonTime = DateTime.Now;
                    // API clients skip vCenter authentication and are accepted only if they are
                    // listed in Globals.ApiClients.
                    if (luser.API)
                    {
                        // Should be a generated client by an VMware Orchestrator Workflow
                        bool registered = false;
                        // Every registered entry is scanned. For an entry with the same Guid, a
                        // different stored IP address or a disabled flag rejects the logon at
                        // once. Example: an entry with Guid G stored with address A, logging on
                        // from address B, fails the first test and returns false before registered
                        // is set.
                        foreach (pxeApiClient client in Globals.ApiClients.clients)
                        {
                            if ((client.Guid == luser.Guid) && (client.ipAddress != luser.ipAddress))
                            {
                                Globals.log.ErrorFormat("API Client:{0} IP Address:{1}  unuathorized ip address", luser.Guid, luser.ipAddress);
                                return false;
                            }
                            if ((client.Guid == luser.Guid) && !client.enabled)
                            {
                                Globals.log.ErrorFormat("API Client:{0} Host:{1} disabled", luser.Guid, luser.ipAddress);
                                return false;
                            }
                            if (client.Guid == luser.Guid)
                            {
                                registered = true;
                            }
                        }
                        // No entry had this Guid, so the API client is unknown and is not added.
                        if (!registered)
                        {
                            Globals.log.ErrorFormat("API Client:{0} IP Address:{1} unknown API client", luser.Guid, luser.ipAddress);
                            return false;
                        }
                        lclient.enabled = true;
                        lclient.API = true;
                        // Only after this Add does a later logon with the same Guid take the
                        // already-connected path.
                        Globals.Clients.Add(lclient);
                        Globals.log.InfoFormat("API Client:{0} IP Address:{1} connected", luser.Guid, luser.ipAddress);
                        Session["PXEsessionGuid"] = luser.Guid;
                        return true;
                    }
                    // This is an vSphere Client 
                    // Should be authentified on vSphere (VC or HOST)
                    if (Globals.vCenter.CheckUser(lclient))
                    {
                        // CheckUser judged lclient, which was built from luser with the request
                        // address; only on success is the client marked enabled and added.
                        lclient.API = false;
                        lclient.enabled = true;
                        Globals.Clients.Add(lclient);
                        Globals.log.InfoFormat("User:{0} Host:{1} Session:{2} connected", luser.userName, luser.ipAddress, luser.Guid);
                        Session["PXEsessionGuid"] = luser.Guid;
                        return true;
                    }
                    // A rejected vSphere user is not added, so the next attempt is again handled
                    // as a new logon.
                    Globals.log.ErrorFormat("User:{0} Host:{1} unuathorized connection", luser.userName, luser.ipAddress);
                    return false;
                }
                // For a Guid that is already connected, the stored address must equal the request
                // address, and a non-API user is checked against vCenter again with a fresh
                // Client. API users are not re-checked against Globals.ApiClients on this path.
                if ((Globals.Clients[luser.Guid].ipAddress != luser.ipAddress) ||
                    (!luser.API && !Globals.vCenter.CheckUser(new Client(luser))))
                {
                    Globals.log.ErrorFormat("User:{0} Host:{1} unuathorized connection", luser.userName, luser.ipAddress);
                    return false;
                }
                // A successful repeat logon keeps the existing Client entry and its logonTime and
                // only refreshes the session value.
                Globals.log.WarnFormat("User:{0} Host:{1} Session:{2} already connected", luser.userName, luser.ipAddress, luser.Guid);
                Session["PXEsessionGuid"] = luser.Guid;
                return true;
            }
            catch (Exception e)
            {
                // The exception is logged and then rethrown, so the SOAP caller receives a fault
                // rather than false.
                Globals.LogException(e);
                throw e;
            }
        }

        /// <summary>
        ///     Return a list pf clients connected
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Return server's connected users")]
        public pxeUser[] connectedUsers()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _usersConnected(ref ltask);
            return (pxeUser[]) ltask.ret;
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession=true, Description="Return server's connected users")]
        public pxeTask connectedUsers_task()
        {
            // Registered and queued like the other _task variants; the pxeUser[] result is then
            // fetched through getTaskResult, which lists that array type among its XmlInclude
            // types.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _usersConnected(ref ltask); });
            return ltask;
        }

        #endregion

        #region _Methodes Internes

        /// <summary>
        /// Builds the requester text used in log lines. The task's Guid is looked up as a client
        /// first, then as an agent, and a fixed fallback text is used when neither collection has
        /// it.
        /// </summary>
        private string getRequesterIpAddress(pxeTask ltask)
        {
            if (Globals.Clients.exist(ltask.client))
            {
                return string.Format("client {0} User {1} ", Globals.Clients[ltask.client].ipAddress, Globals.Clients[ltask.client].userName);
            }
            if (Globals.Agents.exist(ltask.client))
            {
                return string.Format("agent {0}", Globals.Agents[ltask.client].hostname);
            }
            return "Unknow Requester";
        }

        /// <summary>
        ///     This method is used to abort an upload by call from client or agent
        /// </summary>
        /// <param name="ltask"></param>
        private void _abortUpload(ref pxeTask ltask)
        {
            try
            {
                // Aborting when no transfer is open is not treated as a task error: the task still
                // ends as success with ret false, so callers must check ret rather than status.
                if (!Globals.buffer.exist(ltask.client))
                {
                    Globals.log.ErrorFormat("Abort request from {0} but this buffer {1} not exist   ", getRequesterIpAddress(ltask), ltask.client);
                    ltask.ret = false;
                }
                else
                {
                    // The file name is logged before Remove, because the buffer entry can no
                    // longer be looked up afterwards.
                    Globals.log.InfoFormat("Upload from {0} of {1} aborted", getRequesterIpAddress(ltask), Globals.buffer[ltask.client].fileName);
                    Globals.buffer.Remove(ltask.client, false);
                    // GC.Collect follows the removal so the dropped chunk data can be reclaimed at
                    // once, as the upload workers also do.
                    GC.Collect();
                    ltask.ret = true;
                }
            }
            catch (Exception e)
            {
                ltask.taskInError(e);
                ltask.ret = false;
            }
            finally
            {

                if (ltask.status == pxeTaskStatus.running)
                {
                    ltask.status = pxeTaskStatus.success;
                }
            }
        }

        /// <summary>
        ///     Used by agent to get Updates of client it manage
        /// </summary>
        /// <param name="ltask">a pxeTask with agent guid</param>
        private void _getAgentUpdate(ref pxeTask ltask)
        {
            // lupdate is used only for the one-element placeholder replies.
            pxeUpdate[] lupdate = null;
            try
            {
                // This is a long poll: the call blocks its thread for up to ten waits of 3000 ms,
                // about 30 seconds, and returns early once the agent has queued updates or leaves
                // the OnLine state.
                if (Globals.Agents[ltask.client].Status == pxeAgentStatus.OnLine)
                {
                    // This agent is active
                    for (int i = 0; i < 10; i++)
                    {
                        System.Threading.Thread.Sleep(3000);
                        // Each pass re-reads the agent, so an update queued by another thread ends
                        // the wait within about 3 seconds.
                        if ((Globals.Agents[ltask.client].Status != pxeAgentStatus.OnLine) ||
                            (Globals.Agents[ltask.client].Updates.Count > 0))
                            break;
                    }
                    // An empty queue after the loop, whether from the timeout or from the agent
                    // going offline mid-wait, yields a single placeholder with object other, type
                    // nothing and a fresh id from Globals.getUpdateID.
                    if (Globals.Agents[ltask.client].Updates.Count == 0) // Expired blocking timer wihtout return value
                    {
                        lupdate = new pxeUpdate[1];
                        lupdate[0] = new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.other, pxeUpdateType.nothing, Guid.Empty);
                        ltask.ret = lupdate;
                    }
                    else
                    {
                        ltask.ret = Globals.Agents[ltask.client].Updates.toArray(true);
                    }
                }
                else
                {
                    // An agent that is not OnLine at entry gets an immediate placeholder instead
                    // of waiting; it differs from the timeout reply only in pxeUpdateObject.error.
                    Globals.log.InfoFormat("Agent {0} GUID: {1}not online", Globals.Agents[ltask.client].hostname, ltask.client);
                    lupdate = new pxeUpdate[1];
                    lupdate[0] = new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.error, pxeUpdateType.nothing, Guid.Empty);
                    ltask.ret = lupdate;
                }
            }
            catch (Exception e)
            {
                ltask.taskInError(e);
                // If any lookup or step throws, ret is null and the exception is kept on the task.
                ltask.ret = null;
            }
            finally
            {

                if (ltask.status == pxeTaskStatus.running)
                {
                    ltask.status = pxeTaskStatus.success;
                }
            }
        }

        private void _getAnacondaPassword(ref pxeTask ltask)
        {
            try
            {
                // Each request is logged with the requester text, and the returned value comes
                // straight from Settings.AnacondaDefaultPassword.
                Globals.log.InfoFormat("Anaconda password requested from {0}", getRequesterIpAddress(ltask));
                ltask.ret = Settings.AnacondaDefaultPassword;
            }
            catch (Exception e)
            {
                ltask.taskInError(e);
                // On failure ret is an empty string rather than null.
                ltask.ret = string.Empty;
            }
            finally
            {

                if (ltask.status == pxeTaskStatus.running)
                {
                    ltask.status = pxeTaskStatus.success;
                }
            }
        }

        /// <summary>
        ///     Used by client to get Updates
        /// </summary>
        /// <param name="ltask">a pxeTask with client goid</param>
        private void _getClientUpdate(ref pxeTask ltask)
        {
            pxeUpdate[] lupdate = null;
            try
            {
                // Beat is called once at entry. If this lookup of the client Guid throws, the
                // catch records it and ret becomes null.
                Globals.Clients[ltask.client].Beat();
                // Same long poll as for agents: up to ten 3000 ms waits, about 30 seconds, leaving
                // early when updates are queued.
                for (int i = 0; i < 10; i++)
                {
                    System.Threading.Thread.Sleep(3000);
                    // Existence is rechecked on every pass because the client can be removed from
                    // Globals.Clients while this thread sleeps; error code 232 then ends the task
                    // without a reply array.
                    if (Globals.Clients.exist(ltask.client))
                    {
                        if (Globals.Clients[ltask.client].Updates.Count > 0)
                            break;
                    }
                    else
                    {
                        ltask.taskInError(232, "Client not Connected");
                        ltask.ret = null;
                        // The return still runs the finally block, which leaves the status set by
                        // taskInError untouched unless it is still running.
                        return;
                    }
                }
                // After a full timeout the client gets a single placeholder update with object
                // other and type nothing, so an empty poll returns a one-element array, not null.
                if (Globals.Clients[ltask.client].Updates.Count == 0) // Expired blocking timer wihtout return value
                {
                    lupdate = new pxeUpdate[1];
                    lupdate[0] = new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.other, pxeUpdateType.nothing, Guid.Empty);
                    ltask.ret = lupdate;
                }
                else
                {
                    ltask.ret = Globals.Clients[ltask.client].Updates.toArray(true);
                }
            }
            catch (Exception e)
            {
                ltask.taskInError(e);
                ltask.ret = null;
            }
            finally
            {

                if (ltask.status == pxeTaskStatus.running)
                {
                    ltask.status = pxeTaskStatus.success;
                }
            }
        }

        /// <summary>
        ///     Used to obtain log verbosity
        /// </summary>
        /// <param name="ltask"></param>
        /// <returns></returns>
        private void _getLogVerbosity(ref pxeTask ltask)
        {
            try
            {
                // Maps the configured log4net level to the web enum by equality. Any level not
                // listed, such as Fatal or All, is reported as info.
                if (Settings.LogVerbosity == log4net.Core.Level.Error)
                {
                    ltask.ret = pxeLogVerbosity.error;
                }
                else if (Settings.LogVerbosity == log4net.Core.Level.Warn)
                {
                    ltask.ret = pxeLogVerbosity.warn;
                }
                else if (Settings.LogVerbosity == log4net.Core.Level.Info)
                {
                    ltask.ret = pxeLogVerbosity.info;
                }
                else if (Settings.LogVerbosity == log4net.Core.Level.Verbose)
                {
                    ltask.ret = pxeLogVerbosity.verbose;
                }
                else if (Settings.LogVerbosity == log4net.Core.Level.Debug)
                {
                    ltask.ret = pxeLogVerbosity.debug;
                }
                else
                {
                    ltask.ret = pxeLogVerbosity.info;
                }
            }
            catch (Exception e)
            {
                ltask.taskInError(e);
                // On failure the reported verbosity is error, and the exception is kept on the
                // task.
                ltask.ret = pxeLogVerbosity.error;
            }
            finally
            {

                if (ltask.status == pxeTaskStatus.running)
                {
                    ltask.status = pxeTaskStatus.success;
                }
            }
        }

        private void _getScheduleHostState(ref pxeTask ltask)
        {
            try
            {
                // The schedule is read from the global settings; a failure leaves ret null.
                ltask.ret = Settings.GlobalSettings.StateSchedule;
            }
            catch (Exception e)
            {
                ltask.taskInError(e);
                ltask.ret = null;
            }
            finally
            {

                if (ltask.status == pxeTaskStatus.running)
                {
                    ltask.status = pxeTaskStatus.success;
                }
            }
        }

        private void _getSettings(ref pxeTask ltask)
        {
            try
            {
                // The result is the whole pxeGlobalSettings object. That type is among
                // getTaskResult's XmlInclude types, so a _task caller can fetch it there.
                ltask.ret = Settings.GlobalSettings;
            }
            catch (Exception e)
            {
                ltask.taskInError(e);
                ltask.ret = null;
            }
            finally
            {

                if (ltask.status == pxeTaskStatus.running)
                {
                    ltask.status = pxeTaskStatus.success;
                }
            }
        }

        #endregion
    }
}
