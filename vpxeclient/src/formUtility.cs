/*
 * Drives host and agent operations from the UI. Each public method shows a wizard or dialog,
 * starts a server task through Globals.PXEManager, and watches it on a thread-pool thread by
 * asking for its status every two seconds. Results reach the user through parent.Invoke, which
 * runs the dialog and log calls on the thread that owns the form. The Form-taking waitTask returns
 * at once and reports later. The vimpxe-taking waitTask blocks its caller until the task ends and
 * returns the task result. Most host operations first require a connected host, and the host
 * operations show any exception they catch.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using log4net;
using vimPXE;
using VpxClientCommon.Util;
using vpxeclient.Agents;
using vpxeclient.View;
using vpxeclient.Wizard.AgentDownloadSettings;
using vpxeclient.Wizard.AgentSettingsWizard;
using vpxeclient.Wizard.HostWizard;
using vpxeclient.Wizard.RestoreHostWizard;
using vpxeclient.Wizard.UpdateHostWizard;

namespace vpxeclient
{
    public static class formUtility
    {
        /// <summary>
        /// Blocks the calling thread until the task ends and returns the task result on success, or
        /// null on abort or failure. A pool thread polls the manager every 2 s, while the caller
        /// checks the captured taskRunning flag every 100 ms. The taskRunning flag and ret are
        /// locals shared by both threads through the closures.
        /// </summary>
        public static object waitTask(vimpxe mPXEManager, pxeTask restTask)
        {
            bool taskRunning = true;
            object ret = null;
            ThreadPool.QueueUserWorkItem(x =>
            {
                try
                {
                    do
                    {
                        switch (mPXEManager.getTaskStatus(restTask.id))
                        {
                            case pxeTaskStatus.running:
                            {
                                Thread.Sleep(2000);
                                break;
                            }
                            // Aborted sets ret to null explicitly; the failed case relies on ret
                            // still holding its initial null.
                            case pxeTaskStatus.aborted:
                            {
                                taskRunning = false;
                                ret = null;
                                break;
                            }
                            case pxeTaskStatus.success:
                            {
                                // The result is stored before taskRunning is cleared. Clearing the
                                // flag first could let the waiting loop below return ret while it
                                // is still null.
                                ret = mPXEManager.getTaskResult(restTask.id);
                                taskRunning = false;
                                break;
                            }
                            case pxeTaskStatus.failed:
                            {
                                taskRunning = false;
                                break;
                            }
                        }
                    } while (taskRunning);
                }
                catch (Exception e)
                {
                    // A failed poll ends the wait with a null result, as a failed task does.
                    Globals.LogException(e);
                    taskRunning = false;
                }
            });
            // This loop ends once the worker clears the flag, which happens on success, abort,
            // failure or a thrown exception.
            while (taskRunning)
            {
                Thread.Sleep(100);
            }
            return ret;
        }

        /// <summary>
        /// Shows the agent settings wizard. On OK, it sends the wizard's edited settings and host
        /// template under the original agent's GUID. The method returns as soon as the watcher is
        /// queued, so the outcome arrives later as an info or error dialog.
        /// </summary>
        public static void agentEdit(Form parent, Agent lagent)
        {
            FormAgentSettingsWizard settingsWizzard = new FormAgentSettingsWizard(lagent);
            settingsWizzard.Run(parent);
            // Lets the form process pending window messages, such as those left by the closed
            // wizard, before the task is started.
            Application.DoEvents();

            if (settingsWizzard.DialogResult == DialogResult.OK)
            {
                pxeTask restTask = Globals.PXEManager.setAgentSettings_task(lagent.GUID, settingsWizzard.lAgent.Settings, settingsWizzard.lAgent.hostTemplate);

                ThreadPool.QueueUserWorkItem(x =>
                {
                    try
                    {
                        bool taskRunning = true;
                        do
                        {
                            switch (Globals.PXEManager.getTaskStatus(restTask.id))
                            {
                                case pxeTaskStatus.running:
                                {
                                    Thread.Sleep(2000);
                                    break;
                                }
                                // An aborted task and a failed task are reported the same way, as
                                // a failure.
                                case pxeTaskStatus.aborted:
                                case pxeTaskStatus.failed:
                                {
                                    taskRunning = false;
                                    // Control.Invoke runs the delegate on the form's UI thread and
                                    // waits for it to return. The dialog can therefore be shown
                                    // safely from this pool thread.
                                    parent.Invoke((SetNoArgsDelegate)(() =>
                                    {
                                        Dialogs.ShowError(String.Format("Agent {0} failed to update settings",lagent.hostname));
                                        Globals.log.Error(String.Format("Agent {0} failed to update settings", lagent.hostname));
                                    }));
                                    break;
                                }
                                case pxeTaskStatus.success:
                                {
                                    parent.Invoke((SetNoArgsDelegate)(() =>
                                    {
                                        Dialogs.ShowInfo(String.Format("Agent {0} success to update settings", lagent.hostname));
                                        Globals.log.Info(String.Format("Agent {0} success to update settings", lagent.hostname));
                                    }));
                                    // The flag is cleared only after Invoke has returned, so
                                    // polling stops once the success report has run.
                                    taskRunning = false;
                                    break;
                                }
                            }
                        } while (taskRunning);
                    }
                    catch (Exception e)
                    {
                        // Exceptions on the pool thread are only logged here. An unhandled
                        // exception in a thread-pool work item would end the process.
                        Globals.LogException(e);
                    }
                });

            }
        }

        /// <summary>
        /// Follows the same pattern as agentEdit, but uses the downloader wizard. The password
        /// entered in the wizard is sent along with the downloader settings.
        /// </summary>
        public static void downloadAgentEdit(Form parent, Agent lagent)
        {
            FormAgentDownloadSettings downloaderWizzard = new FormAgentDownloadSettings(lagent);
            downloaderWizzard.Run(parent);
            Application.DoEvents();
            if (downloaderWizzard.DialogResult == DialogResult.OK)
            {
                pxeTask restTask = Globals.PXEManager.setAgentDownloaderSettings_task(lagent.GUID, downloaderWizzard.DownloaderSettings, downloaderWizzard.Password);
                ThreadPool.QueueUserWorkItem(x =>
                {
                    try
                    {
                        bool taskRunning = true;
                        do
                        {
                            switch (Globals.PXEManager.getTaskStatus(restTask.id))
                            {
                                case pxeTaskStatus.running:
                                    {
                                        Thread.Sleep(2000);
                                        break;
                                    }
                                case pxeTaskStatus.aborted:
                                case pxeTaskStatus.failed:
                                    {
                                        taskRunning = false;
                                        parent.Invoke((SetNoArgsDelegate)(() =>
                                        {
                                            Dialogs.ShowError(String.Format("Agent {0} failed to update download settings", lagent.hostname));
                                            Globals.log.Error(String.Format("Agent {0} failed to update download settings", lagent.hostname));
                                        }));
                                        break;
                                    }
                                case pxeTaskStatus.success:
                                    {
                                        parent.Invoke((SetNoArgsDelegate)(() =>
                                        {
                                            Dialogs.ShowInfo(String.Format("Agent {0} success to update download settings", lagent.hostname));
                                            Globals.log.Info(String.Format("Agent {0} success to update download settings", lagent.hostname));
                                        }));
                                        taskRunning = false;
                                        break;
                                    }
                            }
                        } while (taskRunning);
                    }
                    catch (Exception e)
                    {
                        Globals.LogException(e);
                    }
                });

            }
        }

        /// <summary>
        /// The using block disposes the reset wizard once the join task has been started. Only an
        /// OK result from the wizard starts the join.
        /// </summary>
        public static void join2vCenter(Form parent, ESXHost lhost)
        {
            try
            {
                using (FormResetHostWizzard ResetHostWizzard = new FormResetHostWizzard(lhost))
                {
                    ResetHostWizzard.Run(parent);
                    if (ResetHostWizzard.DialogResult == DialogResult.OK)
                    {
                        // The manager joins with the password the wizard asked for. This overload
                        // returns at once; success or failure is reported later from the worker thread.
                        lhost.setPassword(ResetHostWizzard.Password);
                        formUtility.waitTask(parent, Globals.PXEManager.vCenterAddHost_task(lhost.GUID),
                                               String.Format("Host {0} join success", lhost.hostName),
                                               String.Format("Host {0} join failed", lhost.hostName));
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches errors from the wizard and from starting the task. Errors during
                // later polling are logged on the worker thread instead.
                Globals.LogException(ex);
                Dialogs.ShowException(ex, "Error");
            }
        }

        /// <summary>
        /// Asks for confirmation and then starts a firmware reset to factory defaults. Progress is
        /// reported through the non-blocking waitTask.
        /// </summary>
        public static void ResetToFactory(Form parent, ESXHost lhost)
        {
            try
            {
                // A host that is not connected is refused before any dialog is shown. The check is
                // repeated in the restore, save and update operations.
                if (lhost.hostStatus.connectionState != HostSystemConnectionState.connected)
                {
                    Globals.log.Error("not connected to vCenter");
                    Dialogs.ShowError("not connected to vCenter", "Error");
                    return;

                }
                FormResetToFactory ResetToFactorywizzard = new FormResetToFactory();
                // This confirmation dialog is compared against DialogResult.Yes, not OK, so any
                // other answer cancels the reset.
                if (ResetToFactorywizzard.ShowDialog() == DialogResult.Yes)
                {
                    formUtility.waitTask(parent, Globals.PXEManager.resetFirmwareToFactoryDefaults_task(lhost.GUID),
                                               String.Format("Host {0} reset to factory success", lhost.hostName),
                                               String.Format("Host {0} reset to factory failed", lhost.hostName));
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Dialogs.ShowException(ex, "Error");
            }
        }

        public static void stateRestore(Form parent, ESXHost lhost)
        {
            try
            {
                if (lhost.hostStatus.connectionState != HostSystemConnectionState.connected)
                {
                    Globals.log.Error("not connected to vCenter");
                    Dialogs.ShowError("not connected to vCenter", "Error");
                    return;

                }
                FormRestoreHostWizzard RESTHOSTwizzard = new FormRestoreHostWizzard(lhost);
                RESTHOSTwizzard.Run(parent);
                if (RESTHOSTwizzard.DialogResult == DialogResult.OK)
                {
                    // The restore task identifies the host through the wizard's hostState, not
                    // through lhost.GUID, together with the chosen connect spec and force flag.
                    formUtility.waitTask(parent,
                                           Globals.PXEManager.restoreFirmwareConfiguration_task(RESTHOSTwizzard.hostState, RESTHOSTwizzard.ConnectSpec, RESTHOSTwizzard.Force),
                                           String.Format("Host {0} Restore success", lhost.hostName),
                                           String.Format("Host {0} restore failed", lhost.hostName));
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Dialogs.ShowException(ex, "Error");
            }
        }

        /// <summary>
        /// Passes an empty Note, which makes the full overload always show the note dialog.
        /// </summary>
        public static void stateSave(Form parent, ESXHost lhost)
        {
            formUtility.stateSave(parent, lhost, false, string.Empty, string.Empty);
        }

        /// <summary>
        /// Backs up a host's firmware configuration. When Note is non-empty, the dialog is skipped
        /// and BackupName, Note and Default are used as passed.
        /// </summary>
        public static void stateSave(Form parent, ESXHost lhost, bool Default, string BackupName, string Note)
        {
            try
            {
                if (lhost.hostStatus.connectionState != HostSystemConnectionState.connected)
                {
                    Globals.log.Error("not connected to vCenter");
                    Dialogs.ShowError("not connected to vCenter", "Error");
                    return;
                }
                // Example: stateSave(parent, host) arrives here with Note "" and Default false, so
                // the dialog opens with Default unchecked. A call with Note "weekly" skips
                // straight to the backup task.
                if (String.Equals(Note, string.Empty))
                {
                    // The second argument tells the note form whether the host is installed as
                    // stateless.
                    FormSaveHostNote SaveHostNote = new FormSaveHostNote(lhost, lhost.installationType == vimPXE.pxeInstallationType.stateless);
                    BackupName = SaveHostNote.BackupName;
                    SaveHostNote.Default = Default;
                    SaveHostNote.Note = Note;
                    if (SaveHostNote.ShowDialog() == DialogResult.OK)
                    {
                        BackupName = SaveHostNote.BackupName;
                        Note = SaveHostNote.Note;
                        Default = SaveHostNote.Default;
                    }
                    else
                    {
                        // Cancelling the note dialog ends the method without starting a backup.
                        return;
                    }
                }
                // The backup task receives the values from the dialog, or the caller's values when
                // the dialog was skipped.
                formUtility.waitTask(parent,
                                       Globals.PXEManager.backupFirmwareConfiguration_task(lhost.GUID, BackupName, Note, Default),
                                       String.Format("Host {0} backup success", lhost.hostName),
                                       String.Format("Host {0} backup failed", lhost.hostName));

            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Dialogs.ShowException(ex, "Error");
            }
        }

        /// <summary>
        /// Runs the update wizard and then installs the selected patches. The upgrade flag is only
        /// passed on to the wizard.
        /// </summary>
        public static void updateHostVersion(Form parent, ESXHost lhost, Boolean upgrade)
        {
            try
            {
                if (lhost.hostStatus.connectionState != HostSystemConnectionState.connected)
                {
                    Globals.log.Error("not connected to vCenter");
                    Dialogs.ShowError("not connected to vCenter", "Error");
                    return;

                }
                FormUpdateHostWizard UPDATEHOSTwizzard = new FormUpdateHostWizard(lhost, upgrade);
                UPDATEHOSTwizzard.Run(parent);
                if (UPDATEHOSTwizzard.DialogResult == DialogResult.OK)
                {
                    // The wizard supplies the patch GUIDs as an array, the agent to use, and
                    // whether to enter maintenance mode and reboot.
                    pxeTask restTask = Globals.PXEManager.installHostPatch_task(lhost.GUID, UPDATEHOSTwizzard.updateESXiGuid.ToArray(), UPDATEHOSTwizzard.pxeAgent, UPDATEHOSTwizzard.maintenanceMode, UPDATEHOSTwizzard.reboot);
                    ThreadPool.QueueUserWorkItem(x =>
                    {
                        try
                        {
                            bool taskRunning = true;
                            do
                            {
                                switch (Globals.PXEManager.getTaskStatus(restTask.id))
                                {
                                    case pxeTaskStatus.running:
                                        {
                                            Thread.Sleep(2000);
                                            break;
                                        }
                                    case pxeTaskStatus.aborted:
                                    case pxeTaskStatus.failed:
                                        {
                                            taskRunning = false;
                                            parent.Invoke((SetNoArgsDelegate)(() =>
                                                {
                                                    string msgFailed = String.Format("Host {0} update failed", lhost.hostName);
                                                    Dialogs.ShowError(msgFailed);
                                                    Globals.log.Error(msgFailed);
                                                }));
                                            break;
                                        }
                                    case pxeTaskStatus.success:
                                        {
                                            parent.Invoke((SetNoArgsDelegate)(() =>
                                            {
                                                // The result is fetched inside the Invoke, on the UI
                                                // thread. The cast assumes that this task's result
                                                // is a pxeUpdateFirmwareResult.
                                                pxeUpdateFirmwareResult result = (pxeUpdateFirmwareResult)Globals.PXEManager.getTaskResult(restTask.id);

                                                // A task can finish with success status while its
                                                // result reports failure. That case is shown as a
                                                // warning carrying the server's errorMessage rather
                                                // than as an error.
                                                if (result.success)
                                                {
                                                    String mes = String.Format("Host {0} command success", lhost.hostName);
                                                    Dialogs.ShowInfo(mes);
                                                    Globals.log.Info(mes);
                                                }
                                                else
                                                {
                                                    Dialogs.ShowWarning(result.errorMessage, String.Format("Host scan {0} Result:", lhost.hostName));
                                                    Globals.log.ErrorFormat("Host scan {0} Result:{1}", lhost.hostName, result.errorMessage);
                                                }
                                            }));
                                            taskRunning = false;
                                            break;
                                        }
                                }
                            } while (taskRunning);
                        }
                        catch (Exception e)
                        {
                            Globals.LogException(e);
                        }
                    });

                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Dialogs.ShowException(ex, "Error");
            }
        }

        /// <summary>
        /// Returns at once after queuing a watcher for the task. The caller's preformatted messages
        /// are shown and logged when the task ends, with aborted treated the same as failed. Used
        /// by join, reset, restore and backup.
        /// </summary>
        public static void waitTask(Form parent, pxeTask restTask, String msgSuccess, String msgFailed)
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                try
                {
                    bool taskRunning = true;
                    do
                    {
                        switch (Globals.PXEManager.getTaskStatus(restTask.id))
                        {
                            case pxeTaskStatus.running:
                            {
                                Thread.Sleep(2000);
                                break;
                            }
                            case pxeTaskStatus.aborted:
                            case pxeTaskStatus.failed:
                            {
                                taskRunning = false;
                                parent.Invoke((SetNoArgsDelegate)(() =>
                                    {
                                        Dialogs.ShowError(msgFailed);
                                        Globals.log.Error(msgFailed);
                                    }));
                                break;
                            }
                            case pxeTaskStatus.success:
                            {
                                // On success the message is logged before it is shown. The failure
                                // branch shows the message first and then logs it.
                                parent.Invoke((SetNoArgsDelegate)(() =>
                                    {
                                        Globals.log.Info(msgSuccess);
                                        Dialogs.ShowInfo(msgSuccess);
                                    }));
                                taskRunning = false;
                                break;
                            }

                        }
                    } while (taskRunning);
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                }
            });
        }

        /// <summary>
        /// Does nothing unless at least one vCenter is known. After a confirmed convert wizard, it
        /// adds the new host to Globals.Hosts.
        /// </summary>
        public static void importESXFormWizard(pvMainPXE myPropViewPXE)
        {
            if (Globals.vCenter.Count > 0)
            {
                FormConvertESXWizzard CONVERTESXwizzard = new FormConvertESXWizzard(myPropViewPXE);
                CONVERTESXwizzard.Run(myPropViewPXE.ParentForm);
                if (CONVERTESXwizzard.DialogResult == DialogResult.OK)
                {
                    int ret = Globals.Hosts.Add(CONVERTESXwizzard.Host);
                    // A return value of -1 from Hosts.Add is treated as a duplicate host. In that
                    // case the password is not stored and the agent is not checked.
                    if (ret != -1)
                    {
                        CONVERTESXwizzard.Host.setPassword(CONVERTESXwizzard.Password);
                        // A new host whose agent is disabled triggers a question to the user,
                        // since the message states that the agent must be enabled for deployment.
                        if (!CONVERTESXwizzard.Host.getAgent().Enabled)
                        {
                            if (Dialogs.ShowYesNoQs(String.Format("{0} agent is disabled, {1} need it enable to be deployed\nDo you want enable?",
                                            CONVERTESXwizzard.Host.getAgent().hostname, CONVERTESXwizzard.Host.hostName), "Agent disabled") == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The Enable directive is sent without waiting for or checking its
                                // outcome.
                                Globals.PXEManager.sendAgentCommand(CONVERTESXwizzard.Host.getAgent().GUID, pxeAgentDirective.Enable);
                            }
                        }
                    }
                    else
                    {
                        Dialogs.ShowError("Host " + CONVERTESXwizzard.Host.fullyQualifiedDomainName + " already exist");
                        Globals.log.InfoFormat("Host {0} already exist", CONVERTESXwizzard.Host.fullyQualifiedDomainName);
                    }
                }
            }
        }
    }
}
