/*
 * Serves web operations for ESXi host update packages, blade systems, vCenter entries, task
 * polling and read-only settings, all working on shared state in Globals. Most operations come in
 * pairs: a synchronous method runs the private worker inline, and a _task variant registers the
 * task with Globals.taskManager, queues the same worker on the thread pool and returns at once.
 * Workers put their result in ltask.ret and report exceptions through taskInError. Changes are
 * pushed to other sessions through Globals.updateAll or Globals.Clients.AddUpdate. An update
 * upload starts with the add step, then sends every part to the split step.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Collections.Generic;
using System.Threading;
using System.IO;

namespace ralroto
{
    public partial class vimpxe : ralroto_base
    {

        #region get host Update

        /// <summary>
        /// Returns the raw bytes of the metadata file for the pool that update lguid belongs to.
        /// Updates that share a poolGuid share one file, named "meta_" plus that pool GUID. If no
        /// such file exists, ret is left as it was and the task still ends as success.
        /// </summary>
        private void _getUpdateMetadata(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // Looking up lguid in Globals.UpdatesESXi comes first, so an unknown GUID fails
                // here and goes to the catch before any file is touched.
                string filemeta = Path.Combine(Settings.pathHostUpdates, "meta_" + Globals.UpdatesESXi[lguid].poolGuid.ToString());
                if (File.Exists(filemeta))
                {
                    
                    // FileShare.Read lets other readers open the same metadata file while this one
                    // is open.
                    FileStream fs = new FileStream(filemeta, FileMode.Open, FileAccess.Read, FileShare.Read);
                    Int32 len = Convert.ToInt32(fs.Length);
                    byte[] tmpBuffer = new byte[len];
                    // A single Read call for the whole length. With len bytes allocated, the
                    // buffer ends up holding the file as it stood when it was opened.
                    fs.Read(tmpBuffer, 0, len);
                    fs.Close();
                    ltask.ret = tmpBuffer;
                }
            }
            catch (Exception ex)
            {
                // Errors set ret to null rather than leaving a partial buffer behind.
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                
                // Every worker ends this way. Success is only set if the task is still running, so
                // any other status reached in the catch, or before the worker started, is kept.
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Takes a snapshot array of all known ESXi update packages so the caller gets it detached
        /// from the live collection.
        /// </summary>
        private void _getUpdatesESXi(ref pxeTask ltask)
        {
            try
            {
                pxeUpdateESXi[] k = Globals.UpdatesESXi.ConvertToArray();
                ltask.ret = k;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        #endregion

        #region add ESXi Update

        /// <summary>
        /// First step of an update upload. It logs the declared build, size and MD5, then registers
        /// an upload buffer for the requesting client in upload mode, aimed at the host update
        /// folder. The metadata file for the update's pool is written only if it does not exist
        /// yet, so the first update of a pool provides the metadata for all later ones. The update
        /// itself is not added to Globals.UpdatesESXi here; that only happens in _UpdateESXiSplit
        /// once the last part passes the MD5 check.
        /// </summary>
        private void _UpdateESXiAdd(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                Globals.log.InfoFormat("Uploading Update ESXi build:{0} size{1} MD5{2}", file.property.version, file.property.Size, file.property.MD5);
                // The buffer is keyed by ltask.client. _UpdateESXiSplit refuses parts from any
                // client without an entry here, so this call has to come before any part is sent.
                Globals.buffer.Add(new pxeUploadFileSplitted(ltask.client, file.GUID, lSplitInfo, Settings.pathHostUpdates, FileSplitMode.upload));
                string filemeta = Path.Combine(Settings.pathHostUpdates, "meta_" + file.poolGuid.ToString());
                if (File.Exists(filemeta) == false)
                {
                    // FileMode.Create together with the existence check above means an existing
                    // pool metadata file is never overwritten.
                    FileStream fs = new FileStream(filemeta, FileMode.Create);
                    fs.Write(file.MetadataBin, 0, file.MetadataBin.Length);
                    fs.Close();
                }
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
            }
        }

        #endregion

        #region ESXi update remove

        /// <summary>
        /// Removes one update package by GUID, logs the requester's address, then notifies other
        /// sessions with that GUID as a removal.
        /// </summary>
        private void _updateESXiRemove(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                Globals.UpdatesESXi.Remove(lguid);
                Globals.log.InfoFormat("Update ESXi {0} removed from client {1}   ", lguid.ToString(), getRequesterIpAddress(ltask));
                Globals.updateAll(pxeUpdateObject.ESXiUpdate, pxeUpdateType.removed, lguid);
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
            }
        }

   

        /// <summary>
        /// Removes every update package whose poolGuid equals lguid. For example, three updates in
        /// pool P and one in pool Q leave only the Q update.
        /// </summary>
        private void _updateESXiRemovePool(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // The GUIDs are collected first and removed in a second loop, so
                // Globals.UpdatesESXi is not changed while the foreach is enumerating it.
                List<Guid> movetoremove = new List<Guid>();
                foreach (pxeUpdateESXi k in Globals.UpdatesESXi)
                {
                    if (k.poolGuid == lguid)
                    {
                        movetoremove.Add(k.GUID);
                        Globals.log.InfoFormat("Update ESXi {0} pool {1} removed from client {2}   ", k.GUID, lguid.ToString(), getRequesterIpAddress(ltask));
                    }
                }
                foreach (Guid k1 in movetoremove)
                {
                    Globals.UpdatesESXi.Remove(k1);
                }
                // One removal notification is sent for the whole pool with Guid.Empty instead of
                // one per update. It is sent even when no update matched.
                Globals.updateAll(pxeUpdateObject.ESXiUpdate, pxeUpdateType.removed, Guid.Empty);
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
            }
        }

        #endregion

        #region upload ESXi update

        /// <summary>
        /// Receives one part of an update upload into the client's buffer, at index
        /// lSplitInfo.split. The upload is finished when the part whose index equals numSplit - 1
        /// arrives, not when the count of received parts reaches numSplit, so the last part has to
        /// be sent last. With numSplit = 4, parts 0, 1 and 2 only store data, and part 3 triggers
        /// the MD5 check and registration.
        /// </summary>
        private void _UpdateESXiSplit(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                // Without a buffer registered by _UpdateESXiAdd for this client, the part is
                // rejected and the task ends in error.
                if (Globals.buffer.exist(ltask.client) == false) throw new Exception("Upload not allowed");
                // The part number in the log is shown 1-based, so split 0 of 4 is logged as "Part
                // 1/4".
                Globals.log.InfoFormat("Uploading  Update ESXi build:{0} Part {1}/{2}", file.property.version, lSplitInfo.split + 1, lSplitInfo.totalNumberSplit);
                long res;
                // A result of -1 from the buffer means the part was not accepted. The else branch
                // then drops the whole buffer, so the upload has to start again from
                // _UpdateESXiAdd.
                if ((res = Globals.buffer[ltask.client].Add(lbuffer, lSplitInfo.split)) != -1)
                {
                    if (lSplitInfo.split == Globals.buffer[ltask.client].numSplit - 1)
                    {
                        string md5 = string.Empty;
                        // The MD5 is taken over everything gathered in the client's buffer.
                        md5 = Globals.buffer[ltask.client].getmd5();
                        GC.Collect();
                        // The comparison ignores case, so an uppercase hex digest from the client
                        // matches a lowercase one computed here.
                        if (String.Compare(md5, file.property.MD5, true) == 0)
                        {
                            // The update becomes visible only after the checksum matches. The
                            // broadcast sends the stored instance from Globals.UpdatesESXi rather
                            // than the argument.
                            Globals.UpdatesESXi.Add(file);
                            Globals.updateAll(pxeUpdateObject.ESXiUpdate, pxeUpdateType.add, file.GUID, Globals.UpdatesESXi[file.GUID]);
                            // On success the buffer is removed with true, on MD5 failure with
                            // false. That flag is the only difference between the two removals.
                            Globals.buffer.Remove(ltask.client, true);
                            GC.Collect();
                        }
                        else
                        {
                            Globals.buffer.Remove(ltask.client, false);
                            GC.Collect();
                            ltask.ret = false;
                            Globals.log.Error("Uploading update MD5 error");
                            // Throwing sends control to the catch, which marks the task as failed,
                            // so the ret assigned just above is overwritten with false there as
                            // well.
                            throw new Exception("MD5 check error");
                        }
                    }
                    lbuffer = null;
                    GC.Collect();
                    // Every accepted part that is not the failing last part returns true,
                    // including the intermediate ones.
                    ltask.ret = true;
                }
                else
                {
                    Globals.buffer.Remove(ltask.client, false);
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
            }
        }

        #endregion

        #region ESXi Update update

        /// <summary>
        /// Copies only the property block of the given update onto the stored entry, then saves it.
        /// The in-memory change happens before the database call. If UpdateUpdateESXi reports
        /// anything other than exactly 1, ret is false and no notification is sent, but the stored
        /// property stays changed.
        /// </summary>
        private void _UpdateESXiUpdate(pxeUpdateESXi lupdateESXi, ref pxeTask ltask)
        {
            try
            {
                Globals.UpdatesESXi[lupdateESXi.GUID].property = lupdateESXi.property;
                if (Globals.DBSQL.UpdateUpdateESXi(lupdateESXi) == 1)
                {
                    Globals.updateAll(pxeUpdateObject.ESXiUpdate, pxeUpdateType.updated, lupdateESXi.GUID);
                    ltask.ret = true;
                }
                else
                {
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
            }
        }

        #endregion

        #region Cisco Blade

        /// <summary>
        /// From here to the vCenter region the blade operations follow the same pattern. A
        /// synchronous method builds a pxeTask from the client session, runs the worker inline and
        /// casts ret to its return type. A _task method instead registers the task with
        /// Globals.taskManager and queues the worker.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get all Blades")]
        public pxeBladeSystem[] getBlades()
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _getBlades(ref ptask);
            // The cast depends on the worker's convention: ret is null on error, so the caller
            // receives null rather than an exception.
            return (pxeBladeSystem[])ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get Blade with Guid")]
        public pxeBladeSystem getBlade(Guid lguid)
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _getBlade(lguid, ref ptask);
            return (pxeBladeSystem)ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Add a new blade")]
        public Boolean bladeAdd(pxeBladeSystem lblade, string password)
        {
            pxeTask ptask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
            _bladeAdd(lblade, password, ref ptask);
            // On error the worker sets ret to false, so unboxing to bool here gets a value on both
            // paths.
            return (bool)ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "update Blade")]
        public Boolean bladeUpdate(pxeBladeSystem lblade, string password)
        {
            pxeTask ptask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
            _bladeUpdate(lblade, password, ref ptask);
            return (bool)ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Remove Blade")]
        public Boolean bladeRemove(Guid lblade)
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _bladeRemove(lblade, ref ptask);
            return (bool)ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Enable Blade")]
        public Boolean bladeEnable(Boolean lenable, Guid lblade)
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _bladeEnable(lenable, lblade, ref ptask);
            return (bool)ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get enclosures tree")]
        public pxeBladeClassObjects[] getBladesTree(Boolean refresh)
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _getBladesTree(refresh, ref ptask);
            return (pxeBladeClassObjects[])ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get enclosure tree")]
        public pxeBladeClassObjects getBladeTree(Guid lguid, Boolean refresh)
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _getBladeTree(lguid, refresh, ref ptask); 
            return (pxeBladeClassObjects)ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get all Blades")]
        public pxeTask getBlades_task()
        {
            // The worker runs on a thread-pool thread after this method has returned. The
            // anonymous delegate captures the local ptask, and `ref ptask` inside it refers to
            // that captured variable. The outcome is read afterwards by polling getTask.
            pxeTask ptask= Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _getBlades(ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "Get Blade with Guid")]
        public pxeTask getBlade_task(Guid lguid)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _getBlade(lguid, ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "Add a new blade")]
        public pxeTask bladeAdd_task(pxeBladeSystem lblade, string password)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _bladeAdd(lblade, password, ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "update Blade")]
        public pxeTask bladeUpdate_task(pxeBladeSystem lblade, string password)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _bladeUpdate(lblade, password, ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "Remove Blade")]
        public pxeTask bladeRemove_task(Guid lblade)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _bladeRemove(lblade, ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "Enable Blade")]
        public pxeTask bladeEnable_task(Boolean lenable, Guid lblade)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _bladeEnable(lenable, lblade, ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "Get enclosures tree")]
        public pxeTask getBladesTree_task(Boolean refresh)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _getBladesTree(refresh, ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "Get enclosure tree")]
        public pxeTask getBladeTree_task(Guid lguid, Boolean refresh)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _getBladeTree(lguid, refresh, ref ptask); });
            return ptask;
        }
        /// <summary>
        /// The password travels separately from the blade object and is put into its connectSpec
        /// before the blade is stored. The broadcast carries the argument object itself as the
        /// payload.
        /// </summary>
        private void _bladeAdd(pxeBladeSystem lblade, string password, ref pxeTask ltask)
        {
            try
            {
                lblade.connectSpec.password = password;
                Globals.Blades.Add(lblade);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.blades, pxeUpdateType.add,lblade.GUID, lblade));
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
            }
        }
        /// <summary>
        /// Sets the enabled flag, saves the blade to the database, then broadcasts the blade as
        /// pxeBlade. Looking the blade up by GUID three times assumes it stays present for the
        /// whole call.
        /// </summary>
        private void _bladeEnable(Boolean lenable, Guid lblade, ref pxeTask ltask)
        {
            try
            {
                Globals.Blades[lblade].Enabled = lenable;
                Globals.DBSQL.bladeUpdate(Globals.Blades[lblade]);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.blades, pxeUpdateType.updated, lblade, Globals.Blades[lblade].ToPxeBlade()));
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
            }
        }
        /// <summary>
        /// Removes the blade from Globals.Blades and broadcasts a removal that carries only the
        /// GUID, with no payload.
        /// </summary>
        private void _bladeRemove(Guid lblade, ref pxeTask ltask)
        {
            try
            {
                Globals.Blades.Remove(lblade);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.blades, pxeUpdateType.removed, lblade));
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
            }
        }
        /// <summary>
        /// Updates a blade from a client copy. An empty password keeps the stored one, so a client
        /// can change other fields without sending the password again. A null password is not equal
        /// to string.Empty, so it is assigned as given.
        /// </summary>
        private void _bladeUpdate(pxeBladeSystem lblade, string password, ref pxeTask ltask)
        {
            try
            {
                    if (password == string.Empty)
                        lblade.connectSpec.password = Globals.Blades[lblade.GUID].connectSpec.password;
                    else
                        lblade.connectSpec.password = password;
                
                // ret takes whatever Globals.Blades.update returns, and the notification below is
                // sent whatever that value is. It always carries the stored entry, converted with
                // ToPxeBlade.
                ltask.ret = Globals.Blades.update(lblade);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.blades, pxeUpdateType.updated,lblade.GUID, Globals.Blades[lblade.GUID].ToPxeBlade()));
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        private void _getBlade(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                ltask.ret = Globals.Blades[lguid].ToPxeBlade();
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Returns the array produced by Globals.Blades.toArray(). getBlades casts it to
        /// pxeBladeSystem[].
        /// </summary>
        private void _getBlades(ref pxeTask ltask)
        {
            try
            {
                ltask.ret = Globals.Blades.toArray();
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Builds the tree of every blade in parallel: one thread-pool item per blade, each filling
        /// its own slot of ret. The method then blocks until every item has signalled its event. If
        /// getTree throws for a blade, the error is logged and that slot stays null, so the result
        /// can hold null entries without the task failing.
        /// </summary>
        private void _getBladesTree(Boolean refresh, ref pxeTask ltask)
        {
            try
            {
                // The result array and the event array are both sized from Count at this moment.
                // Blades are reached below by integer index, so index k of each array matches
                // blade k.
                pxeBladeClassObjects[] ret = new pxeBladeClassObjects[Globals.Blades.Count];
                WaitCallback wb = null;
                ManualResetEvent[] threadBladeDone = new ManualResetEvent[Globals.Blades.Count];
                for (int k = 0; k < Globals.Blades.Count; k++)
                {
                    threadBladeDone[k] = new ManualResetEvent(false);
                    // Only one delegate is created and reused for every blade. The blade index
                    // arrives as the boxed state object rather than through the loop variable, so
                    // each item reads its own k.
                    if (wb == null)
                        wb = delegate(object data)
                        {
                            int index = Convert.ToInt32(data);
                            try
                            {
                                ret[index] = Globals.Blades[index].getTree(refresh);
                            } catch (Exception ex1) { Globals.LogException(ex1); }
                            finally
                            {
                                // Set runs in finally, so a blade whose getTree throws still
                                // releases the wait below instead of blocking it forever.
                                threadBladeDone[index].Set();
                            }
                        };
                    ThreadPool.QueueUserWorkItem(wb, k);
                }
                // When there are no blades, WaitAll is skipped, because WaitHandle.WaitAll rejects
                // an empty array. ret is then an empty array.
                if (threadBladeDone.Length > 0)
                    WaitHandle.WaitAll(threadBladeDone);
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
            }
        }
        /// <summary>
        /// Fetches one blade by GUID and returns its tree. The refresh flag is passed straight
        /// through to getTree.
        /// </summary>
        private void _getBladeTree(Guid lguid, Boolean refresh, ref pxeTask ltask)
        {
            try
            {
                ltask.ret = Globals.Blades[lguid].getTree(refresh);
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        #endregion

        #region vCenter

        /// <summary>
        /// The vCenter methods follow the same sync and _task pairing as the blade methods.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get All VMware vCenters Configuration")]
        public pxevCenter[] getVCenters()
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _getVCenters(ref ptask);
            return (pxevCenter[])ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get All VMware vCenters Configuration")]
        public pxeTask getVCenters_task()
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _getVCenters(ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "Disable vCenter")]
        public Boolean vCenterDisable(Guid lvCenter)
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _vCenterDisable(lvCenter, ref ptask);
            return (bool)ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Disable vCenter")]
        public pxeTask vCenterDisable_task(Guid lvCenter)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _vCenterDisable(lvCenter, ref ptask); });
            return ptask;
        }
        [WebMethod(EnableSession = true, Description = "Enable vCenter")]
        public Boolean vCenterEnable(Guid lvCenter)
        {
            pxeTask ptask = new pxeTask(getSession(allowedSessionType.client));
            _vCenterEnable(lvCenter, ref ptask);
            return (bool)ptask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Enable vCenter")]
        public pxeTask vCenterEnable_task(Guid lvCenter)
        {
            pxeTask ptask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _vCenterEnable(lvCenter, ref ptask); });
            return ptask;
        }

        /// <summary>
        /// Returns the array from Globals.vCenter.ConvertToArray(), or null on error.
        /// </summary>
        private void _getVCenters(ref pxeTask ltask)
        {
            try
            {
                ltask.ret = Globals.vCenter.ConvertToArray();
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        /// <summary>
        /// Clears the Enabled flag, logs the change at error level together with the requester's
        /// address, broadcasts the updated entry and then saves it. Here the broadcast comes before
        /// the database write, so other sessions are notified even if vCenterUpdate then throws and
        /// the task fails.
        /// </summary>
        private void _vCenterDisable(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                Globals.vCenter[lguid].Enabled = false;
                Globals.log.ErrorFormat("vCenter  GUID {0} InstanceName:{1} disabled from {2}", lguid, Globals.vCenter[lguid].InstanceName, getRequesterIpAddress(ltask));
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.updated, lguid, Globals.vCenter[lguid].topxevCenter()));
                Globals.DBSQL.vCenterUpdate(Globals.vCenter[lguid]);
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
            }
        }
        /// <summary>
        /// Same as _vCenterDisable but sets Enabled to true, with the same order: log, broadcast,
        /// then save.
        /// </summary>
        private void _vCenterEnable(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                Globals.vCenter[lguid].Enabled = true;
                Globals.log.ErrorFormat("vCenter  GUID {0} InstanceName:{1} enabled from {2}", lguid, Globals.vCenter[lguid].InstanceName, getRequesterIpAddress(ltask));
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.updated, lguid, Globals.vCenter[lguid].topxevCenter()));
                Globals.DBSQL.vCenterUpdate(Globals.vCenter[lguid]);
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
            }
        }
        #endregion


        #region task
        /// <summary>
        /// Returns the task stored under id in Globals.taskManager, for any session kind. Ids above
        /// Lenght, and empty slots, give null.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public pxeTask getTask(int id)
        {
            Guid client_guid = getSession(allowedSessionType.all);
            Globals.log.DebugFormat("Get Task {0} status client {1}", id, client_guid);
            // Lenght is checked first so the indexer is only reached for ids within that bound.
            if (id > Globals.taskManager.Lenght || Globals.taskManager[id] == null) return null;
            else return Globals.taskManager[id];
        }

        /// <summary>
        /// Asks the stored task to abort and returns its result. It returns false for ids above
        /// Lenght or empty slots. The log text is the same as in getTask.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public Boolean abortTask(int id)
        {
            Guid client_guid = getSession(allowedSessionType.all);
            Globals.log.DebugFormat("Get Task {0} status client {1}", id, client_guid);
            if (id > Globals.taskManager.Lenght || Globals.taskManager[id] == null) return false;
            else return Globals.taskManager[id].abort();
        }
        #endregion task

        #region abort upload
        /// <summary>
        /// Returns ret as a bool, the same way the other synchronous wrappers do.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "abort upload")]
        public bool abortUpload()
        {
            pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
            _abortUpload(ref ltask);
            return (bool)ltask.ret;
        }
        [WebMethod(EnableSession = true, Description = "abort upload")]
        public pxeTask abortUpload_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _abortUpload(ref ltask); });
            return ltask;
        }
        #endregion

        #region "About"
        /// <summary>
        /// Returns Settings.about() directly. Unlike the other methods here, it does not set
        /// EnableSession, does not call getSession and does not create a pxeTask.
        /// </summary>
        [WebMethod(Description = "Return Web Service build info")]
        public pxeAboutInfo About()
        {
            return Settings.about();
        }
        #endregion  "about"

        #region getScheduleHostState
        /// <summary>
        /// Runs the schedule worker inline and casts its result to pxeHostStateSchedule.
        /// </summary>
        [WebMethod(EnableSession = true,Description = "Get current schedule settings")]
        public pxeHostStateSchedule getScheduleHostState()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getScheduleHostState(ref ltask);
            return (pxeHostStateSchedule)ltask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get current schedule settings")]
        public pxeTask getScheduleHostState_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _getScheduleHostState(ref ltask); });
            return ltask;
        }

        #endregion

        #region getStandardIsos

        /// <summary>
        /// Returns whatever Settings.getStandardESXiISOs() yields, or null if it throws.
        /// </summary>
        private void _getStandardIsos(ref pxeTask ltask)
        {
            try
            {
                ltask.ret = Settings.getStandardESXiISOs();
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }

        [WebMethod(EnableSession=true, Description = "Get Standard ESXi ISO details")]
        public pxeStandardIso[] getStandardIsos()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getStandardIsos(ref ltask);
            return (pxeStandardIso[])ltask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get Standard ESXi ISO details")]
        public pxeTask getStandardIsos_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _getStandardIsos(ref ltask); });
            return ltask;
        }
        #endregion

        #region getAnacondaPassword
        /// <summary>
        /// This pair checks the session with allowedSessionType.enabledAgent rather than client,
        /// unlike the operations above.
        /// </summary>
        [WebMethod(EnableSession=true, Description="Get Anaconda password")]
        public string getAnacondaPassword()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _getAnacondaPassword(ref ltask);
            return (string)ltask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get Anaconda password")]
        public pxeTask getAnacondaPassword_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(delegate { _getAnacondaPassword(ref ltask); });
            return ltask;
        }
        #endregion

        #region getAgentUpdate
        /// <summary>
        /// The agent-update pair checks the session with allowedSessionType.agent and returns an
        /// array of pxeUpdate.
        /// </summary>
        [WebMethod(EnableSession=true, Description = "Get agent event update")]
        public pxeUpdate[] getAgentUpdate()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.agent));
            _getAgentUpdate(ref ltask);
            return (pxeUpdate[])ltask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get agent event update")]
        public pxeTask getAgentUpdate_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.agent));
            ThreadPool.QueueUserWorkItem(delegate { _getAgentUpdate(ref ltask); });
            return ltask;
        }
        #endregion

        /// <summary>
        /// The client counterpart of getAgentUpdate. It checks a client session and returns ret
        /// cast to pxeUpdate[].
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get client event update")]
        public pxeUpdate[] getClientUpdate()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getClientUpdate(ref ltask);
            return (pxeUpdate[])ltask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get client event update")]
        public pxeTask getClientUpdate_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate { _getClientUpdate(ref ltask); });
            return ltask;
        }

        /// <summary>
        /// The settings pair checks the session with allowedSessionType.enabledAll.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get Global Settings")]
        public pxeGlobalSettings getSettings()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getSettings(ref ltask);
            return (pxeGlobalSettings)ltask.ret;
        }
        [WebMethod(EnableSession = true, Description = "Get Global Settings")]
        public pxeTask getSettings_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate { _getSettings(ref ltask); });
            return ltask;
        }

        /// <summary>
        /// The log verbosity pair also checks the session with allowedSessionType.enabledAll and
        /// casts ret to pxeLogVerbosity.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Get Log Verbosity")]
        public pxeLogVerbosity getLogVerbosity()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getLogVerbosity(ref ltask);
            return (pxeLogVerbosity)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Get Log Verbosity")]
        public pxeTask getLogVerbosity_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate { _getLogVerbosity(ref ltask); });
            return ltask;
        }


    }
}
