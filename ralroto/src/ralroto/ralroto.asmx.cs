/*
 * Exposes agent management and cloud-director operations as ASMX web methods, most of them in two
 * forms. The plain form builds a pxeTask from the caller's session, checked against an allowed
 * session type, runs the matching underscore worker on the request thread and casts the task's ret
 * to its return type. The _task form registers the task with Globals.taskManager, queues the same
 * worker on the thread pool and hands the task back at once, so the caller reads ret and status
 * later. The workers read and change the shared Globals.Agents, persist through Globals.DBSQL, and
 * push pxeUpdate notices to Globals.Clients and to individual agents. Every worker shown ends in a
 * finally block that turns a task still marked running into success.
 */
using System;
using System.Web;
using System.Web.Services;
using ralroto;
using log4net;
using System.Timers;
using System.Threading;
using System.Linq;

namespace ralroto {
    [WebService(Namespace = "http://pxe.vmware.com/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]

    public partial class vimpxe : ralroto_base {     

        /// <summary>
        /// Holds the Guid of the agent whose command _sendAgentCommand is handling, and is set back
        /// to Guid.Empty when a command runs to the end of the switch. While it matches an incoming
        /// Guid, that command returns false without touching the agent.
        /// </summary>
        System.Guid AgentCommandAction;

        /// <summary>
        /// Takes two paths. An unknown GUID goes to _addNewAgent, which returns its result
        /// directly, with no task and no getSession check. A known GUID has its session key filled
        /// in first, then _agentAdd refreshes the stored agent through a task.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Add new Agent")]
        public Boolean agentAdd(pxeAgent lAgent)  {
            if (!Globals.Agents.exist(lAgent.GUID))
            {
                return _addNewAgent(lAgent);
            }
            else
            {
                // Set before getSession(allowedSessionType.agent) runs, so that call sees this
                // agent's GUID in a fresh session. A value already present in the session is kept.
                if (Session["PXEsessionGuid"] == null)
                     Session["PXEsessionGuid"] = lAgent.GUID;
                pxeTask ltask = new pxeTask(getSession(allowedSessionType.agent));
                _agentAdd(lAgent, ref ltask);
                return (Boolean)ltask.ret;
            }

        }

        /// <summary>
        /// Takes no GUID. The worker acts on ltask.client, the agent bound to the caller's session.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Send Agent Beat")]
        public Boolean agentBeat(Boolean lOperative)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.agent));
            _agentBeat(lOperative, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Send Agent Beat")]
        public pxeTask agentBeat_task(Boolean lOperative)
        {
            // The task is added to Globals.taskManager before the worker is queued. The lambda
            // captures ltask, and the worker fills in ret and status after this method has already
            // returned the task.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.agent));
            ThreadPool.QueueUserWorkItem(s => _agentBeat(lOperative, ref ltask));
            return ltask;
        }

        /// <summary>
        /// Unlike the beat, this takes the agent GUID as a parameter. It still requires an agent
        /// session.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Check if Agent is enabled")]
        public Boolean agentIsEnabled(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.agent));
            _agentIsEnabled(lguid, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Check if Agent is enabled")]
        public pxeTask agentIsEnabled_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.agent));
            ThreadPool.QueueUserWorkItem(s => _agentIsEnabled(lguid, ref ltask));
            return ltask;
        }



        /// <summary>
        /// Requires the enabledAgent session type, which is separate from the agent type used by
        /// the other agent-side calls. The worker reads the password of the session's own agent,
        /// because there is no GUID parameter.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get web proxy Downloader password")]
        public String getProxyPassword()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _getProxyPassword( ref ltask);
            return (String)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Get web proxy Downloader password")]
        public pxeTask getProxyPassword_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(s => _getProxyPassword( ref ltask));
            return ltask;
        }




        /// <summary>
        /// Clears the calling agent's queued updates. The Boolean is true unless the worker hit an
        /// exception.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "set Agent Online")]
        public Boolean setAgentIsOnline()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.agent));
            _setAgentIsOnline( ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "set Agent Online")]
        public pxeTask setAgentIsOnline_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.agent));
            ThreadPool.QueueUserWorkItem(s => _setAgentIsOnline(ref ltask));
            return ltask;
        }


        /// <summary>
        /// Stores the reported status on the session's agent. It also sets Operative for OffLine,
        /// OnLine and Changing, then notifies clients.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Set Agent status")]
        public Boolean setAgentState(pxeAgentStatus lstatus)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.agent));
            _setAgentState(lstatus, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Set Agent status")]
        public pxeTask setAgentState_task(pxeAgentStatus lstatus)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.agent));
            ThreadPool.QueueUserWorkItem(s => _setAgentState(lstatus, ref ltask));
            return ltask;
        }



        /// <summary>
        /// From here on, the management calls require a client session rather than an agent
        /// session.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Check if Agent Exist")]
        public Boolean agentExist(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _agentExist(lguid, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Check if Agent Exist")]
        public pxeTask agentExist_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _agentExist(lguid, ref ltask));
            return ltask;
        }


        /// <summary>
        /// Returns true only when the database removal reports exactly 1. The in-memory list is
        /// changed only then.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Remove Agent")]
        public Boolean agentRemove(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _agentRemove(lguid, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Remove Agent")]
        public pxeTask agentRemove_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _agentRemove(lguid, ref ltask));
            return ltask;
        }


        /// <summary>
        /// The thread-pool form of this call, getAgent_task, appears further below.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Retrieve agent from Guid")]
        public pxeAgent getAgent(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getAgent(lguid,ref ltask);
            return  (pxeAgent)ltask.ret;
        }


        /// <summary>
        /// Uses allowedSessionType.all, so the same call serves both agent and client sessions.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get Agent Downloader Scheduler Settings")]
        public pxeAgentDownloaderSettings getAgentDownloaderSettings(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.all));
            _getAgentDownloaderSettings(lguid,ref ltask);
            return (pxeAgentDownloaderSettings)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Get Agent Downloader Scheduler Settings")]
        public pxeTask getAgentDownloaderSettings_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.all));
            ThreadPool.QueueUserWorkItem(s => _getAgentDownloaderSettings(lguid, ref ltask));
            return ltask;
        }



        /// <summary>
        /// The returned array leaves out the entry at index 0 of Globals.Agents (see _getAgents).
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get all Agents")]
        public pxeAgent[] getAgents()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getAgents( ref ltask);
            return (pxeAgent[])ltask.ret;
        }

        /// <summary>
        /// Also open to every session type, like the downloader settings getter.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get Agent Settings")]
        public pxeAgentSettings getAgentSettings(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.all));
            _getAgentSettings(lguid,ref ltask);
            return (pxeAgentSettings)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Get Agent Settings")]
        public pxeTask getAgentSettings_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.all));
            ThreadPool.QueueUserWorkItem(s => _getAgentSettings(lguid, ref ltask));
            return ltask;
        }



        [WebMethod(EnableSession = true, Description = "Get all Agents")]
        public pxeTask getAgents_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _getAgents(ref ltask));
            return ltask;
        }


        [WebMethod(EnableSession = true, Description = "Retrieve agent from Guid")]
        public pxeTask getAgent_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _getAgent(lguid, ref ltask));
            return ltask;
        }


        /// <summary>
        /// Returns false when the database update for Enable or Disable fails. It also returns
        /// false when another command for the same GUID is already being handled.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "send Agent Command")]
        public Boolean sendAgentCommand(System.Guid lguid, pxeAgentDirective directive)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _sendAgentCommand(lguid, directive, ref ltask);
            return (Boolean) ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "send Agent Command")]
        public pxeTask sendAgentCommand_task(System.Guid lguid, pxeAgentDirective directive)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _sendAgentCommand(lguid, directive, ref ltask));
            return ltask;
        }
        /// <summary>
        /// An empty password string leaves the stored proxy password unchanged.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Set Agent Downloader Settings")]
        public Boolean setAgentDownloaderSettings(Guid lguid, pxeAgentDownloaderSettings lsettings, string password)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _setAgentDownloaderSettings(lguid, lsettings, password, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Set Agent Downloader Settings")]
        public pxeTask setAgentDownloaderSettings_task(Guid lguid, pxeAgentDownloaderSettings lsettings, string password)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _setAgentDownloaderSettings(lguid, lsettings, password, ref ltask));
            return ltask;
        }


        /// <summary>
        /// Replaces the settings and the host template together, in one database update.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Set Agent settings")]
        public Boolean setAgentSettings(Guid lguid, pxeAgentSettings lsettings, pxeHostTemplate ltemplate)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _setAgentSettings(lguid, lsettings, ltemplate, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Set Agent settings")]
        public pxeTask setAgentSettings_task(Guid lguid, pxeAgentSettings lsettings, pxeHostTemplate ltemplate)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _setAgentSettings(lguid, lsettings, ltemplate, ref ltask));
            return ltask;
        }



        /// <summary>
        /// Any exception from the GUID lookup or the property read is recorded on the task, and ret
        /// becomes null. On success ret holds the agent's DownloaderSettings object.
        /// </summary>
        protected void _getAgentDownloaderSettings(Guid lguid, ref pxeTask ltask)
        {

            try
            {
                Globals.log.InfoFormat("Get Agent GUID {0} settings", lguid);
                ltask.ret = Globals.Agents[lguid].DownloaderSettings;
            }
            catch (Exception ex)
            {
                Globals.log.ErrorFormat("Failed to get Agent GUID {0} settings", lguid);
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                // Only a task still marked running is promoted to success. A status changed during
                // the catch is left as it is.
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        /// <summary>
        /// Copies Count - 1 entries from Globals.Agents into pxeAgent snapshots, reading by integer
        /// index starting at 1.
        /// </summary>
        protected void _getAgents(ref pxeTask ltask)
        {
            try
            {
                // Example: with Count 4, the array has length 3 and holds the entries at indices
                // 1, 2 and 3. The entry at index 0 is never copied.
                Int32 l = Globals.Agents.Count - 1;
                // When Count is 0, the length is -1 and the array allocation throws. The catch
                // then records the error and sets ret to null.
                pxeAgent[] ret = new pxeAgent[l];
                for (int i = 0; i < l; i++)
                {
                    ret[i] = Globals.Agents[i + 1].topxeAgent();
                }

                ltask.ret = ret;

            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        protected void _getAgentSettings(Guid lguid, ref pxeTask ltask)
        {

            try
            {
                Globals.log.InfoFormat("Get Agent GUID {0} settings", lguid);
                ltask.ret = Globals.Agents[lguid].Settings;
            }
            catch (Exception ex)
            {
                Globals.log.ErrorFormat("Failed to get Agent GUID {0} settings", lguid);
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }


        /// <summary>
        /// Looks the agent up by ltask.client, the GUID of the calling session, rather than by any
        /// parameter.
        /// </summary>
        protected void _getProxyPassword(ref pxeTask ltask)
        {

            try
            {
                Globals.log.InfoFormat("Get Agent GUID {0} proxyPassword", ltask.client);
                ltask.ret = Globals.Agents[ltask.client].proxyPassword;
            }
            catch (Exception ex)
            {
                Globals.log.ErrorFormat("Failed to get Agent GUID {0} proxyPassword", ltask.client);
                ltask.taskInError(ex);
                // A failure yields String.Empty rather than null, so the plain web method returns
                // an empty string.
                ltask.ret = String.Empty;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }


        protected void _sendAgentCommand(System.Guid lguid, pxeAgentDirective directive, ref pxeTask ltask)
        {

            try
            {
                // Refuses a second command for the same agent while AgentCommandAction still holds
                // its GUID.
                if (AgentCommandAction == lguid) ltask.ret = false;
                else
                {
                    // Claims the agent before any change. The claim is released only after the
                    // client notification at the end of the switch.
                    AgentCommandAction = lguid;
                    switch (directive)
                    {

                        // Enabled is changed in memory first, so that AgentUpdate writes the new
                        // value to the database.
                        case pxeAgentDirective.Disable:
                            Globals.Agents[lguid].Enabled = false;
                            if (Globals.DBSQL.AgentUpdate(Globals.Agents[lguid]))
                            {
                                // Runs only after the database write succeeds. The agent is marked
                                // not operative, and an updated notice is queued for the agent
                                // itself.
                                Globals.Agents[lguid].Operative = false;
                                Globals.Agents[lguid].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, lguid));
                            }
                            else
                            {
                                // A failed database write returns false straight away and skips
                                // the client notification below. The finally block still runs.
                                ltask.ret = false;
                                return;
                            }
                            break;
                        case pxeAgentDirective.Enable:
                            Globals.Agents[lguid].Enabled = true;
                            if (Globals.DBSQL.AgentUpdate(Globals.Agents[lguid]))
                            {
                                // Enabling also clears Operative, the same as disabling. The agent
                                // is marked operative again when it reports OnLine through
                                // _setAgentState.
                                Globals.Agents[lguid].Operative = false;
                                Globals.Agents[lguid].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, lguid));
                            }
                            else
                            {
                                ltask.ret = false;
                                return;
                            }
                            break;
                        case pxeAgentDirective.Refresh:
                            // Refresh makes no database write. It only queues a refresh notice for
                            // the agent.
                            Globals.Agents[lguid].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.refresh, lguid));
                            break;
                        // Restart is only logged, but it still falls through to the client
                        // notification and returns true.
                        case pxeAgentDirective.Restart:
                            Globals.log.Info("Not implemented");
                            break;
                        // Stop and any unlisted directive share this branch: they are logged, then
                        // clients are notified and ret is true.
                        case pxeAgentDirective.Stop:
                        default:
                            Globals.log.Info("Not implemented");
                            break;
                    }
                    // Every directive that leaves the switch normally notifies clients with an
                    // updated notice, then releases the claim.
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, lguid));
                    AgentCommandAction = Guid.Empty;
                    ltask.ret = true;
                }
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }




        /// <summary>
        /// Registers a GUID that is not yet known and returns its result directly, without a
        /// pxeTask. Any exception is logged through Globals.LogException and turned into false.
        /// </summary>
        private Boolean _addNewAgent(pxeAgent lAgent)
        {
            Boolean ret;
            try
            {
                Agents.Agent la = new Agents.Agent(lAgent);

                // The database insert comes first. The in-memory add, the session binding and the
                // client notice happen only when AgentAdd reports success.
                if (Globals.DBSQL.AgentAdd(la))
                {
                    Globals.Agents.Add(la);

                    // Binds this session to the new agent. Later agent calls on the same session
                    // rely on this key through getSession.
                    Session["PXEsessionGuid"] = lAgent.GUID;

                    // Unlike the updated notices elsewhere, this add notice carries the full
                    // incoming pxeAgent as its payload.
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.add, lAgent.GUID, lAgent));

                    Globals.log.InfoFormat("Agent  GUID {0} Hostname:{1} networkConfig.ipAddress:{2} Added",
                        lAgent.GUID, lAgent.hostname, lAgent.networkConfig.ipAddress);
                    ret = true;
                }
                else
                {
                    Globals.log.ErrorFormat("Agent  GUID {0} Hostname:{1} networkConfig.ipAddress:{2} Added Failed",
                                    lAgent.GUID, lAgent.hostname, lAgent.networkConfig.ipAddress);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                ret = false;
            }
           
            return ret;
        }

        /// <summary>
        /// Copies the fields an agent reports at logon onto the stored entry, then persists it.
        /// Other stored fields, such as Enabled, settings and proxyPassword, are kept.
        /// </summary>
        private void _agentAdd(pxeAgent lAgent, ref pxeTask ltask) {

            try
            {
                if (Globals.Agents.exist(lAgent.GUID))
                {
                    Globals.Agents[lAgent.GUID].hostname = lAgent.hostname;
                    Globals.Agents[lAgent.GUID].networkConfig.ipAddress = lAgent.networkConfig.ipAddress;
                    Globals.Agents[lAgent.GUID].OS = lAgent.OS;
                    // logonTime comes from the server clock, not from the incoming pxeAgent.
                    Globals.Agents[lAgent.GUID].logonTime = DateTime.Now;
                    Globals.Agents[lAgent.GUID].scratchExport = lAgent.scratchExport;
                    Globals.Agents[lAgent.GUID].DownloaderAgent = lAgent.DownloaderAgent;
                    Globals.Agents[lAgent.GUID].build = lAgent.build;



                    // Persisted only after all fields are copied. On success the session key is
                    // set again and clients get an updated notice.
                    if (Globals.DBSQL.AgentUpdate(Globals.Agents[lAgent.GUID]))
                    {
                        Session["PXEsessionGuid"] = lAgent.GUID;
                        Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, lAgent.GUID));
                        Globals.log.InfoFormat("Agent  GUID:{0} Hostname:{1} networkConfig.ipAddress:{2} Updated ",
                            lAgent.GUID, lAgent.hostname, lAgent.networkConfig.ipAddress);

                        ltask.ret = true;
                    }
                    else
                    {
                        Globals.log.ErrorFormat("Agent  GUID {0} Hostname:{1} networkConfig.ipAddress:{2} Updated Failed",
                                        lAgent.GUID, lAgent.hostname, lAgent.networkConfig.ipAddress);
                        ltask.ret = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
               if (ltask.status == pxeTaskStatus.running)  ltask.status = pxeTaskStatus.success;
            };
        }

        /// <summary>
        /// Records a heartbeat and the operative flag for the session's agent. Clients then get a
        /// refresh notice that carries a fresh topxeAgent snapshot.
        /// </summary>
        private void _agentBeat(Boolean lOperative, ref pxeTask ltask) {

            try
            {
                // Beat runs before Operative is assigned. If the lookup for ltask.client throws
                // here, nothing is changed and the catch returns false.
                Globals.Agents[ltask.client].Beat();
                Globals.Agents[ltask.client].Operative = lOperative;

                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(),
                                                pxeUpdateObject.agent,
                                                pxeUpdateType.refresh,
                                                ltask.client,
                                                Globals.Agents[ltask.client].topxeAgent()));
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                // Every exception is logged with the same not-logged-agent message, whatever its
                // cause.
                Globals.log.Error("Beat Agent: request from a not logged agent ");
                ltask.taskInError(ex);
                ltask.ret = false;

            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        private void _agentExist(Guid lguid,ref pxeTask ltask)
        {
            try
            {
                // Only reports whether the GUID is in the in-memory list. It does not query the
                // database.
                ltask.ret = Globals.Agents.exist(lguid);
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        private void _agentIsEnabled(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // A lookup or read that throws gives false, the same answer as a disabled agent.
                // The task's error status tells the two apart.
                ltask.ret = Globals.Agents[lguid].Enabled;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        private void _agentRemove(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // Removal from memory and the client notice depend on AgentRemove returning
                // exactly 1. Any other result logs a failure and returns false.
                if (Globals.DBSQL.AgentRemove(lguid) == 1)
                {
                    Globals.Agents.Remove(lguid);
                    Globals.log.InfoFormat("Agent  GUID {0} removed", lguid);
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.removed, lguid));
                    ltask.ret = true;
                }
                else
                {
                    Globals.log.ErrorFormat("Agent  GUID {0} failed to remove", lguid);
                    ltask.ret = false;
                }
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        /// <summary>
        /// Logs the requester's address taken from the task, then returns a topxeAgent snapshot
        /// rather than the stored agent object.
        /// </summary>
        private void _getAgent(Guid lguid,ref pxeTask ltask)
        {
            try
            {
                Globals.log.InfoFormat("Get Agent GUID {0} setting from {1}", lguid, getRequesterIpAddress(ltask));
                ltask.ret = Globals.Agents[lguid].topxeAgent();
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        private void _setAgentDownloaderSettings(Guid lguid, pxeAgentDownloaderSettings lsettings, string password, ref pxeTask ltask)
        {
            try
            {
                // The settings are always replaced. The password is replaced only when it differs
                // from String.Empty, so a null password is also assigned.
                Globals.Agents[lguid].DownloaderSettings = lsettings;
                if (password != String.Empty) Globals.Agents[lguid].proxyPassword = password;
                Globals.DBSQL.AgentUpdate(Globals.Agents[lguid]);

                Globals.log.InfoFormat("set Agent {0} Guid:{1} Downloader Schedule",
                           Globals.Agents[lguid].hostname, lguid);
                // Two notices, each with its own update ID from Globals.getUpdateID: one for
                // connected clients and one queued for the agent itself.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, lguid));
                Globals.Agents[lguid].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, lguid));          
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };

        }

        /// <summary>
        /// Empties the calling agent's queue of pending updates. The task's client GUID selects
        /// which agent.
        /// </summary>
        private void _setAgentIsOnline( ref pxeTask ltask)
        {
            try
            {
                Globals.Agents[ltask.client].clearUpdates();
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        private void _setAgentSettings(Guid lguid, pxeAgentSettings lsettings, pxeHostTemplate ltemplate, ref pxeTask ltask)
        {
            try
            {
                Globals.Agents[lguid].Settings = lsettings;               
                Globals.Agents[lguid].hostTemplate = ltemplate;
                Globals.DBSQL.AgentUpdate(Globals.Agents[lguid]);

                Globals.log.InfoFormat("set Agent {0} Guid:{1} settings",
                            Globals.Agents[lguid].hostname, lguid);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, lguid));
                Globals.Agents[lguid].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, lguid));
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        private void _setAgentState(pxeAgentStatus lstatus, ref pxeTask ltask)
        {
            try
            {
                // Status is stored before the switch, so a value with no case below is still saved
                // and still announced to clients.
                Globals.Agents[ltask.client].Status = lstatus;
                switch (lstatus)
                {
                    case pxeAgentStatus.OffLine:
                        Globals.log.InfoFormat("Agent {0} Guid:{1} offLine",
                            Globals.Agents[ltask.client].hostname, ltask.client);
                        // An exception from setting Operative is swallowed here, so an OffLine
                        // report still reaches the client notice and returns true.
                        try
                        {
                            Globals.Agents[ltask.client].Operative = false;

                        }
                        catch
                        {
                        }
                       
                    break;
                    case pxeAgentStatus.OnLine:
                        Globals.log.InfoFormat("Agent {0} Guid:{1} OnLine",
                            Globals.Agents[ltask.client].hostname, ltask.client);
                        // Creates an empty clUpdates collection when the agent has none, before
                        // the agent is marked operative.
                        if (Globals.Agents[ltask.client].Updates == null) Globals.Agents[ltask.client].Updates = new clUpdates();
                        Globals.Agents[ltask.client].Operative = true;
                        break;
                    case pxeAgentStatus.Changing:
                        Globals.log.InfoFormat("Agent {0} Guid:{1} Changing State",
                            Globals.Agents[ltask.client].hostname, ltask.client);
                        // Changing marks the agent not operative, the same as OffLine.
                        Globals.Agents[ltask.client].Operative = false;
                        break;
                }

                // This notice carries the new status value as its payload, unlike the GUID-only
                // updated notices in the settings setters.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, ltask.client, lstatus));
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }

            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            };
        }

        /// <summary>
        /// The cloud-director calls below follow the same two-form pattern, each calling a worker
        /// that takes a ref pxeTask.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get PVDC in VMware Cloud Director")]
        public pxeVCD2vCenterFolder[] getPVDC(Guid lguid)
        {
            // The sync form casts ret to pxeVCD2vCenterFolder[]. A null ret gives null, not an
            // empty array.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getPVDC(lguid, ref ltask);
            return (pxeVCD2vCenterFolder[])ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Get PVDC in VMware Cloud Director")]
        public pxeTask getPVDC_task(Guid lguid) {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _getPVDC(lguid, ref ltask));
            return ltask;
        }

        [WebMethod(EnableSession = true, Description = "Get VMware Cloud Director Configuration")]
        public pxeVCD[] getVDCs()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getVDCs(ref ltask);
            return (pxeVCD[])ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Get VMware Cloud Director Configuration")]
        public pxeTask getVDCs_task() {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _getVDCs(ref ltask));
            return ltask;
        }

        /// <summary>
        /// The parameter named lguid carries the whole pxeVCD, and the password is passed on with
        /// it. The worker's ret is returned as a pxeVCD.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Add VMware Cloud Director")]
        public pxeVCD vcdAdd( pxeVCD lguid, string password)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _vcdAdd(lguid, password, ref ltask);
            return (pxeVCD)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Add VMware Cloud Director")]
        public pxeTask vcdAdd_task(pxeVCD lguid, string password)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _vcdAdd(lguid, password, ref ltask));
            return ltask;
        }

        /// <summary>
        /// Passes the flag and the GUID to _VCDEnable and returns its Boolean result.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Enable Blade")]
        public Boolean VCDEnable(Boolean lenable, Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _VCDEnable(lenable, lguid, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Enable Blade")]
        public pxeTask VCDEnable_task(Boolean lenable, Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _VCDEnable(lenable, lguid, ref ltask));
            return ltask;
        }


        /// <summary>
        /// Passes the GUID to _VCDRemove and returns its Boolean result, with the thread-pool form
        /// just below.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Remove VCD")]
        public Boolean VCDRemove(Guid lvcd)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _VCDRemove(lvcd, ref ltask);
            return (Boolean)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Remove VCD")]
        public pxeTask VCDRemove_task(Guid lvcd)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(s => _VCDRemove(lvcd, ref ltask));
            return ltask;
        }
    }
}
