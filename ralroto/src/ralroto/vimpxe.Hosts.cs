/*
 * Exposes ESXi host management as web service calls that read and change the shared in-memory host
 * list (Globals.Hosts), the SQL store and the vCenter link. Each private underscore method takes a
 * pxeTask by ref, does the work, puts its result in ltask.ret, and in finally moves a task that is
 * still running to success; any other status is left as it is. Public calls come in pairs: the
 * plain one builds an unregistered pxeTask from the session, runs the worker inline and casts
 * ltask.ret. The _task one registers the task with Globals.taskManager, queues the same worker on
 * the thread pool and returns the task at once. Changes are broadcast as pxeUpdate records, each
 * with an ID from Globals.getUpdateID, to the host's agent and to the clients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web.Services;
using System.ComponentModel;
namespace ralroto
{
    public partial class vimpxe : ralroto_base
    {
        #region ESXi web service
        /// <summary>
        /// Add ESXi Host to the DB list
        /// in async mode this method is the second step
        /// </summary>
        /// <param name="Host"></param>
        /// <returns></returns>
        private void _hostAdd(pxeHostFields Host, ref pxeTask ltask)
        {
            try
            {
                    // The GUID supplied by the caller becomes the host's key, so it must not
                    // already exist.
                    Guid lguid = Host.GUID;
                    //test if the host to add is already present in the database (GUID test)
                    if (Globals.Hosts.Contain(lguid))
                    {
                        // A duplicate is refused with ret false and the text in
                        // ltask.error.message, not through taskInError, so the finally still marks
                        // the task as success.
                        string msg = string.Format("Host {0} GUID {1} already exist - request from {2}", Host.Hostname, Host.GUID, getRequesterIpAddress(ltask));
                        Globals.log.Error(msg);
                        ltask.ret = false;
                        ltask.error.message = msg;
                        return;
                    }
                    // test if the host parameter are valid (MAC Address defined et IP address valid)
                    if (ESXHost.validate(Host))
                    {
                        // The ESXHost is built only after validation passes, so an invalid host
                        // never reaches the list, the database or any notification.
                        ESXHost lh = new ESXHost(Host);
                        //add the host to the list
                        if (Globals.Hosts.Add(lh) != -1)
                        {
                            // add the host to the permanant db
                            Globals.DBSQL.AddHost(lh);
                            //notify all the agents and clients for the new host
                            Globals.Agents[lh.pxeGUID].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.add,Host.GUID,Host));
                            // The agent update above carries the full field set, but clients get
                            // only the GUID and must fetch details with a separate call.
                            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.add,Host.GUID));

                            // The requester's IP address comes from the task, so both the inline
                            // and the queued calls log it the same way.
                            Globals.log.InfoFormat("Host {0} GUID {1} added - request from {2}", Host.Hostname, Host.GUID, getRequesterIpAddress(ltask));
                            ltask.ret = true;
                        }
                        else
                        {
                            // Globals.Hosts.Add returned -1, so nothing is written to the database
                            // and no agent or client is told.
                            Globals.log.ErrorFormat("Add Host {0} GUID {1} failed - request from {2}", Host.Hostname, Host.GUID, getRequesterIpAddress(ltask));
                            ltask.ret = false;
                        }
                    }
            }
            catch (Exception ec)
            {
               
                // Any exception from validation, the database or the agent lookup lands here, and
                // the task reports false.
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                // Runs on every path, including the early return for a duplicate.
                if(ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
               
            }
        }

        /// <summary>
        /// Add Bulk ESXi  Host to the DB list
        /// In async mode this method is the second step
        /// </summary>
        /// <param name="Host"></param>
        /// <returns></returns>
        private void _hostsAddBulk(pxeHostFields[] Hosts,string password,ref pxeTask ltask)
        {
            // Counters for the batch; each host is counted at most once among success, failed and
            // duplicate.
            pxeHostsBulkAddResult lret = new pxeHostsBulkAddResult();
            try
            {
                // total is the array length as received. A null array throws here, and the outer
                // catch leaves ret null.
                lret.total = Hosts.Length;
                Globals.log.InfoFormat("Hosts Bulk insert Started - Total {0}", lret.total);
             
                for (int i = 0; i < Hosts.Length; i++)
                {
                    
                    // Unlike _hostAdd, hosts in the batch are added one after another, and the
                    // loop never stops on a bad entry.
                    Guid lguid = Hosts[i].GUID;
                    //test if the host to add is not already present in the database (GUID test)
                    if (Globals.Hosts.Contain(lguid))
                    {
                        
                        // Duplicates are logged and counted, then skipped before the per-host try,
                        // so they never reach validation.
                        Globals.log.ErrorFormat("Host {0} GUID {1} already exist", Hosts[i].Hostname, Hosts[i].GUID);
                        lret.duplicate++;
                        continue;
                    }
                    
                    // Per-host try, so one failure is counted and the loop moves on. Example: 5
                    // hosts with 1 already known, 1 throwing and 1 failing validation give success
                    // 2, failed 1, duplicate 1. The host that fails validation is counted nowhere,
                    // so the three counters can add up to less than total.
                    try
                    {
                        // test if the host parameter are valid (MAC Address defined et IP address valid)
                        if (ESXHost.validate(Hosts[i]))
                        {
                            // The one password argument is given to every host built in this
                            // batch.
                            ESXHost lh = new ESXHost(Hosts[i],password);
                            //add the host to the list
                            Globals.Hosts.Add(lh);
                            // add the host to the permanent db
                            Globals.DBSQL.AddHost(lh);
                            //notify all the agents and clients for the new host
                            Globals.Agents[lh.pxeGUID].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.add, Hosts[i].GUID, Hosts[i]));
                            // The notification order matches _hostAdd: the agent gets the full
                            // fields, clients get the GUID only.
                            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.add, Hosts[i].GUID));
                            Globals.log.InfoFormat("Host {0} GUID {1} added  ", Hosts[i].Hostname, Hosts[i].GUID);
                            // Counted only after the list add, the database write and both
                            // notifications have finished without throwing.
                            lret.success++;
                        }
                    }
                    catch (Exception eh)
                    {
                        // Only the exception message is logged, and the host is counted as failed.
                        Globals.log.ErrorFormat("Add Host {0} GUID {1} -Error : {2}", Hosts[i].Hostname, Hosts[i].GUID,eh.Message);
                        lret.failed++;
                    }
                }
                // The summary is logged before the result is published to the task.
                Globals.log.InfoFormat("Hosts Bulk insert finished - Total {0} Success {1} Failed {2} Duplicated {3}",
                    lret.total,lret.success,lret.failed,lret.duplicate);
                // The whole counter object becomes the task result, so callers polling an async
                // task read it from ret.
                ltask.ret = lret;
             }
            catch (Exception ec)
            {
                
                // Reached only for errors outside the per-host try, such as a null array.
                ltask.taskInError(ec);
                // ret is null here, so the sync wrapper's cast returns null rather than a result
                // object.
                ltask.ret = null;
            }
            finally
            {
                // The task status does not depend on the per-host failures; only the outer catch
                // path can keep it from becoming success.
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
        
            }

        }
        /// <summary>
        /// Synchronous version
        /// Add Bulk ESXi  Host to the DB list
        /// </summary>
        /// <param name="Hosts"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Add Bulks ESXi Host")]
        public pxeHostsBulkAddResult hostsAddBulk(pxeHostFields[] Hosts, string password)
        {
            // The sync path builds a pxeTask straight from a client session without registering it
            // with the task manager, and waits for the result.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _hostsAddBulk(Hosts, password, ref ltask);
            
            // ret is always a pxeHostsBulkAddResult or null here, so the cast cannot fail.
            return (pxeHostsBulkAddResult)ltask.ret;
        }
        /// <summary>
        /// Async version
        /// Add Bulk ESXi  Host to the DB list
        /// </summary>
        /// <param name="Hosts"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Add Bulks ESXi Host")]
        public pxeTask hostsAddBulk_task(pxeHostFields[] Hosts, string password)
        {
            // The task is registered before the work is queued, so the caller gets a handle it can
            // poll while the batch runs.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            // The anonymous delegate captures ltask, and passing it by ref hands the worker that
            // captured variable, the same one returned below.
            ThreadPool.QueueUserWorkItem(delegate(Object a)
            {
                // Runs on a thread-pool thread after this web method may already have returned.
                _hostsAddBulk(Hosts,password, ref ltask);
            });
            // Returned before the work is finished; its ret and status fill in later.
            return ltask;
        }

         /// <summary>
         /// Remove a host from the DB
         /// </summary>
         /// <param name="lGuid"></param>
         /// <returns></returns>
        private void _destroyHost(Guid lguid,ref pxeTask ltask)
        {
            string name = string.Empty;
            try
            {
                // The owning agent's GUID is read before removal, because the host entry can no
                // longer be looked up after Globals.Hosts.Remove.
                Guid agent = Globals.Hosts[lguid].pxeGUID;
 
               // The name is captured now for the log line written after removal.
               name = Globals.Hosts[lguid].fullyQualifiedDomainName;

                // A host joined to vCenter is removed there first, so an exception from vCenter
                // leaves the host still in the local list.
                if (Globals.Hosts[lguid].joined2vCenter())
                {
                    Globals.Hosts[lguid].getVCenter().RemoveHost(lguid);
                }

                // From here on, lookups by lguid no longer find the host, which is why agent and
                // name were read earlier.
                Globals.Hosts.Remove(lguid);
             
                // Uses the agent GUID saved before removal to tell the former owner.
                Globals.Agents[agent].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.removed, lguid));
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.removed,lguid));
                Globals.log.InfoFormat("Host {0} GUID {1} removed", name,lguid);
                // true only when vCenter removal, local removal and both notifications all
                // finished.
                ltask.ret = true;     
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if(ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Existing Host
        /// </summary>
        /// <param name="lGuid"></param>
        /// <param name="ltask"></param>
        private void _existHost(Guid lGuid,ref pxeTask ltask)
        {
            try
            {
                // If exist throws, the catch also yields false, so the caller sees the same result
                // as for an unknown GUID.
                ltask.ret = Globals.Hosts.exist(lGuid);

            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if(ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        
        }

        /// <summary>
        /// Retreive Host configuration from server
        /// </summary>
        /// <param name="lguid"></param>
        /// <returns></returns>
        private void _getHost(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // Returns a new pxeHostFields built from the host, the same shape the add and
                // update calls accept.
                ltask.ret = new pxeHostFields(Globals.Hosts[lguid]);

            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Returns the host's ConfigBundle, the backup that _setHostActiveBackup makes active. ret
        /// is null on any failure.
        /// </summary>
        private void _getHostActiveBackup(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                ltask.ret = Globals.Hosts[lguid].ConfigBundle;

            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        private void _getHostBackupFile(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                
                // Each backup file request is logged with the requester's address and the host
                // GUID.
                Globals.log.InfoFormat("{0} request Hosts state File {1}", getRequesterIpAddress(ltask),lguid.ToString());
                // The result is whatever GetBackupFile returns for this host.
                ltask.ret = Globals.Hosts[lguid].GetBackupFile();
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }

        }
        private void _getHostBackupList(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // Returns the host's list of stored backups, or null if the lookup or the call
                // throws.
                ltask.ret = Globals.Hosts[lguid].GetBackupArrayList();
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        
        }
        /// <summary>
        /// Returns pxeHostFields for the hosts the caller may see. An agent gets only the hosts
        /// whose pxeGUID equals its ID; any other client gets every host.
        /// </summary>
        private void _getHosts(ref pxeTask ltask)
        {
            try
            {
                pxeHostFields[] lhf = null;
                int lcount = 0;

                // determine if the client is an agent or a "standard" client
                bool isAgent = Globals.Agents.exist(ltask.client);

                // count the host for this agent
                if (isAgent)
                {
                    // The array is sized from this count before the loop, so it must match the
                    // number of hosts that pass the pxeGUID filter below.
                    lcount = Globals.Hosts.CountForAgent(ltask.client);
                    // An agent with no hosts gets null, not an empty array. The finally still
                    // marks the task as success.
                    if (lcount == 0)
                    {
                        ltask.ret = null;
                        return;
                    }
                }
                else
                {
                    // A non-agent client gets one slot per host in the list.
                    lcount = Globals.Hosts.Count;
                }

                // Example: hosts A and C belong to agent X and B belongs to agent Y. For X, lcount
                // is 2 and i fills slots 0 and 1. For a client, lcount is 3 and slot j mirrors
                // list position j.
                lhf = new pxeHostFields[lcount];
                int i = 0;
                // return for each host the configuration for an agent or all host if it's a "standard" client
                for (int j = 0; j < Globals.Hosts.Count; j++)
                {
                    // Agents need the separate packing index i, because matching hosts can sit
                    // anywhere in the list.
                    if (isAgent)
                    {
                        if (Globals.Hosts[j].pxeGUID == ltask.client)
                            lhf[i++] = new pxeHostFields(Globals.Hosts[j]);
                    }
                    else
                    {
                        // Clients use the list position directly, since every host is copied.
                        lhf[j] = new pxeHostFields(Globals.Hosts[j]);
                    }
                }
                // ret is the array, or null through the early return or the catch.
                ltask.ret = lhf;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }

        }
        private void _getHostStatus(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // Status is a different property from hostStatus, which _getHostSystemStatus
                // returns.
                ltask.ret = Globals.Hosts[lguid].Status;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            
            }
        }
        private void _getHostSystemStatus(Guid lguid, ref pxeTask ltask)
        {

            try
            {
                // Returns the hostStatus object, the same payload that _resetMessage and
                // _setHostStatus send to clients.
                ltask.ret = Globals.Hosts[lguid].hostStatus;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status= pxeTaskStatus.success;
                    }

        }
        private void _hostBootMode(Guid lGuid, pxeBootMode lBootMode,ref pxeTask ltask)
        {
            try
            {
                // The boot mode is set first, so the log line below reads back the value now
                // stored on the host.
                Globals.Hosts[lGuid].setBootMode(lBootMode);
                Globals.log.InfoFormat("Host {0} GUID {1} bootmode modified to {2} from {3}", Globals.Hosts[lGuid].hostName, Globals.Hosts[lGuid].GUID,
                   Globals.Hosts[lGuid].bootMode, getRequesterIpAddress(ltask));
                // The agent is reached through the host's getAgent, not through Globals.Agents,
                // and is sent only the GUID as an updated notice.
                Globals.Hosts[lGuid].getAgent().AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, lGuid));
                // Clients get the same updated notice, so both sides re-read the host.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, lGuid));
                ltask.ret = true;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }

        }
        private void _hostIsOnline(Guid lguid,ref pxeTask ltask)
        {
            try
            {

                // The online report is logged before the state change, so it stays in the log even
                // if GoOnline throws.
                Globals.log.InfoFormat("{0} report Host GUID {1} go online  ", getRequesterIpAddress(ltask), lguid);
                // GoOnline(true) marks the host online; _configureHost calls it with false to
                // restart configuration.
                Globals.Hosts[lguid].GoOnline(true);
                ltask.ret = true;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        
        }
        private void _hostPower(Guid lguid, pxeBladePowerState powerState,ref pxeTask ltask)
        {
            try
            {
                // ret is whatever hostPower returns for the requested power state, or false if the
                // lookup or the call throws.
                ltask.ret = Globals.Hosts[lguid].hostPower(powerState);
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        
        }
        private void _hostReconnect(Guid lguid,string password,ref pxeTask ltask)
        {
            try
            {
                // The host name is read here too, so an unknown GUID throws before any reconnect
                // is tried.
                Globals.log.InfoFormat("{0} request host {1} to reconnect to vcenter  ", getRequesterIpAddress(ltask), Globals.Hosts[lguid].hostName);
                // The password is passed to reconnectHost, and its return value becomes the task
                // result.
                ltask.ret = Globals.Hosts[lguid].reconnectHost(password);

            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }

        }
        private void _resetMessage(Guid lGuid,ref pxeTask ltask)
        {
            try
            {
                // this is to  refresh the hostStatus.clients hash
                Globals.Hosts[lGuid].resetMessage(Globals.Clients[ltask.client]);
                // reset the message list of the host
                Globals.log.WarnFormat("{0} send a clear messages for Host {1}", getRequesterIpAddress(ltask), Globals.Hosts[lGuid].hostName);
                // Only clients are told, with the full hostStatus as payload; agents get no notice
                // of cleared messages.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostStatus, pxeUpdateType.updated, lGuid, Globals.Hosts[lGuid].hostStatus));
                ltask.ret = true;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        
        }
        private void _setHostStatus(Guid lGuid, pxeHostStatus lstatus,ref pxeTask ltask)
        {
            try
            {
                // Only the Status field inside hostStatus changes; the rest of the host status
                // object is left as it is.
                Globals.Hosts[lGuid].hostStatus.Status = lstatus;
                // As in _resetMessage, only clients get the updated hostStatus payload.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostStatus, pxeUpdateType.updated, lGuid, Globals.Hosts[lGuid].hostStatus));
                ltask.ret = true;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        [WebMethod(EnableSession = true, Description = "Clear host messages")]
        public bool resetMessage(Guid lguid)
        {

            // Uses the enabledAll session type, where most host calls use the client type.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _resetMessage(lguid, ref ltask);
            // Both paths of _resetMessage store a bool, so the cast holds.
            return (bool)ltask.ret;

        }
        [WebMethod(EnableSession = true, Description = "Clear host messages")]
        public pxeTask resetMessage_task(Guid lguid)
        {

            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
          
            ThreadPool.QueueUserWorkItem(delegate(Object a)
            {
                _resetMessage(lguid, ref ltask);
            });
            return ltask;

        }
        private void _setHostActiveBackup(pxeBackupFile lbck, ref pxeTask ltask)
        {
            try
            {
                // The backup names its own host through HostGUID, so no separate host ID argument
                // is needed.
                Globals.Hosts[lbck.HostGUID].setConfigBundle(lbck);
                // Update runs after the bundle is set, so it works on the host with the new bundle
                // already in place.
                Globals.Hosts[lbck.HostGUID].Update();
                Globals.log.InfoFormat("Backup {0} set active for host {1} from {2}   ", lbck.GUID.ToString(), lbck.HostGUID.ToString(), getRequesterIpAddress(ltask));
                // Returns the bundle the host holds after the change, not the argument object, so
                // callers see what was actually stored.
                ltask.ret = Globals.Hosts[lbck.HostGUID].ConfigBundle;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        [WebMethod(EnableSession = true, Description = "Set Host a hoststate backup active and reset password")]
        public pxeBackupFile setHostActiveBackup(pxeBackupFile lbck)
        {
            // Sync path; ret is the stored bundle or null on failure.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _setHostActiveBackup(lbck, ref ltask);
            return (pxeBackupFile)ltask.ret;

        }
        [WebMethod(EnableSession = true, Description = "Set Host a hoststate backup active and reset password")]
        public pxeTask setHostActiveBackup_task(pxeBackupFile lbck)
        {
            // Async path; callers read the bundle from the task once it completes.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(Object a)
            {
                _setHostActiveBackup(lbck, ref ltask);
            });
            return ltask;
        }
        private void _hostUpdate(pxeHostFields Host, ref pxeTask ltask)
        {
            try
            {
                // The host is found by the GUID inside the submitted fields, so the GUID itself
                // cannot be changed through this call.
                Guid lguid = Host.GUID;

                // The current agent is saved before the update, because UpdateFromWebService may
                // give the host a new pxeGUID.
                Guid agent = Globals.Hosts[lguid].pxeGUID;

                Globals.Hosts[lguid].UpdateFromWebService(Host);
                // The submitted fields are applied first, then Update runs on the changed host.
                Globals.Hosts[lguid].Update();
                Guid newAgent = Globals.Hosts[lguid].pxeGUID;

                // Example: if a host moves from agent X to agent Y, X gets removed and Y gets add
                // with the full fields. If it stays with X, X gets only an updated notice with the
                // GUID.
                if (agent != newAgent)
                {
                    Globals.Agents[agent].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.removed, Host.GUID));
                    Globals.Agents[newAgent].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.add, Host.GUID, Host));
                }
                else
                {
                    Globals.Agents[newAgent].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, Host.GUID));

                }
                // Clients get an updated notice in both cases, since they list every host whatever
                // its agent.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, Host.GUID));
                Globals.log.InfoFormat("Host {0} GUID {1} modified  ", Host.Hostname, Host.GUID);

                ltask.ret = true;

            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;

            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            
            }
        }
        /// <summary>
        /// Update ESXi configuration
        /// </summary>
        /// <param name="Host"></param>
        /// <returns></returns>
         [WebMethod(EnableSession = true, Description = "Update ESXi configuration")]
        public bool  hostUpdate(pxeHostFields Host)
         {
             // Sync path; both paths of _hostUpdate store a bool, so the cast holds.
             pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
             _hostUpdate(Host,ref ltask);
             return (bool)ltask.ret;

        }
        /// <summary>
        /// Update ESXi configuration
        /// </summary>
        /// <param name="Host"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Update ESXi configuration")]
        public pxeTask hostUpdate_task(pxeHostFields Host)
        {
            // Async path; the submitted fields are captured by the delegate and applied later on a
            // pool thread.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(Object a)
            {
                _hostUpdate(Host, ref ltask);
            });

            return ltask;

        }
        /// <summary>
        /// Clear the ESXi configuration
        /// </summary>
        /// <param name="lGuid"></param>
        /// <returns></returns>
         private void _configureHost(Guid lguid, ref pxeTask ltask)
         {
             try
             {
                 // Configuration restarts unless the host is stateful and already has a
                 // ConfigBundle. Example: stateful with a bundle gives false; stateful without
                 // one, or any other type, goes on.
                 if (Globals.Hosts[lguid].ConfigBundle == null || Globals.Hosts[lguid].installationType != pxeInstallationType.stateful)
                 {
                     // Only the restart branch is logged; a refusal leaves no log line.
                     Globals.log.InfoFormat("{0} Host GUID {1} started to configure", getRequesterIpAddress(ltask), lguid);
                     // clear the status to restart the state process
                     Globals.Hosts[lguid].GoOnline(false);
                     // true here means GoOnline(false) was called.
                     ltask.ret = true;
                 }
                 else
                 {
                     // A refusal returns false without calling taskInError, so the task still ends
                     // as success.
                     ltask.ret = false;
                 }

             }
             catch (Exception ec)
             {
                 ltask.taskInError(ec);
                 ltask.ret = false;
             }
             finally
             {
                 if(ltask.status == pxeTaskStatus.running)
                     ltask.status = pxeTaskStatus.success;
             }

         }

        /// <summary>
        /// Wake on lan one host
        /// </summary>
        /// <param name="lguid"></param>
        /// <param name="ltask"></param>
        private void _hostWOL(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // The host name is looked up here, so an unknown GUID throws before anything is
                // queued.
                Globals.log.InfoFormat("  {0} request WOL for host GUID {1} ", getRequesterIpAddress(ltask), Globals.Hosts[lguid].hostName);
                // Nothing is sent to the host from here; a WOL pxeUpdate is queued for the host's
                // agent, found through its pxeGUID.
                Globals.Agents[Globals.Hosts[lguid].pxeGUID].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.WOL, lguid));
                // Clients get the same WOL notice.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.WOL, lguid));
                ltask.ret = true;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Wake on lan one host
        /// </summary>
        /// <param name="lguid"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Request a Host Wake on lan ")]
        public bool hostWOL(Guid lguid)
        {
            // Sync path; both branches of _hostWOL store a bool.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _hostWOL(lguid, ref ltask);
            return (bool)ltask.ret;
        }
        /// <summary>
        /// Wake on lan one host async
        /// </summary>
        /// <param name="lguid"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Request a Host Wake on lan ")]
        public pxeTask hostWOL_task(Guid lguid)
        {
            // Async path; the queued WOL is still delivered only through the update lists.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(Object a)
            {
                _hostWOL(lguid, ref ltask);
            });
            return ltask;
        }

        /// <summary>
        /// Join ESXi to vCenter
        /// </summary>
        /// <param name="ltask"></param>
        /// <param name="lguid"></param>
        private void _vCenterAddHost(Guid lguid, ref pxeTask ltask)
        {
            try
            {

                // A false result from join2vCenter is turned into an exception below, so a failed
                // join goes through taskInError like any other error.
                if (Globals.Hosts[lguid].join2vCenter())
                {
                    // Clients are told only after a successful join; no agent update is sent.
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, lguid));
                    Globals.log.InfoFormat("Host {0} GUID {1} joined  ", Globals.Hosts[lguid].hostName, lguid);
                    ltask.ret = true;
                }
                else
                {
                    //Host Not joined
                    throw new Exception(String.Format("Host {0} GUID {1} joined failed", Globals.Hosts[lguid].hostName, lguid));
                }

            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Join ESXi to vCenter
        /// </summary>
        /// <param name="ltask"></param>
        /// <param name="lguid"></param>
        [WebMethod(EnableSession = true, Description = "Join ESX Host to vCenter")]
        public bool  vCenterAddHost(Guid lguid)
        {
            // Sync path; ret is true only when the join succeeded.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _vCenterAddHost(lguid, ref ltask);
           return (bool) ltask.ret;

        }
        /// <summary>
        /// Join ESXi to vCenter
        /// </summary>
        /// <param name="ltask"></param>
        /// <param name="lguid"></param>
        [WebMethod(EnableSession = true, Description = "Join ESX Host to vCenter")]
        public pxeTask vCenterAddHost_task(Guid lguid)
        {
            // Async path; a failed join shows up through the task's error set by taskInError.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(Object a)
            {
                _vCenterAddHost(lguid, ref ltask);
            });
            return ltask;
            
        }
        private void _setHostNetworkState(Guid lGuid, pxeHostNetworkState networkState,ref pxeTask ltask)
        {
            try
            {
                // The reported network state goes to checkHostStatus; this method publishes no
                // update itself.
                Globals.Hosts[lGuid].checkHostStatus(networkState);
               
                // true only means checkHostStatus did not throw.
                ltask.ret= true;
            }
            catch (Exception ec)
            {
                 ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        private void _setHostPassword(Guid lguid, string password, ref pxeTask ltask)
        {
            try
            {

                // The in-memory password is set first, then the config bundle is cleared, then the
                // host is written to the database. An exception part way leaves the earlier steps
                // applied.
                Globals.Hosts[lguid].setPassword(password, true);
                Globals.Hosts[lguid].clearConfigBundle();
                // The database is written from the host object after both in-memory changes.
                Globals.DBSQL.SetHostPassword(Globals.Hosts[lguid]);
                ltask.ret = true;
            }
            catch (Exception ec)
            {
                ltask.taskInError(ec);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running)
                    ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Set ESXi password and remove it from the vCenter
        ///  
        /// </summary>
        /// <param name="lGuid"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Set Host password and remove the host from vcenter if exist")]
        public bool setHostPassword(Guid lguid, string password)
        {
            // Sync path; ret is true only when all three steps finished.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _setHostPassword(lguid, password, ref ltask);
            return (bool)ltask.ret;
        
        }
        /// <summary>
        /// Set ESXi password and remove it from the vCenter
        ///  
        /// </summary>
        /// <param name="lGuid"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true, Description = "Set Host password and remove the host from vcenter if exist")]
        public pxeTask setHostPassword_task(Guid lguid, string password)
	    {
            // Async path; the password is captured by the delegate until the pool thread runs.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
          
            ThreadPool.QueueUserWorkItem(delegate(Object a)
            {
                _setHostPassword(lguid, password, ref ltask);
            });
            return ltask;
       
	     }
			
        #endregion

    }
}
