/*
 * Exposes SOAP web methods, marked with ASP.NET WebMethod and session state, for three areas:
 * VMware Cloud Director entries, host firmware configuration backups with patch install, query,
 * reset and restore, and the catalogue and chunked download of ESXi update files. Each operation
 * has a synchronous form and a _task form. The synchronous form builds a pxeTask from the caller's
 * session, runs a private worker inline and casts the task's ret to the return type. The _task
 * form registers the task with Globals.taskManager, queues the same worker on the thread pool and
 * returns the task at once. Every worker shown stores its result in ret, passes exceptions to
 * taskInError, and in finally marks the task success only if it is still running. Changes are
 * broadcast to connected clients through Globals.Clients.AddUpdate with a fresh
 * Globals.getUpdateID. A download must be opened with getUpdateESXiFile before any
 * getUpdateESXiFileSplit call.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Threading;
namespace ralroto
{
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Util;
    using System.ComponentModel;
    using System;
    using System.Web.Services.Protocols;
    /// <summary>
    /// vimPXE API Zone
    /// </summary>
    public partial class vimpxe : ralroto_base
    {
        #region VMWare Cloud Director
        /// <summary>
        /// Runs the update on the calling thread with a task that is not registered with the task
        /// manager, then unboxes ret. The worker stores false in every catch path and true on
        /// success, so the bool cast has a value to read either way.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Configure VMware Cloud Director")]
        public bool vcdUpdate(pxeVCD lguid, string password)
        {
            pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
            _vcdUpdate(lguid, password, ref ltask);
            return (bool)ltask.ret;
        }
         /// <summary>
         /// Registers the task with Globals.taskManager and returns it before the worker has run.
         /// ret and status are written later from a thread-pool thread; the lambda passes the
         /// captured ltask by ref, so the worker writes to the same variable that was returned.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Configure VMware Cloud Director")]
        public pxeTask vcdUpdate_task(pxeVCD lguid, string password)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _vcdUpdate(lguid, password, ref ltask); }));
            return ltask;
        }
        /// <summary>
        /// Looks the director entry up by GUID and returns its getPVDC result. Any exception,
        /// including one from the lookup itself, is recorded on the task and leaves ret null.
        /// </summary>
        private void _getPVDC(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                ltask.ret = Globals.VMCloudDirector[lguid].getPVDC();
            }
            catch (Exception x){  ltask.taskInError(x); ltask.ret = null;}
            finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
        }
        /// <summary>
        /// Returns the registered director entries as the array built by ConvertToArray, or null if
        /// that throws.
        /// </summary>
        private void _getVDCs(ref pxeTask ltask)
        {
            try 
            {
                ltask.ret=Globals.VMCloudDirector.ConvertToArray();  
            }
            catch (Exception x){  ltask.taskInError(x); ltask.ret = null;}
            finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
        }
        /// <summary>
        /// On success ret holds the stored entry's pxeVCD and on failure it holds false, so the
        /// type of ret depends on the outcome.
        /// </summary>
        private void _vcdAdd(pxeVCD lpxeVCD, string password, ref pxeTask ltask)
        {
            try
            {
                // The password travels as a separate argument and is put into the connect spec
                // before Add, so the stored entry is created with it.
                lpxeVCD.connectSpec.password = password;
                Globals.VMCloudDirector.Add(lpxeVCD);
                // The broadcast and the return value both come from the collection's stored entry,
                // re-read by GUID, rather than from the argument that was passed in.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vcd, pxeUpdateType.add, lpxeVCD.GUID, Globals.VMCloudDirector[lpxeVCD.GUID].toPXEVCD()));
                ltask.ret =Globals.VMCloudDirector[lpxeVCD.GUID].toPXEVCD();
            }
            catch (Exception x) { ltask.taskInError(x); ltask.ret = false; }
            finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
        }           
        /// <summary>
        /// Toggles Enabled on the in-memory entry first, then persists and broadcasts a fresh
        /// snapshot. The order matters: persisting before the flag is set would save the old value.
        /// </summary>
        private void _VCDEnable(bool lenable, Guid lguid, ref pxeTask ltask)
        {
            try
            {
                Globals.VMCloudDirector[lguid].Enabled = lenable;
                // One snapshot is taken and used for both the database write and the client
                // update, so both receive the same state.
                var item = Globals.VMCloudDirector[lguid].toPXEVCD();
                Globals.DBSQL.VCDUpdate(item);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vcd, pxeUpdateType.updated, lguid, item));
                ltask.ret = true;
            }
            catch (Exception x) { ltask.taskInError(x); ltask.ret = false; }
            finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
        }
        /// <summary>
        /// Removes the entry and broadcasts a removal that carries only the GUID and no payload.
        /// Clients identify the removed entry by that GUID alone.
        /// </summary>
        private void _VCDRemove(Guid lvcd, ref pxeTask ltask)
        {
            try
            {
                Globals.VMCloudDirector.Remove(lvcd);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vcd, pxeUpdateType.removed, lvcd));
                ltask.ret = true;
            }
            catch (Exception x) { ltask.taskInError(x); ltask.ret = false; }
            finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
        }
        /// <summary>
        /// Only the connect spec, Note and Enabled are copied onto the stored entry; any other
        /// field of lpxeVCD does not reach the in-memory object. The whole lpxeVCD is still written
        /// by DBSQL.VCDUpdate.
        /// </summary>
        private void _vcdUpdate(pxeVCD lpxeVCD, string password, ref pxeTask ltask)
        {
            try
            {
                //If password is blank I assume that the client don't want to change the password
                if(password==string.Empty)
                    lpxeVCD.connectSpec.password = Globals.VMCloudDirector[lpxeVCD.GUID].connectSpec.password;
                else
                    lpxeVCD.connectSpec.password = password;
                // The password has to be resolved before this assignment, because the whole
                // connect spec replaces the stored one. The check compares against string.Empty
                // only: "" keeps the stored password, while a null password is copied as null.
                Globals.VMCloudDirector[lpxeVCD.GUID].connectSpec = lpxeVCD.connectSpec;
                Globals.VMCloudDirector[lpxeVCD.GUID].Note = lpxeVCD.Note;
                Globals.VMCloudDirector[lpxeVCD.GUID].Enabled = lpxeVCD.Enabled;
                // Persists the argument, not the stored entry. Because the password was filled in
                // above, the record written carries either the new password or the kept one.
                Globals.DBSQL.VCDUpdate(lpxeVCD);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vcd, pxeUpdateType.updated, lpxeVCD.GUID, Globals.VMCloudDirector[lpxeVCD.GUID].toPXEVCD()));
                ltask.ret = true;
            }
            catch (Exception x) { ltask.taskInError(x); ltask.ret = false; }
            finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
        }
     
        #endregion
        #region Firmware Config Switch       
        /// <summary>
        /// Runs the backup inline and casts ret. When the worker fails, ret is null, so the caller
        /// receives null rather than an exception.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Backup the configuration of the host.(Firmware)")]
        public pxeBackupFile backupFirmwareConfiguration(Guid lguid, string BackupName, string Note, bool setAsDefault)
        {
            pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
            _backupFirmwareConfiguration(lguid, BackupName, Note, setAsDefault, ref ltask);
            return (pxeBackupFile)ltask.ret;
        }

         /// <summary>
         /// Returns the registered task immediately. When the backup succeeds, the pxeBackupFile
         /// appears in ret once the task leaves the running state.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Backup the configuration of the host.(Firmware)")]
        public pxeTask backupFirmwareConfiguration_task(Guid lguid, string BackupName, string Note, bool setAsDefault)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _backupFirmwareConfiguration(lguid, BackupName, Note, setAsDefault, ref ltask); }));
            return ltask;
        }

         /// <summary>
         /// Returns false both when the backup id is not in the host's list and when an exception
         /// occurs. Only the second case records an error on the task.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Remove an host saved state")]
         public bool backupRemove(pxeBackupFile lbck)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _backupRemove(lbck, ref ltask);
             return (bool)ltask.ret;
         }


         /// <summary>
         /// Removes every saved backup of the host given by lguid. false means RemoveAll reported
         /// nothing removed or an exception occurred.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Remove all host saved states")]
         public bool backupRemoveAll(Guid lguid)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _backupRemoveAll(lguid, ref ltask);
             return (bool)ltask.ret;
         }


         [WebMethod(EnableSession = true, Description = "Remove all host saved states")]
         public pxeTask backupRemoveAll_task(Guid lguid)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _backupRemoveAll(lguid, ref ltask); }));
             return ltask;
         }

         [WebMethod(EnableSession = true, Description = "Remove an host saved state")]
         public pxeTask backupRemove_task(pxeBackupFile lbck)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _backupRemove(lbck, ref ltask); }));
             return ltask;
         }

        
         /// <summary>
         /// Passes the edited backup descriptor to the owning host, which is found through
         /// lbck.HostGUID.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Update ESXi Backup details")]
         public bool backupUpdate(pxeBackupFile lbck)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _backupUpdate(lbck, ref ltask);
             return (bool)ltask.ret;
         }

         [WebMethod(EnableSession = true, Description = "Update ESXi Backup details")]
         public pxeTask backupUpdate_task(pxeBackupFile lbck)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _backupUpdate(lbck, ref ltask); }));
             return ltask;
         }

         /// <summary>
         /// Runs the maintenance-mode entry, the patch install and the optional reboot inline on
         /// the request thread. ret is null after an exception.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Update the host to specified Firmware version")]
         public pxeUpdateFirmwareResult installHostPatch(Guid host, Guid[] updateESXi, Guid lagent, bool maintenanceMode, bool reboot)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _installHostPatch(host, updateESXi, lagent, maintenanceMode, reboot, ref ltask);
             return (pxeUpdateFirmwareResult)ltask.ret;
         }

         [WebMethod(EnableSession = true, Description = "Update the host to specified Firmware version")]
         public pxeTask installHostPatch_task(Guid host, Guid[] updateESXi, Guid lagent, bool maintenanceMode, bool reboot)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _installHostPatch(host, updateESXi, lagent, maintenanceMode, reboot, ref ltask); }));
             return ltask;
         }

         [WebMethod(EnableSession = true, Description = "Query the host for installed bulletins.")]
         public pxeUpdateFirmwareResult queyHostPatch(Guid host)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _queyHostPatch(host, ref ltask);
             return (pxeUpdateFirmwareResult)ltask.ret;
         }

         [WebMethod(EnableSession = true, Description = "Query the host for installed bulletins.")]
         public pxeTask queyHostPatch_task(Guid host)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _queyHostPatch(host, ref ltask); }));
             return ltask;
         }

         /// <summary>
         /// Synchronous reset; the bool is exactly what the host's reset method returned, or false
         /// on an exception.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Reset the configuration to factory defaults.(Firmware)")]
         public bool resetFirmwareToFactoryDefaults(Guid lguid)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _resetFirmwareToFactoryDefaults(lguid, ref ltask);
             return (bool)ltask.ret;
         }

         [WebMethod(EnableSession = true, Description = "Reset the configuration to factory defaults.(Firmware)")]
         public pxeTask resetFirmwareToFactoryDefaults_task(Guid lguid)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _resetFirmwareToFactoryDefaults(lguid, ref ltask); }));
             return ltask;
         }

         /// <summary>
         /// Synchronous restore of a saved backup, with explicit connection details and a force
         /// flag passed through to the restore call.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Restore the configuration of the host to that specified in the bundle.(Firmware)")]
         public bool restoreFirmwareConfiguration(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _restoreFirmwareConfiguration(lbck, connectSpec, force, ref ltask);
             return (bool)ltask.ret;
         }

         [WebMethod(EnableSession = true, Description = "Restore the configuration of the host to that specified in the bundle.(Firmware)")]
         public pxeTask restoreFirmwareConfiguration_task(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _restoreFirmwareConfiguration(lbck, connectSpec, force, ref ltask); }));
             return ltask;
         }
  
         #endregion

         #region Firmware Config Switch
         
         /// <summary>
         /// Asks the host to produce the backup and treats a null result as a failure. The thrown
         /// "Empty Backup" exception is caught below, so the task gets an error and ret stays null.
         /// </summary>
         private void _backupFirmwareConfiguration(Guid lguid, string BackupName, string Note, bool setAsDefault, ref pxeTask ltask)
         {
             try 
             {
                 var backupFile = Globals.Hosts[lguid].BackupFirmwareConfiguration(BackupName, Note, setAsDefault, true);
                 if (backupFile == null) throw new Exception("Empty Backup");
                 // A host-level update is broadcast only when the backup was made the default; a
                 // plain backup sends no client update from here.
                 if (setAsDefault) Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, lguid));
                 ltask.ret = backupFile;
             }
              catch (Exception x) { ltask.taskInError(x); ltask.ret = null; }
             finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }     
         }
          /// <summary>
          /// Returns true only when the host's backup list actually removed the id. An id that is
          /// not present gives ret false while the task still ends in success, with no error
          /// recorded.
          /// </summary>
          private void _backupRemove(pxeBackupFile lbck, ref pxeTask ltask)
         {
             try
             {
                 if (Globals.Hosts[lbck.HostGUID].backupFiles.Remove(lbck.GUID))
                 {
                     // The host is saved with Update before clients are told, so a client that
                     // reloads after the notification sees the shortened list.
                     Globals.Hosts[lbck.HostGUID].Update();
                     Globals.log.InfoFormat("Backup {0} removed from {1}", lbck.GUID.ToString(), getRequesterIpAddress(ltask));
                     // Sends a hostState removal keyed by the host GUID, with the removed
                     // descriptor attached so clients can tell which backup went away.
                     Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostState, pxeUpdateType.removed, lbck.HostGUID, lbck));
                     ltask.ret = true;
                 }
                 else
                     ltask.ret = false;
             }
             catch (Exception x) { ltask.taskInError(x); ltask.ret = false;}
             finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
         }
          /// <summary>
          /// Same flow as single removal, but the broadcast carries no backup payload. Clients
          /// learn only that the host's backup states were removed.
          /// </summary>
          private void _backupRemoveAll(Guid lguid, ref pxeTask ltask)
          {
              try
              {
                  // A false result here, such as when RemoveAll reports nothing removed, skips the
                  // save, the log line and the broadcast.
                  if (Globals.Hosts[lguid].backupFiles.RemoveAll())
                  {
                      Globals.Hosts[lguid].Update();
                      Globals.log.InfoFormat("All Backups removed from {0}", getRequesterIpAddress(ltask));
                      Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostState, pxeUpdateType.removed, lguid));
                      ltask.ret = true;
                  }
                  else
                      ltask.ret = false;
              }
              catch (Exception x) { ltask.taskInError(x); ltask.ret = false; }
              finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
          }
          /// <summary>
          /// The host decides whether the edit applies through UpdateBackup. A false result leaves
          /// ret false, with nothing saved or broadcast.
          /// </summary>
          private void _backupUpdate(pxeBackupFile lbck, ref pxeTask ltask)
          {
              try
              {
                  if (Globals.Hosts[lbck.HostGUID].UpdateBackup(lbck))
                  {
                      Globals.log.InfoFormat("Backup {0} updated from client {1}   ",(lbck.GUID.ToString()),getRequesterIpAddress(ltask));
                      // Unlike the removal paths, clients are notified before the host is saved
                      // with Update.
                      Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostState, pxeUpdateType.updated, lbck.HostGUID, lbck));
                      Globals.Hosts[lbck.HostGUID].Update();
                      ltask.ret = true;
                  }
                  else
                      ltask.ret = false;
              }
              catch (Exception x) { ltask.taskInError(x);  ltask.ret = false; }
              finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
          }
          /// <summary>
          /// Optionally enters maintenance mode, installs the selected updates through the given
          /// agent and optionally reboots. Maintenance mode is not exited here.
          /// </summary>
          private void _installHostPatch(Guid host, Guid[] updateESXi, Guid lagent, bool maintenanceMode, bool reboot, ref pxeTask ltask)
          {
              try
              {
                  ESXHost vsystem = Globals.Hosts[host];
                  if (maintenanceMode)
                  {
                      // A host already in maintenance mode is not a failure. A note is appended to
                      // its online messages and patching goes ahead.
                      if (vsystem.hostStatus.inMaintenanceMode) vsystem.onLineMessages.AppendLine("Host already in Maintenance mode");
                      else if (!vsystem.enterMaintenanceMode()) 
                      { 
                          // Error code 104 marks the maintenance-mode failure. The early return
                          // skips the install and leaves ret unassigned in this method, while
                          // finally still runs.
                          ltask.taskInError(104, string.Format("Host:{0} patching,  failed to enter in maintenance mode", vsystem.hostName));
                          return; 
                      }
                  }
                  // The install result object is what the caller receives. Its success flag gates
                  // the reboot and can be cleared below.
                  pxeUpdateFirmwareResult _result = vsystem.installHostPatch(updateESXi, lagent); 
                  if (_result.success)
                  {
                      // The reboot is attempted only after a successful install and only when
                      // requested.
                      if (reboot) vsystem.Reboot(true);
                      // If any error is already recorded on the task, the result's success is
                      // cleared, so a reported success never comes with a task error.
                      if (ltask.error != null) _result.success = false;
                  }
                  ltask.ret = _result;
              }
              catch (Exception e)
              {
                  ltask.taskInError(e);
                  ltask.ret = null;
              }
              finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
          }
          /// <summary>
          /// Returns the host's queryHostPatch result, or null with the error on the task when the
          /// lookup or the query throws.
          /// </summary>
          private void _queyHostPatch(Guid host, ref pxeTask ltask)
          {
              try
              {
                  ltask.ret = Globals.Hosts[host].queryHostPatch();
              }
              catch (Exception x) { ltask.taskInError(x); ltask.ret = null; }
              finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
          }
          /// <summary>
          /// Delegates entirely to the host object; there is no client broadcast or logging here.
          /// </summary>
          private void _resetFirmwareToFactoryDefaults(Guid lguid, ref pxeTask ltask)
          {
              try
              {
                  // The reset result comes straight from the host; on error ret is false.
                  ltask.ret = Globals.Hosts[lguid].ResetFirmwareToFactoryDefaults();
              }
              catch (Exception x) { ltask.taskInError(x); ltask.ret = false; }
              finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
          }
         /// <summary>
         /// The target host is found from the backup's HostGUID, not from connectSpec. connectSpec
         /// and force are passed unchanged to the restore call.
         /// </summary>
         private void _restoreFirmwareConfiguration(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force,ref pxeTask ltask)
          {
              try
              {
                  // The restore goes through the host's vCenter, not the host itself; an unknown
                  // HostGUID throws and the task returns false.
                  ltask.ret = Globals.Hosts[lbck.HostGUID].getVCenter().RestoreFirmwareConfiguration(lbck, connectSpec, force);
              }
              catch (Exception x) { ltask.taskInError(x); ltask.ret = false; }
              finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
          }
        #endregion

         #region Update ESXi API
         /// <summary>
         /// Catalogue reads use the enabledAll session type, while file transfer methods use
         /// enabledAgent and removal or edit methods use client.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Retrieve a single Update ESXi")]
         public pxeUpdateESXi getUpdateESXi(Guid hostsUpdateGuid)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.enabledAll));
             _getUpdateESXi(hostsUpdateGuid, ref ltask);
             return (pxeUpdateESXi)ltask.ret;
         }

         /// <summary>
         /// Opens a chunked download for the calling session; the chunks are then pulled one at a
         /// time with getUpdateESXiFileSplit.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Retrieve Update ESXi")]
         public bool getUpdateESXiFile(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.enabledAgent));
             _getUpdateESXiFile(file, lSplitInfo, ref ltask);
             return (bool)ltask.ret;
         }
         /// <summary>
         /// Returns one chunk of the open download as a byte array, or null when no download is
         /// open or the read fails.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Retrieve Update ESXi split file")]
         public byte[] getUpdateESXiFileSplit(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.enabledAgent));
             _getUpdateESXiFileSplit(file, lSplitInfo, ref ltask);
             return (byte[])ltask.ret;
         }
         [WebMethod(EnableSession = true, Description = "Retrieve Update ESXi split file")]
         public pxeTask getUpdateESXiFileSplit_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.enabledAgent));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _getUpdateESXiFileSplit(file, lSplitInfo, ref ltask); }));
             return ltask;
         }
         [WebMethod(EnableSession = true, Description = "Retrieve Update ESXi")]
         public pxeTask getUpdateESXiFile_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.enabledAgent));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _getUpdateESXiFile(file, lSplitInfo, ref ltask); }));
             return ltask;
         }

         /// <summary>
         /// Takes only a GUID, needs an enabledAgent session and returns the metadata content as
         /// bytes.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Return metadata file")]
         public byte[] getUpdateMetadata(Guid lguid)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.enabledAgent));
             _getUpdateMetadata(lguid, ref ltask);
             return (byte[])ltask.ret;
         }


         [WebMethod(EnableSession = true, Description = "Return metadata file")]
         public pxeTask getUpdateMetadata_task(Guid lguid)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.enabledAgent));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _getUpdateMetadata(lguid, ref ltask); }));
             return ltask;
         }

         [WebMethod(EnableSession = true, Description = "Retrieve a single Update ESXi")]
         public pxeTask getUpdateESXi_task(Guid hostsUpdateGuid)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.enabledAll));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _getUpdateESXi(hostsUpdateGuid, ref ltask); }));
             return ltask;
         }

         [WebMethod(EnableSession = true, Description = "Retrieve all Update ESXi ")]
         public pxeUpdateESXi[] getUpdatesESXi()
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.enabledAll));
             _getUpdatesESXi(ref ltask);
             return (pxeUpdateESXi[])ltask.ret;
         }

         [WebMethod(EnableSession = true, Description = "Retrieve all Update ESXi ")]
         public pxeTask getUpdatesESXi_task()
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.enabledAll));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _getUpdatesESXi(ref ltask); }));
             return ltask;
         }

         /// <summary>
         /// Part of the upload flow, paired with UpdateESXiSplit for the byte chunks.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Add a Update ESXi")]
         public bool UpdateESXiAdd(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.enabledAll));
             _UpdateESXiAdd(file, lSplitInfo, ref ltask);
             return (bool)ltask.ret;
         }

         [WebMethod(EnableSession = true, Description = "Add a Update ESXi")]
         public pxeTask UpdateESXiAdd_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.enabledAll));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _UpdateESXiAdd(file, lSplitInfo, ref ltask); }));
             return ltask;
         }

         [WebMethod(EnableSession = true, Description = "Remove a single Update ESXi")]
         public bool updateESXiRemove(Guid lguid)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _updateESXiRemove(lguid, ref ltask);
             return (bool)ltask.ret;
         }
         [WebMethod(EnableSession = true, Description = "Remove a pool Update ESXi")]
         public bool updateESXiRemovePool(Guid lguid)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _updateESXiRemovePool(lguid, ref ltask);
             return (bool)ltask.ret;
         }
         [WebMethod(EnableSession = true, Description = "Remove a pool Update ESXi")]
         public pxeTask updateESXiRemovePool_task(Guid lguid)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _updateESXiRemovePool(lguid, ref ltask); }));
             return ltask;
         }

         [WebMethod(EnableSession = true, Description = "Remove a single Update ESXi")]
         public pxeTask updateESXiRemove_task(Guid lguid)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _updateESXiRemove(lguid, ref ltask); }));
             return ltask;
         }

         /// <summary>
         /// Sends one byte chunk of an update file along with its split position.
         /// </summary>
         [WebMethod(EnableSession = true, Description = "Add a Update ESXi splited part")]
         public bool UpdateESXiSplit(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.enabledAll));
             _UpdateESXiSplit(lbuffer, file, lSplitInfo, ref ltask);
             return (bool)ltask.ret;
         }

         [WebMethod(EnableSession = true, Description = "Add a Update ESXi splited part")]
         public pxeTask UpdateESXiSplit_task(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.enabledAll));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _UpdateESXiSplit(lbuffer, file, lSplitInfo, ref ltask); }));
             return ltask;
         }


         [WebMethod(EnableSession = true, Description = "Update a single Update ESXi ")]
         public bool UpdateESXiUpdate(pxeUpdateESXi lupdateESXi)
         {
             pxeTask ltask = new pxeTask(getSession(ralroto_base.allowedSessionType.client));
             _UpdateESXiUpdate(lupdateESXi, ref ltask);
             return (bool)ltask.ret;
         }
         [WebMethod(EnableSession = true, Description = "Update a single Update ESXi ")]
         public pxeTask UpdateESXiUpdate_task(pxeUpdateESXi lupdateESXi)
         {
             pxeTask ltask = Globals.taskManager.AddTask(getSession(ralroto_base.allowedSessionType.client));
             System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((o) => { _UpdateESXiUpdate(lupdateESXi, ref ltask); }));
             return ltask;
         }
        
         /// <summary>
         /// The catalogue lookup by GUID is the whole operation. If the indexer throws, the
         /// exception is recorded and ret is null.
         /// </summary>
         private void _getUpdateESXi(Guid hostsUpdateGuid, ref pxeTask ltask)
         {
             try
             {
                 pxeUpdateESXi item = Globals.UpdatesESXi[hostsUpdateGuid];
                 ltask.ret = item;
             }
             catch (Exception x) { ltask.taskInError(x); ltask.ret = null; }
             finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
         }
         /// <summary>
         /// Keeps at most one open transfer per client, since the buffer is keyed by ltask.client.
         /// A new request replaces any earlier one from the same session.
         /// </summary>
         private void _getUpdateESXiFile(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
         {
             try
             {
                 // An existing buffer for this client is discarded with Remove(client, false)
                 // before the new one is added. The "Overwrite" log line records that replacement.
                 if (Globals.buffer.exist(ltask.client))
                 {
                     Globals.log.InfoFormat("OverwriteUpdate ESXi build:{0} size{1} MD5{2}", file.property.version, file.property.Size, file.property.MD5);
                     Globals.buffer.Remove(ltask.client, false);
                 }
                 Globals.log.InfoFormat("Retrieve Update ESXi build:{0} size{1} MD5{2}", file.property.version, file.property.Size, file.property.MD5);
                 // The transfer is built from the file's GUID, the client's split layout and the
                 // host-updates folder, in download mode. ret true only means the transfer was set
                 // up; no bytes have been sent yet.
                 Globals.buffer.Add(new pxeUploadFileSplitted(ltask.client, file.GUID, lSplitInfo, Settings.pathHostUpdates, FileSplitMode.download));
                 Globals.log.InfoFormat("{3} Start download Update ESXi build:{0} size{1} MD5{2}", file.property.version, file.property.Size, file.property.MD5, getRequesterIpAddress(ltask));
                 ltask.ret = true;
             }
             catch (Exception x) { ltask.taskInError(x); ltask.ret = false; }
             finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
         }
     
         
         /// <summary>
         /// Serves chunks from the buffer that _getUpdateESXiFile opened for this client. The file
         /// argument is used only for logging; the bytes come from the client's buffer.
         /// </summary>
         private void _getUpdateESXiFileSplit(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, ref pxeTask ltask)
         {
             try
             {
                 // Without an open transfer for this client, the thrown exception makes ret null.
                 // This also happens after the last chunk has been fetched, because the buffer is
                 // then gone.
                 if (!Globals.buffer.exist(ltask.client)) throw new Exception("No Download is running");
                 // The log shows the part number counted from one: split 0 of 4 is logged as part
                 // 1\4.
                 Globals.log.InfoFormat("{5} Download Update ESXi build:{0} size{1} MD5{2} Part{3}\\{4}", file.property.version, file.property.Size, file.property.MD5, lSplitInfo.split + 1, lSplitInfo.totalNumberSplit, getRequesterIpAddress(ltask));
                 // The chunk is read before the possible removal below, so the final chunk is
                 // still available when it is requested.
                 byte[] buffer = Globals.buffer[ltask.client].getBuffer(lSplitInfo.split);
                 // Reaching the last index, numSplit - 1, closes the transfer. For example, with
                 // numSplit 4, fetching split 3 removes the buffer. This check uses the buffer's
                 // own numSplit, not lSplitInfo.totalNumberSplit.
                 if (lSplitInfo.split == Globals.buffer[ltask.client].numSplit - 1) Globals.buffer.Remove(ltask.client, true);
                 ltask.ret = buffer; 
             }
             catch (Exception x) { ltask.taskInError(x); ltask.ret = null; }
             finally { if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success; }
         }
         #endregion
    }
}
