/*
 * Exposes build and ESXi host operations as session-enabled SOAP web methods, each wrapping a
 * private worker that reports through a pxeTask. Every operation comes in two forms: a synchronous
 * one that runs the worker inline and unboxes ltask.ret, and a _task form that registers the task
 * with Globals.taskManager and runs the same worker on the thread pool. Build uploads use the
 * "build" session entry: _buildAdd seeds it, and each verified file is marked present by
 * _buildFileAddSplit until the whole build is registered in Globals.Build. Build file uploads and
 * downloads both keep one splitted-file buffer per client in Globals.buffer. Changes to builds are
 * announced to other parties through Globals.updateAll.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Reflection;
using System.Xml.Schema;
using System.Xml.Serialization;
using ralroto.Hosts;
using ralroto.Builds;
using log4net;
using System.Xml.Linq;





namespace ralroto
{
    public partial class vimpxe : ralroto_base
    {

        #region "Build"

        /// <summary>
        /// Synchronous form. The worker fills ltask.ret on the request thread, and the method hands
        /// back the unboxed value.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Reconnect the host to vCenter")]
        public bool hostReconnect(Guid lguid, string password)
        {
            // This task comes straight from the session check and is not added to
            // Globals.taskManager, so only this request ever sees it.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _hostReconnect(lguid, password, ref ltask);
            // Unboxing to bool throws if ret is null, so a worker behind a bool endpoint must
            // leave a bool in ret even when it fails.
            return (bool)ltask.ret;
        }

        /// <summary>
        /// Asynchronous form. The caller gets the pxeTask at once and must follow it up to read
        /// status and ret after the queued worker has run.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Reconnect the host to vCenter")]
        public pxeTask hostReconnect_task(Guid lguid, string password)
        {
            // The task is registered with Globals.taskManager before any work is queued, so it
            // exists as soon as it is returned.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            // The anonymous delegate captures the local ltask, so the worker's ref writes go to
            // the same variable the method returns. The return does not wait for the worker.
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _hostReconnect(lguid, password, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Queues _buildRemove, which drops the build from Globals.Build and announces the removal.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Remove Build")]
        public pxeTask buildRemove_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _buildRemove(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Runs _buildUpdate inline. Returns false when applying, persisting or announcing the
        /// change throws.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Update Build")]
        public bool buildUpdate(pxeHostBuild lBuild)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _buildUpdate(lBuild, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Update Build")]
        public pxeTask buildUpdate_task(pxeHostBuild lBuild)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _buildUpdate(lBuild, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Accepts any session kind allowed by enabledAll. On failure the worker stores false, so
        /// the unboxing below does not throw.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Check Build existence")]
        public bool existBuild(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _existBuild(lguid, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Check Build existence")]
        public pxeTask existBuild_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _existBuild(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// On failure the worker leaves null in ret, and the reference cast passes that null
        /// through to the caller.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Return Build.")]
        public pxeHostBuild getBuild(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getBuild(lguid, ref ltask);
            return (pxeHostBuild)ltask.ret;
        }

        /// <summary>
        /// Opens a download for the calling client. It must come before getBuildFileSplit calls,
        /// which fail while no buffer exists for the client.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Start a build download splitted")]
        public bool getBuildFile(pxeFileListType file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _getBuildFile(file, lSplitInfo, ref ltask);
            return (bool)ltask.ret;
        }

        /// <summary>
        /// Returns the bytes of the requested split, or null when the client has no open download
        /// or reading fails.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Continue a build download splitted")]
        public byte[] getBuildFileSplit(pxeFileListType file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _getBuildFileSplit(file, lSplitInfo, ref ltask);
            return (byte[])ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Continue a build download splitted")]
        public pxeTask getBuildFileSplit_task(pxeFileListType file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getBuildFileSplit(file, lSplitInfo, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Thread-pool form of getBuildFile. Its task must reach success before split requests are
        /// sent, because the buffer is only added once the worker runs.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Start a build download splitted")]
        public pxeTask getBuildFile_task(pxeFileListType file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getBuildFile(file, lSplitInfo, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// On failure this returns null, not an empty array.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Return all Builds.")]
        public pxeHostBuild[] getBuilds()
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getBuilds(ref ltask);
            return (pxeHostBuild[])ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Return all Builds.")]
        public pxeTask getBuilds_task()
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getBuilds(ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        [WebMethod(EnableSession = true, Description = "Return Build.")]
        public pxeTask getBuild_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getBuild(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Starts a build upload: it checks the GUID is new, discards any half-uploaded build held
        /// in this session, then stores a fresh clBuild under "build" for later file uploads to
        /// fill.
        /// </summary>
        private void _buildAdd(pxeHostBuild lBuild, ref pxeTask ltask, System.Web.SessionState.HttpSessionState session)
        {
            try
            {
                // A build that is already registered cannot be added again. The exception sends
                // the task to the error path with ret false.
                if (Globals.Build.Contain(lBuild.GUID))
                {
                    throw new Exception("Build already Exist");
                }

                try
                {
                    // A session holds one pending build at a time. Files already written for an
                    // earlier, unfinished build are deleted before that build is dropped.
                    if (session["build"] != null)
                    {
                        Globals.log.Warn("A previous build was uploading ... remove");
                        clBuild buildArchive = (clBuild)session["build"];
                        for (int i = 0; i < buildArchive.FileList.Length; i++)
                        {
                            // Each entry's file is looked for under Settings.pathBuildFile by its
                            // GUID, and only existing files are deleted.
                            if (File.Exists(Path.Combine(Settings.pathBuildFile, buildArchive.FileList[i].GUID.ToString())))
                            {
                                File.Delete(Path.Combine(Settings.pathBuildFile, buildArchive.FileList[i].GUID.ToString()));
                            }
                        }
                        session.Remove("build");
                    }
                }
                catch (Exception exc)
                {
                    // Cleanup errors are logged and swallowed, so the add still goes on to the
                    // check below.
                    Globals.LogException(exc);
                }

                // If cleanup threw before session.Remove ran, the old build is still in the
                // session, and this branch reports false instead of replacing it.
                if (session["build"] == null)
                {
                    // The new clBuild takes its file list from lBuild. _buildFileAddSplit later
                    // finds entries there by Name and changes their State.
                    session["build"] = new clBuild();
                    ((clBuild)session["build"]).FromWebHostBuild(lBuild);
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
                // Every worker ends this way. Status becomes success only if it is still running,
                // so a status changed during the work is left as it is.
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Marks a build disabled in memory, then writes that build to the database.
        /// </summary>
        private void _buildDisable(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // The chained assignment stores the value false in both enabled and ltask.ret, so
                // a successful disable reports false.
                ltask.ret = Globals.Build[lguid].enabled = false;
                // The database write follows the in-memory change. If it throws, the in-memory
                // flag stays false while the task reports the error with ret null.
                Globals.DBSQL.UpdateBuild(Globals.Build[lguid]);
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Opens an upload buffer for one build file. Its splits are then sent to
        /// _buildFileAddSplit.
        /// </summary>
        private void _buildFileAdd(pxeFileListType file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                // Globals.buffer holds at most one entry per client, for an upload or a download
                // alike. Any open buffer blocks a new upload.
                if (Globals.buffer.exist(ltask.client))
                {
                    throw new Exception("Another Upload is running");
                }
                //Upload File Required first time
                Globals.log.InfoFormat("Uploading ESXi File {2} build:{0} size{1} ", file.buildGuid, file.Size, file.Name);
                // The buffer is created in upload mode and keyed by the client, and later split
                // calls look it up by that key.
                Globals.buffer.Add(new pxeUploadFileSplitted(ltask.client, file.GUID, lSplitInfo, Settings.pathBuildFile, FileSplitMode.upload));
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Stores one uploaded split. On the last split it checks the MD5 of the whole file, marks
        /// the file present in the session build, and registers the build once no file is missing.
        /// </summary>
        private void _buildFileAddSplit(byte[] lbuffer, pxeFileListType file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask, System.Web.SessionState.HttpSessionState session)
        {
            try
            {
                // Splits are only accepted after _buildFileAdd has opened a buffer for this
                // client.
                if (Globals.buffer.exist(ltask.client) == false)
                {
                    throw new Exception("Upload not allowed");
                }
                // The log shows the zero-based split index plus one. For example, split 0 of 4 is
                // logged as "Part 1/4".
                Globals.log.InfoFormat("Uploading  Name:{2} build:{0} size:{1}  Part {3}/{4}", file.buildGuid, file.Size, file.Name, lSplitInfo.split + 1, lSplitInfo.totalNumberSplit);
                // A result of -1 from Add means the split was refused. The branch at the bottom
                // then drops the buffer and reports false.
                if ((Globals.buffer[ltask.client].Add(lbuffer, lSplitInfo.split)) != -1)
                {
                    // The last split is detected from the buffer's own numSplit, not from the
                    // client's total. With numSplit 4, only split 3 triggers the MD5 check.
                    if (lSplitInfo.split == (Globals.buffer[ltask.client].numSplit - 1))
                    {
                        String ldestMD5 = String.Empty;
                        ldestMD5 = Globals.buffer[ltask.client].getmd5();
                        GC.Collect();
                        // The comparison ignores case, so a hex digest given as "AB12..." matches
                        // "ab12...".
                        if (String.Compare(ldestMD5, file.MD5, ignoreCase: true) == 0)
                        {
                            #region "File MD5 OK"

                            // Starts true and is cleared if any file of the session build is still
                            // missing after this file is recorded.
                            bool lfileOver = true;
                            if ((clBuild)session["build"] != null)
                            {
                                for (int i = 0; i < ((clBuild)session["build"]).FileList.Length; i++)
                                {
                                    // The entry is matched by Name, and all matching entries take
                                    // the uploaded file's size, MD5, build GUID and GUID.
                                    if (((clBuild)session["build"]).FileList[i].Name == file.Name)
                                    {
                                        ((clBuild)session["build"]).FileList[i].Size = file.Size;
                                        ((clBuild)session["build"]).FileList[i].State = pxefileListState.present;
                                        ((clBuild)session["build"]).FileList[i].MD5 = file.MD5;
                                        ((clBuild)session["build"]).FileList[i].buildGuid = file.buildGuid;
                                        ((clBuild)session["build"]).FileList[i].GUID = file.GUID;
                                    }
                                    // This check runs for every entry, including the one just set
                                    // to present. For example, with two entries where only this
                                    // one was missing, lfileOver stays true.
                                    if (((clBuild)session["build"]).FileList[i].State == pxefileListState.missing)
                                    {
                                        lfileOver = false;
                                    }
                                }
                                // When every file is present, the session build is added to
                                // Globals.Build and announced, and the "build" entry is cleared so
                                // a new upload can start.
                                if (lfileOver)
                                {
                                    Globals.Build.Add((clBuild)session["build"]);
                                    Globals.updateAll(pxeUpdateObject.build, pxeUpdateType.add, ((clBuild)session["build"]).GUID);
                                    session.Remove("build");
                                    Globals.log.Info("Upload build over");
                                }
                            }
                            else
                            {
                                // A verified file with no build in the session is logged and
                                // refused. The early return still runs the finally block, so the
                                // task ends as success with ret false.
                                Globals.log.Error("Uploading build files Missing build definition");
                                ltask.ret = false;
                                Globals.buffer.Remove(ltask.client, true);
                                GC.Collect();
                                return;
                            }
                            // The buffer is released with true after a good MD5, whether or not
                            // the build is complete yet.
                            Globals.buffer.Remove(ltask.client, true);
                            GC.Collect();
                        #endregion
                        }
                        else
                        {
                            // On an MD5 mismatch the buffer is released with false, and the thrown
                            // exception sends the task to the error path with ret false.
                            Globals.buffer.Remove(ltask.client, false);
                            GC.Collect();
                            ltask.ret = false;
                            Globals.log.Error("Uploading build MD5 error");
                            throw new Exception("MD5 check error");
                        }
                    }
                    //Safe
                    lbuffer = null;
                    GC.Collect();
                    // Reached for every split that is not the last and for a completed last split,
                    // so accepted splits report true.
                    ltask.ret = true;
                }
                else
                {
                    // A refused split ends the whole upload for this client. The file has to be
                    // started again with _buildFileAdd.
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
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Removes the build from Globals.Build, then logs the requester and announces the removal.
        /// If the removal throws, nothing is logged or announced.
        /// </summary>
        private void _buildRemove(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                Globals.Build.Remove(lguid);
                Globals.log.InfoFormat("Build {0} removed from client {1}", lguid.ToString(), getRequesterIpAddress(ltask));
                // The GUID alone is broadcast, since the build is no longer in Globals.Build.
                Globals.updateAll(pxeUpdateObject.build, pxeUpdateType.removed, lguid);
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Copies the client's fields onto the registered build, saves it to the database, then
        /// announces the update along with the submitted object. A failure at any step stops the
        /// later steps.
        /// </summary>
        private void _buildUpdate(pxeHostBuild lBuild, ref pxeTask ltask)
        {
            try
            {
                Globals.log.InfoFormat("update Build {0} from client {1}", lBuild.name, getRequesterIpAddress(ltask));
                Globals.Build[lBuild.GUID].FromWebHostBuild(lBuild);
                Globals.DBSQL.UpdateBuild(Globals.Build[lBuild.GUID]);
                Globals.updateAll(pxeUpdateObject.build, pxeUpdateType.updated, lBuild.GUID, lBuild);
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Reports whether Globals.Build has the GUID. An exception here yields false, which looks
        /// the same as an unknown build.
        /// </summary>
        private void _existBuild(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                Globals.log.InfoFormat("Check  Build {0} existence from client {1}", lguid, getRequesterIpAddress(ltask));
                ltask.ret = Globals.Build.exist(lguid);
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// The log line reads the build's name through the indexer before conversion, so a lookup
        /// failure lands in the catch with ret null.
        /// </summary>
        private void _getBuild(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                // This log line reads Globals.Build[lguid].name, so the same lookup also runs
                // before ToWebHostBuild.
                Globals.log.InfoFormat("Return Build {0} to client {1}", Globals.Build[lguid].name, getRequesterIpAddress(ltask));
                ltask.ret = Globals.Build[lguid].ToWebHostBuild();
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Opens a download of a build file for the calling client. Any buffer the client already
        /// has, upload or download, is dropped and replaced.
        /// </summary>
        private void _getBuildFile(pxeFileListType file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                // Unlike _buildFileAdd, which refuses when a buffer exists, a new download
                // overwrites the old buffer, which is released with false.
                if (Globals.buffer.exist(ltask.client) == true)
                {
                    // The log arguments look up file.buildGuid in Globals.Build, so that lookup
                    // runs before the old buffer is released.
                    Globals.log.InfoFormat("Overwrite Build download build:{0} name:{1} size:{2} MD5:{3}",
                        Globals.Build[file.buildGuid],
                        file.Name, file.Size, file.MD5
                    );
                    Globals.buffer.Remove(ltask.client, false);
                }
                //Get Host that request the file download, Searh the file Split and start managing the file split
                Globals.log.InfoFormat("Retrieve ESXi   build:{0} name:{1} size:{2} MD5:{3}",
                       Globals.Build[file.buildGuid],
                       file.Name, file.Size, file.MD5
                       );
                // The buffer is created in download mode and keyed by the client, like an upload
                // buffer. Later split calls read it by that key.
                Globals.buffer.Add(new pxeUploadFileSplitted(ltask.client, file.GUID, lSplitInfo, Settings.pathBuildFile, FileSplitMode.download));
                Globals.log.InfoFormat("{4} Start download ESXi build:{0} name:{1} size:{2} MD5:{3}",
                  Globals.Build[file.buildGuid],
                  file.Name, file.Size, file.MD5, getRequesterIpAddress(ltask)
                );
                ltask.ret = true;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = false;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Returns one split of the client's open download and releases the buffer after the last
        /// one, so each download needs a new _getBuildFile call.
        /// </summary>
        private void _getBuildFileSplit(pxeFileListType file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
        {
            try
            {
                if (Globals.buffer.exist(ltask.client) == false)
                {
                    throw new Exception("No Download is running");
                }
                // Unlike the upload log, this one prints the raw zero-based split index. For
                // example, the first of 4 parts is logged as "Part0\4".
                Globals.log.InfoFormat("{6} Download ESXi build:{0} name:{1} size:{2} MD5:{3} Part{4}\\{5}",
                          Globals.Build[file.buildGuid],
                          file.Name, file.Size, file.MD5, lSplitInfo.split, lSplitInfo.totalNumberSplit, getRequesterIpAddress(ltask)
                          );
                //Download the file
                byte[] ret = Globals.buffer[ltask.client].getBuffer(lSplitInfo.split);
                // The last split is found from the buffer's numSplit. With numSplit 3, reading
                // split 2 returns its bytes and also frees the buffer, so any later split request
                // fails with "No Download is running".
                if (lSplitInfo.split == Globals.buffer[ltask.client].numSplit - 1)
                {
                    //Remove the file from buffer on last split
                    Globals.buffer.Remove(ltask.client, true);
                }
                // The bytes are read before the buffer is released, so the last split is still
                // returned.
                ltask.ret = ret;
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        /// <summary>
        /// Returns every registered build as an array, or null when the conversion throws.
        /// </summary>
        private void _getBuilds(ref pxeTask ltask)
        {
            try
            {
                Globals.log.InfoFormat("Return all Builds to {0}", getRequesterIpAddress(ltask));
                ltask.ret = Globals.Build.ConvertToArray();
            }
            catch (Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) { ltask.status = pxeTaskStatus.success; }
            }
        }

        #endregion

        #region "Hosts"

        /// <summary>
        /// Runs _configureHost inline and needs a client session.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Configure online Host")]
        public bool configureHost(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _configureHost(lguid, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Configure online Host")]
        public pxeTask configureHost_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _configureHost(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Runs _destroyHost inline and needs a client session.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Destroy the ESXi host also from vCenter")]
        public bool destroyHost(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _destroyHost(lguid, ref ltask);
            return (bool)ltask.ret;
        }

        /// <summary>
        /// Thread-pool form of destroyHost, exposed under the name destroyHostk_task.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Destroy the ESXi host also from vCenter")]
        public pxeTask destroyHostk_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _destroyHost(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Open to any enabledAll session. Returns the bool left by _existHost.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Check host existence")]
        public bool existHost(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _existHost(lguid, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Check host existence")]
        public pxeTask existHost_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _existHost(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        [WebMethod(EnableSession = true, Description = "Return ESXi details")]
        public pxeHostFields getHost(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getHost(lguid, ref ltask);
            return (pxeHostFields)ltask.ret;
        }

        /// <summary>
        /// Returns whatever backup descriptor _getHostActiveBackup leaves in ret. The reference
        /// cast passes null through.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Return Active ESXi Hoststate backup")]
        public pxeBackupFile getHostActiveBackup(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getHostActiveBackup(lguid, ref ltask);
            return (pxeBackupFile)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Return Active ESXi Hoststate backup")]
        public pxeTask getHostActiveBackup_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getHostActiveBackup(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// The file bytes are served only to enabledAgent sessions, while the backup list below
        /// needs a client session.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Return ESXi Hoststate file")]
        public byte[] getHostBackupFile(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _getHostBackupFile(lguid, ref ltask);
            return (byte[])ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Return ESXi Hoststate file")]
        public pxeTask getHostBackupFile_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getHostBackupFile(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Agent-side call. It reports through _hostIsOnline and returns its bool.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Host is online")]
        public bool hostIsOnline(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _hostIsOnline(lguid, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Host is online")]
        public pxeTask hostIsOnline_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _hostIsOnline(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Agent-side setter for a host's network state. The result is unboxed as a bool.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Agent only: set Host Network state")]
        public bool setHostNetworkState(Guid lGuid, pxeHostNetworkState networkState)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _setHostNetworkState(lGuid, networkState, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Agent only: set Host Network state")]
        public pxeTask setHostNetworkState_task(Guid lGuid, pxeHostNetworkState networkState)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _setHostNetworkState(lGuid, networkState, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Agent-side setter that passes a pxeHostStatus to _setHostStatus for the given host.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Agent only: set ICMP for host")]
        public bool setHostStatus(Guid lguid, pxeHostStatus lstatus)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAgent));
            _setHostStatus(lguid, lstatus, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Agent only: set ICMP for host")]
        public pxeTask setHostStatus_task(Guid lguid, pxeHostStatus lstatus)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAgent));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _setHostStatus(lguid, lstatus, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Lists the host's backups for client sessions. The reference cast returns null unchanged.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Return ESXi Hoststate backups list")]
        public pxeBackupFile[] getHostBackupList(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getHostBackupList(lguid, ref ltask);
            return (pxeBackupFile[])ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Return ESXi Hoststate backups list")]
        public pxeTask getHostBackupList_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getHostBackupList(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }


        /// <summary>
        /// Uses enabledAll, so both client and agent sessions reach _getHosts.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Return all ESXi to client or all esx managed from an agent")]
        public pxeHostFields[] getHosts() {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _getHosts(ref ltask);
            return (pxeHostFields[])ltask.ret;
        }

        /// <summary>
        /// Unboxes ret as pxeHostStatus. As with bool, a null ret would make this cast throw.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Return ESXi Host Status")]
        public pxeHostStatus getHostStatus(Guid lguid) {
           pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getHostStatus(lguid, ref ltask);
            return (pxeHostStatus)ltask.ret;
        }


        [WebMethod(EnableSession = true, Description = "Return ESXi Host Status")]
        public pxeTask getHostStatus_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getHostStatus(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        [WebMethod(EnableSession = true, Description = "Return ESXi status")]
        public pxeHostSystemStatus getHostSystemStatus(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getHostSystemStatus(lguid, ref ltask);
            return (pxeHostSystemStatus)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Return ESXi status")]
        public pxeTask getHostSystemStatus_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getHostSystemStatus(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        [WebMethod(EnableSession = true, Description = "Return all ESXi to client or all esx managed from an agent")]
        public pxeTask getHosts_task() { 
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getHosts(ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        [WebMethod(EnableSession = true, Description = "Return ESXi details")]
        public pxeTask getHost_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _getHost(lguid, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Adding a host needs a client session. The worker's bool is returned.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Add ESXi Host")]
        public bool hostAdd(pxeHostFields Host)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _hostAdd(Host, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Add ESXi Host")]
        public pxeTask hostAdd_task(pxeHostFields Host)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _hostAdd(Host, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// The boot mode may be set from any enabledAll session, unlike hostAdd and hostPower,
        /// which need a client session.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Set Host BootMode")]
        public bool hostBootMode(Guid lguid, pxeBootMode lBootMode)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _hostBootMode(lguid, lBootMode, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Set Host BootMode")]
        public pxeTask hostBootMode_task(Guid lguid, pxeBootMode lBootMode)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _hostBootMode(lguid, lBootMode, ref ltask);
            });
            //!Immediate response for asynchronous methods
            return ltask;
        }

        /// <summary>
        /// Passes the requested pxeBladePowerState to _hostPower and returns its bool.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Change Blade Host Power")]
        public bool hostPower(Guid lguid, pxeBladePowerState powerState)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _hostPower(lguid, powerState, ref ltask);
            return (bool)ltask.ret;
        }

        [WebMethod(EnableSession = true, Description = "Change Blade Host Power")]
        public pxeTask hostPower_task(Guid lguid, pxeBladePowerState powerState)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            ThreadPool.QueueUserWorkItem(delegate(object a)
            {
                _hostPower(lguid, powerState, ref ltask);
            });
            // Returns before _hostPower has necessarily run, like the other _task methods.
            return ltask;
        }

        #endregion
    }
}
