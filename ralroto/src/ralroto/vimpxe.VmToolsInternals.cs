/*
 * Part of the vimpxe web service that manages the VMware Tools packages held in Globals.vmTools.
 * Public web methods take the client id from the session and either run the work inline
 * (vmToolsUpdate) or queue it on the thread pool and return a pxeTask at once. Uploads and
 * downloads move a file in numbered splits through one entry per client in Globals.buffer. An add
 * or get call opens the entry, each split call then moves one piece, and the last split closes the
 * entry. Each worker stores its outcome in ltask.ret and turns a still-running task into success
 * in its finally block.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Collections.Generic;
using System.Security;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace ralroto
{
    public partial class vimpxe : ralroto_base
    {   
        #region WEB SERVICE

        /// <summary>
        /// Runs on the calling thread; _vmToolsUpdate sets ret to true or false on both paths, so
        /// the unboxing cast holds.
        /// </summary>
        [WebMethod(Description = "Update a single VMware Tools ", EnableSession = true)]
        public bool vmToolsUpdate(pxeVMwareTool lvmTools)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _vmToolsUpdate(lvmTools, ref ltask);
            return (bool)ltask.ret;
        }

        /// <summary>
        /// The task is registered with Globals.taskManager before the worker is queued, so the
        /// caller gets the task object back before the pool thread fills in ret and status.
        /// </summary>
        [WebMethod(Description = "Update a single VMware Tools ", EnableSession = true)]
        public pxeTask vmToolsUpdate_task(pxeVMwareTool lvmTools)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                _vmToolsUpdate(lvmTools, ref ltask);
            });
            return ltask;
        }
             
        /// <summary>
        /// Same queued pattern as vmToolsUpdate_task; the result becomes true once the entry is
        /// removed and Globals.updateAll has been called.
        /// </summary>
        [WebMethod(Description = "Remove a single VMtools", EnableSession = true)]
        public pxeTask vmToolsRemove_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                _vmToolsRemove(lguid, ref ltask);
            });
            return ltask;
        }

     #endregion
    
        #region THREAD

        /// <summary>
        /// Returns every tool entry as an array; on failure ret is null and the task is failed.
        /// </summary>
        private void _getvmTools(ref pxeTask ltask)
        {
            try
            {
                pxeVMwareTool[] ls = (pxeVMwareTool[])Globals.vmTools.ConvertToArray();
                ltask.ret = ls;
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
        /// Looks the tool up by Guid through the collection indexer; any exception from the lookup
        /// fails the task with ret null.
        /// </summary>
        private void _getvmTool(Guid vmToolsGuid, ref pxeTask ltask)
        {
            try
            {
                ltask.ret = Globals.vmTools[vmToolsGuid];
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
        /// Starts a download. An existing buffer entry for this client is removed first, so a new
        /// request replaces an unfinished transfer instead of failing. The new entry is built in
        /// download mode for file.GUID under Settings.pathVMwareTools, and the pieces are then
        /// fetched one by one through _getvmToolsFileSplit.
        /// </summary>
        private void _getvmToolsFile(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                if (Globals.buffer.exist(ltask.client))
                {
                    Globals.log.InfoFormat("Overwrite VMware Tools download build:{0} size{1} MD5{2}", file.version, file.Size, file.MD5);
                    Globals.buffer.Remove(ltask.client, false);
                }
                Globals.log.InfoFormat("Retrieve VMware Tools build:{0} size{1} MD5{2}", file.version, file.Size, file.MD5);
                Globals.buffer.Add(new pxeUploadFileSplitted(ltask.client, file.GUID, lSplitInfo, Settings.pathVMwareTools, FileSplitMode.download));
                Globals.log.InfoFormat("Start download VMware Tools build:{0} size{1} MD5{2}", file.version, file.Size, file.MD5);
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

        private void _getvmToolsFileSplit(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                // Requires an entry opened by _getvmToolsFile for this client.
                if (!Globals.buffer.exist(ltask.client)) throw new Exception("No Download is running");

                // Split numbers are zero-based, so the log shows split + 1: split 0 of 4 reads as
                // part 1 of 4.
                Globals.log.InfoFormat("{5} Download VMware Tools build:{0} size{1} MD5{2} Part{3}\\{4}", file.version, file.Size, file.MD5, lSplitInfo.split + 1, lSplitInfo.totalNumberSplit, getRequesterIpAddress(ltask));
                
                byte[] vector = Globals.buffer[ltask.client].getBuffer(lSplitInfo.split);
                // The piece is read before the entry is removed. After the last one (split 3 when
                // numSplit is 4), a further request fails with No Download is running.
                if (lSplitInfo.split == Globals.buffer[ltask.client].numSplit - 1) Globals.buffer.Remove(ltask.client, true);
                ltask.ret = vector;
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
        /// Opens an upload entry; only one transfer per client may exist, so any open upload or
        /// download entry makes this fail with ret false.
        /// </summary>
        private void _vmToolsAdd(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                if (Globals.buffer.exist(ltask.client)) throw new Exception("Another Upload is running");

                Globals.log.InfoFormat("{3} Uploading VMware Tools build:{0} size{1} MD5{2}", file.version, file.Size, file.MD5, getRequesterIpAddress(ltask));
                Globals.buffer.Add(new pxeUploadFileSplitted(ltask.client, file.GUID, lSplitInfo, Settings.pathVMwareTools,FileSplitMode.upload));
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
        /// Stores one uploaded piece. An Add result of -1 discards the whole entry and returns
        /// false, so the client must start again from _vmToolsAdd.
        /// </summary>
        private void _vmToolsAddSplit(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                if (!Globals.buffer.exist(ltask.client)) throw new Exception("Upload not allowed");
                
                Globals.log.InfoFormat("{3} Uploading VMware Tools build:{0} Part {1}/{2}", file.version, lSplitInfo.split + 1, lSplitInfo.totalNumberSplit, getRequesterIpAddress(ltask));

                if (Globals.buffer[ltask.client].Add(lbuffer, lSplitInfo.split) != -1)
                {
                    // On the last piece, the assembled MD5 is compared with file.MD5 as an exact
                    // string. Only a match adds the file to Globals.vmTools and announces it
                    // through updateAll; a mismatch drops the entry.
                    if (lSplitInfo.split == Globals.buffer[ltask.client].numSplit - 1)
                    {
                        string md5 = string.Empty;
                        md5 = Globals.buffer[ltask.client].getmd5();
                        GC.Collect();
                        if (md5 == file.MD5)
                        {
                            Globals.vmTools.Add(file, Globals.buffer[ltask.client].getBuffer());
                            Globals.updateAll(pxeUpdateObject.vmWareTool, pxeUpdateType.add, file.GUID);
                            Globals.buffer.Remove(ltask.client, true);
                            GC.Collect();
                        }
                        else
                        {
                            Globals.buffer.Remove(ltask.client, false);
                            GC.Collect();
                            ltask.ret = false;
                            // Returning early skips the true assignment below, and finally still
                            // marks the task success, so a hash mismatch ends as success with ret
                            // false.
                            return;
                        }
                    }
                    lbuffer = null;
                    GC.Collect();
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

        /// <summary>
        /// Removes the entry from Globals.vmTools first; if that throws, nothing is logged, no
        /// update is sent and ret is false.
        /// </summary>
        private void _vmToolsRemove(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                Globals.vmTools.Remove(lguid);
                Globals.log.InfoFormat("VMTools {0} removed from client {1}", lguid.ToString(),getRequesterIpAddress(ltask));
                Globals.updateAll(pxeUpdateObject.vmWareTool, pxeUpdateType.removed, lguid);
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
        /// Writes the tool to the database through Globals.DBSQL first, then copies only Note into
        /// the entry held in Globals.vmTools before announcing the change.
        /// </summary>
        private void _vmToolsUpdate(pxeVMwareTool lvmTools, ref pxeTask ltask)
        {
            try
            {
                Globals.DBSQL.UpdateVMwareTool(lvmTools);
                Globals.vmTools[lvmTools.GUID].Note = lvmTools.Note;
                Globals.updateAll(pxeUpdateObject.vmWareTool, pxeUpdateType.updated, lvmTools.GUID);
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
        
    }
}
