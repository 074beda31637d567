/*
 * Implements part of the vimpxe web service. It provides maintenance checks that reconcile blob
 * files on disk with the in-memory catalogues of builds, VMware tools and ESXi updates, and
 * setters that save global settings through Globals.DBSQL and push update notices to clients or
 * agents. It also covers logoff, the connected-user list, API client management and the entry
 * points for build upload. The private workers defined here each take a pxeTask by reference,
 * write their result into ret and, in a finally block, turn a still-running status into success.
 * Public web methods come in pairs: the plain one runs the worker inline on a local task and casts
 * ret, while the _task one registers the task with Globals.taskManager, queues the worker on the
 * thread pool and returns the task at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using ralroto;

namespace ralroto
{
    public partial class vimpxe : ralroto_base
    {
        #region Maintenance
        /// <summary>
        /// Runs one maintenance pass selected by lmaintenance and returns its text report in
        /// ltask.ret. With repair set, the pass may delete files or remove catalogue entries; with
        /// verbose set, per-item success lines go into the report instead of only the debug log.
        /// Database launches an external analyzer. File looks for files on disk that no catalogue
        /// entry references. BlobFiles looks for catalogue entries whose files are missing, empty
        /// or fail their MD5 check. Any other value produces only the header lines.
        /// </summary>
        private void _maintenanceDB(pxemaintenance lmaintenance, bool repair, bool verbose, ref pxeTask ltask)
        {
            try
            {
                // The header has no trailing newline, so the next appended text joins it directly,
                // for example "Maintenance ProcedureFix Mode" followed by a newline, or
                // "Maintenance ProcedureFiles Check" when repair is off.
                System.Text.StringBuilder log = new System.Text.StringBuilder("Maintenance Procedure");
                Globals.log.Info("Maintenance Procedure");
                if (repair)
                {
                    log.Append("Fix Mode\n");
                    Globals.log.Info("Fix Mode");
                }
                // This line goes to the log for every mode, not only for Database.
                Globals.log.Info("Database Maintenance");
                switch (lmaintenance)
                {
                    case pxemaintenance.Database:
                        // The analyzer runs as a separate process and is not waited on. Its output
                        // is neither captured nor added to the report, which for this mode holds
                        // only the header lines.
                        System.Diagnostics.ProcessStartInfo ExeStartInfo = new System.Diagnostics.ProcessStartInfo();
                        // Redirection must stay off because UseShellExecute is set to true below;
                        // Process refuses redirected streams when the shell starts the program.
                        ExeStartInfo.RedirectStandardError = false;
                        ExeStartInfo.RedirectStandardInput = false;
                        ExeStartInfo.RedirectStandardOutput = false;
                        // Assembly.CodeBase is a file URI, so it goes through Uri.LocalPath to
                        // become a plain path before its directory is taken; the analyzer is
                        // expected beside this assembly.
                        ExeStartInfo.FileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath), "sqlite3_analyzer.exe");
                        // The DSN is wrapped in double quotes so a path with spaces reaches the
                        // analyzer as a single argument.
                        ExeStartInfo.Arguments = string.Format("\"{0}\"",Settings.SQLDSN);
                        ExeStartInfo.UseShellExecute = true;
                        try
                        {
                            System.Diagnostics.Process p = new System.Diagnostics.Process();
                            p.StartInfo = ExeStartInfo;
                            p.Start();
                        }
                        catch (Exception ex)
                        {
                            // A failure to start the analyzer is only logged; the task still ends
                            // with the header report and success.
                            Globals.LogException(ex);
                        }
                        break;
                    // This is the orphan scan over three folders, and each file is expected to be
                    // named after a Guid known to a catalogue. A name that does not parse is
                    // reported and left alone. A known name is reported as info or debug. An
                    // unknown one is reported as an error and, in repair mode, deleted.
                    case pxemaintenance.File:
                        log.Append("Files Check\n");
                        Globals.log.Info("Files Check");
                        foreach (string file in System.IO.Directory.GetFiles(Settings.pathBuildFile))
                        {
                            ralroto.Builds.clBuild build = null;
                            bool exist = false;
                            Guid fGuid = Guid.Empty;
                            try
                            {
                                // The name without extension must parse as a Guid; new Guid throws
                                // on anything else and the catch skips the file, so such files are
                                // never deleted, even in repair mode.
                                fGuid = new Guid(System.IO.Path.GetFileNameWithoutExtension(file));
                            }
                            catch (Exception ex)
                            {
                                log.AppendFormat("\tINFO: File {0} Build Error:{1}\n", file, ex.Message);
                                Globals.log.InfoFormat("File {0} Build Error:{1}", file, ex.Message);
                                continue;
                            }
                            // This is a linear search over every file list of every build. The
                            // inner break only leaves the file list, so exist is tested again to
                            // leave the build loop while keeping the matching build in build.
                            foreach (ralroto.Builds.clBuild b in Globals.Build)
                            {
                                foreach (pxeFileListType f in b.FileList)
                                {
                                    if (f.GUID == fGuid)
                                    {
                                        exist = true;
                                        break;
                                    }
                                }
                                if (exist)
                                {
                                    build = b;
                                    break;
                                }
                            }
                            if (exist)
                            {
                                if (verbose)
                                {
                                    // build is non-null here because it is assigned in the same
                                    // step that leaves the search with exist set.
                                    log.AppendFormat("\tINFO: File {0} Build {1}\n", file, build.name);
                                    Globals.log.InfoFormat("File {0} Build {1}", file, build.name);
                                }
                                else Globals.log.DebugFormat("File {0} Build {1}", file, build.name); 
                            }
                            else
                            {
                                log.AppendFormat("\tERROR: File {0} Not Exist on DB\n", file);
                                Globals.log.ErrorFormat("File {0} Not Exist on DB", file);
                                if (repair)
                                {
                                    try
                                    {
                                        // A failed delete is logged without stopping the scan; the
                                        // report then holds the error line but no removed line for
                                        // that file.
                                        System.IO.File.Delete(file);
                                        log.AppendFormat("\tINFO: File {0} removed\n", file);
                                        Globals.log.InfoFormat("File {0} removed", file);
                                    }
                                    catch (Exception ex)
                                    {
                                        Globals.LogException(ex);
                                    }
                                }
                            }
                        }
                        // VMwareTools
                        foreach (string file in System.IO.Directory.GetFiles(Settings.pathVMwareTools))
                        {
                            // VMware tools files are matched by file name against Globals.vmTools,
                            // one lookup per file, using the same parse-or-skip rule as build
                            // files.
                            Guid fGuid = Guid.Empty;
                            try
                            {
                                fGuid = new Guid(System.IO.Path.GetFileNameWithoutExtension(file));
                            }
                            catch (Exception ex)
                            {
                                log.AppendFormat("\tINFO: File {0} vmTool Error:{1}\n", file, ex.Message);
                                Globals.log.InfoFormat("File {0} vmTool Error:{1}", file, ex.Message);
                                continue;
                            }
                            if (Globals.vmTools.exist(fGuid))
                            {
                                if (verbose)
                                {
                                    log.AppendFormat("\tINFO: File {0} vmTool {1}\n", file, Globals.vmTools[fGuid].version);
                                    Globals.log.InfoFormat("File {0} vmTool {1}", file, Globals.vmTools[fGuid].version);
                                }
                                else Globals.log.DebugFormat("File {0} vmTool {1}", file, Globals.vmTools[fGuid].version);
                            }
                            else
                            {
                                log.AppendFormat("\tERROR: File {0} Not Exist on DB\n", file);
                                Globals.log.ErrorFormat("File {0} Not Exist on DB", file);
                                if (repair)
                                {
                                    try
                                    {
                                        System.IO.File.Delete(file);
                                        log.AppendFormat("\tINFO: File {0} removed\n", file);
                                        Globals.log.InfoFormat("File {0} removed", file);
                                    }
                                    catch (Exception ex)
                                    {
                                        Globals.LogException(ex);
                                    }
                                }
                            }
                        }
                        //ESXi Updates
                        foreach (string file in System.IO.Directory.GetFiles(Settings.pathHostUpdates))
                        {
                            Guid fGuid = Guid.Empty;
                            bool metafile = false;
                            try
                            {
                                string gfile = System.IO.Path.GetFileNameWithoutExtension(file);
                                // Update files are named after the update Guid, while group
                                // metadata files carry a meta_ prefix before a group Guid. Such a
                                // name is cut at index 5, the length of the prefix, to leave the
                                // Guid, and metafile switches the lookup from exist to existGroup.
                                if (gfile.StartsWith("meta_")) //Check if Guid of Group
                                {
                                    gfile = gfile.Substring(5, gfile.Length - 5);
                                    metafile = true;
                                }
                                fGuid = new Guid(gfile);
                            }
                            catch (Exception ex)
                            {
                                log.AppendFormat("\tINFO: File {0} ESX Update Error:{1}\n", file, ex.Message);
                                Globals.log.InfoFormat("File {0} ESX Update Error:{1}", file, ex.Message);
                                continue;
                            }
                            // A plain file must match an update and a meta file must match a
                            // group. For a matched meta file nothing is written, even in verbose
                            // mode.
                            if (((!metafile) && Globals.UpdatesESXi.exist(fGuid)) || (metafile && Globals.UpdatesESXi.existGroup(fGuid)))
                            {
                                if (!metafile)
                                {
                                    if (verbose)
                                    {
                                        log.AppendFormat("\tINFO: File {0} ESX Update {1}\n", file, Globals.UpdatesESXi[fGuid].property.version);
                                        Globals.log.InfoFormat("File {0} ESX Update {1}", file, Globals.UpdatesESXi[fGuid].property.version);
                                    }
                                    else Globals.log.DebugFormat("File {0} ESX Update {1}", file, Globals.UpdatesESXi[fGuid].property.version);
                                }
                            }
                            else
                            {
                                log.AppendFormat("\tERROR: File {0} Not Exist on DB\n", file);
                                Globals.log.ErrorFormat("File {0} Not Exist on DB", file);
                                if (repair)
                                {
                                    try
                                    {
                                        System.IO.File.Delete(file);
                                        log.AppendFormat("\tINFO: File {0} removed\n", file);
                                        Globals.log.InfoFormat("File {0} removed", file);
                                    }
                                    catch (Exception ex)
                                    {
                                        Globals.LogException(ex);
                                    }
                                }
                            }
                        }
                        break;
                    // This is the reverse check over the catalogues. For each build, VMware tool
                    // and ESXi update, the expected file must exist, be non-empty and, where a
                    // stored MD5 is compared, match it. In repair mode a failing entry is removed
                    // from its catalogue, the removal is sent out through Globals.updateAll, and
                    // the whole case starts again from the builds.
                    case pxemaintenance.BlobFiles:
                        log.Append("Blob files Check\n");
                        Globals.log.Info("Blob files Check");
                        foreach (ralroto.Builds.clBuild build in Globals.Build)
                        {
                            // modified is gathered over all files of the build, so one bad file
                            // marks the whole build, and the repair decision is made only after
                            // every file has been reported.
                            bool modified = false;
                            log.AppendFormat("Build {0} Guid {1}\n", build.name, build.GUID.ToString());
                            Globals.log.InfoFormat("Build {0} Guid {1}", build.name, build.GUID.ToString());
                            foreach (pxeFileListType plt in build.FileList)
                            {
                                // Build files are stored without an extension, named by the Guid
                                // string of their file list entry.
                                string file = System.IO.Path.Combine(Settings.pathBuildFile, plt.GUID.ToString());
                                System.IO.FileInfo di = new System.IO.FileInfo(file);
                                if (di.Exists)
                                {
                                    if (di.Length>0)
                                    {
                                        if (verbose)
                                        {
                                            log.AppendFormat("\tINFO: File {0} Exist\n", file);
                                            Globals.log.InfoFormat("File {0} Exist", file);
                                        }else Globals.log.DebugFormat("File {0} Exist", file);
                                        // The hash is computed only for non-empty files and
                                        // compared as a string with the stored value, so both must
                                        // use the same formatting, letter case included.
                                        string md5 = pxeutil.md5.MD5Hash(file);
                                        if (plt.MD5 == md5)
                                        {
                                            if (verbose)
                                            {
                                                log.AppendFormat("\tINFO: File {0} MD5 {1} check success\n", file, md5);
                                                Globals.log.InfoFormat("File {0} MD5 {1} check success", file, md5);
                                            }
                                        }
                                        else
                                        {
                                            modified = true;
                                            log.AppendFormat("\tERROR: File {0} MD5{1}:{2} check error\n", file, plt.MD5, md5);
                                            Globals.log.ErrorFormat("File {0} MD5 {1}:{2} check error", file, plt.MD5, md5);
                                        }
                                    }
                                    else
                                    {
                                        log.AppendFormat("\tERROR: File {0} file size is 0\n", file);
                                        Globals.log.ErrorFormat("File {0} file size is 0", file);
                                        modified = true;
                                    }
                                }
                                else
                                {
                                    log.AppendFormat("\tERROR: File {0} Not Exist\n", file);
                                    Globals.log.ErrorFormat("File {0} Not Exist", file);
                                    modified = true;
                                }
                            }
                            if (modified) {
                                if (repair)
                                {
                                    try
                                    {
                                        // After a removal, goto case restarts the check from the
                                        // first build instead of continuing, so the foreach never
                                        // carries on over a catalogue that was just changed. The
                                        // report keeps accumulating across restarts, so entries
                                        // checked before the removal appear in it again.
                                        Globals.Build.Remove(build.GUID);
                                        log.AppendFormat("\tWARNING: Build {0} removed\n", build.name);
                                        Globals.log.WarnFormat("Build {0} removed", build.name);
                                        Globals.updateAll(pxeUpdateObject.build, pxeUpdateType.removed, build.GUID);
                                        // The one-second pause runs before every restart, so
                                        // repairing three entries adds at least three seconds to
                                        // the pass.
                                        System.Threading.Thread.Sleep(1000);
                                        goto case pxemaintenance.BlobFiles; //Check all again
                                    }
                                    catch (Exception ex)
                                    {
                                        Globals.LogException(ex);
                                    }
                                }
                            }
                        }

                        //VMwareTool
                        foreach (pxeVMwareTool vmt in Globals.vmTools)
                        {
                            bool modified = false;
                            log.AppendFormat("vmTools {0} Guid {1}\n", vmt.version, vmt.GUID.ToString());
                            // VMware tools files are likewise stored without an extension, named
                            // by the tool Guid.
                            string file = System.IO.Path.Combine(Settings.pathVMwareTools, vmt.GUID.ToString());
                            System.IO.FileInfo di = new System.IO.FileInfo(file);
                            // Existence and non-zero length are tested together here; the else
                            // branches below tell an empty file apart from a missing one in the
                            // report.
                            if (di.Exists && (di.Length > 0))
                            {
                                if (verbose)
                                {
                                    log.AppendFormat("\tINFO: File {0} Exist\n", file);
                                    Globals.log.InfoFormat("File {0} Exist", file);
                                }
                                Globals.log.DebugFormat("File {0} Exist", file);
                                string md5 = pxeutil.md5.MD5Hash(file);
                                if (vmt.MD5 == md5)
                                {
                                    if (verbose)
                                    {
                                        log.AppendFormat("\tINFO: File {0} MD5 {1} check success\n", file, md5);
                                        Globals.log.InfoFormat("File {0} MD5 {1} check success", file, md5);
                                    }
                                }
                                else
                                {
                                    modified = true;
                                    log.AppendFormat("\tERROR: File {0} MD5{1}:{2} check error\n", file, vmt.MD5, md5);
                                    Globals.log.ErrorFormat("File {0} MD5 {1}:{2} check error", file, vmt.MD5, md5);
                                }
                            }
                            else if (di.Exists)
                            {
                                log.AppendFormat("\tERROR: File {0} is 0KB", file);
                                Globals.log.ErrorFormat("File {0} is 0KB", file);
                            }
                            else
                            {
                                log.AppendFormat("\tERROR: File {0} Not Exist", file);
                                Globals.log.ErrorFormat("File {0} Not Exist", file);
                            }
                            if (modified)
                                if (repair)
                                {
                                    try
                                    {
                                        Globals.vmTools.Remove(vmt.GUID);
                                        log.AppendFormat("\tWARNING: vmTools {0} removed\n", vmt.version);
                                        Globals.log.WarnFormat("vmTools {0} removed", vmt.version);
                                        Globals.updateAll(pxeUpdateObject.vmWareTool, pxeUpdateType.removed, vmt.GUID);
                                        System.Threading.Thread.Sleep(1000);
                                        // As in the build loop, a removal restarts the whole
                                        // BlobFiles case, so all builds are checked again before
                                        // the tools.
                                        goto case pxemaintenance.BlobFiles; //Check all again
                                    }
                                    catch (Exception ex)
                                    {
                                        Globals.LogException(ex);
                                    }
                                }
                        }
                        // ESXI Updates
                        foreach (pxeUpdateESXi eu in Globals.UpdatesESXi)
                        {
                            bool modified = false;
                            log.AppendFormat("ESX Update {0} Guid {1}\n", eu.property.version, eu.GUID.ToString());
                            // There are two passes per update. Pass i = 0 checks the update file
                            // itself, including its MD5. Pass i = 1 checks the metadata file,
                            // which is only tested for existence and non-zero size.
                            for (int i = 0; i < 2; i++)
                            {
                                string file=string.Empty;
                                if (i == 0)
                                {
                                    file = System.IO.Path.Combine(Settings.pathHostUpdates, eu.GUID.ToString());
                                }
                                else
                                {
                                    // No need to check Meta File if type is Upgrade 
                                    if (eu.property.releaseType== pxeUpdateESXiReleaseType.upgrade) continue;
                                    // The metadata file is named after poolGuid, not after the
                                    // update's own Guid, so updates with the same poolGuid resolve
                                    // to one and the same metadata file.
                                    file = System.IO.Path.Combine(Settings.pathHostUpdates, "meta_" + eu.poolGuid.ToString());
                                }
                                System.IO.FileInfo di = new System.IO.FileInfo(file);
                                if (di.Exists && (di.Length > 0))
                                {
                                    if (verbose)
                                    {
                                        log.AppendFormat("\tINFO: File {0} Exist\n", file);
                                        Globals.log.InfoFormat("File {0} Exist", file);
                                    }
                                    Globals.log.DebugFormat("File {0} Exist", file);
                                    if (i == 0)
                                    {
                                        string md5 = pxeutil.md5.MD5Hash(file);
                                        if (eu.property.MD5 == md5)
                                        {
                                            if (verbose)
                                            {
                                                log.AppendFormat("\tINFO: File {0} MD5 {1} check success\n", file, md5);
                                                Globals.log.InfoFormat("File {0} MD5 {1} check success\n", file, md5);
                                            }
                                        }
                                        else
                                        {
                                            modified = true;
                                            log.AppendFormat("\tERROR: File {0} MD5{1}:{2} check error\n", file, eu.property.MD5, md5);
                                            Globals.log.ErrorFormat("File {0} MD5 {1}:{2} check error\n", file, eu.property.MD5, md5);
                                        }
                                    }
                                }
                                else
                                {
                                    // A missing or empty file in either pass marks the update as
                                    // modified.
                                    modified = true;
                                    if (di.Exists)
                                    {
                                        log.AppendFormat("\tERROR: File {0} is 0KB", file);
                                        Globals.log.ErrorFormat("File {0} is 0KB", file);
                                    }
                                    else
                                    {
                                        log.AppendFormat("\tERROR: File {0} Not Exist", file);
                                        Globals.log.ErrorFormat("File {0} Not Exist", file);
                                    }
                                }
                                // The repair decision sits inside the pass loop, so in repair mode
                                // a bad update file removes the update before its metadata file is
                                // ever checked.
                                if (modified)
                                {
                                    if (repair)
                                    {
                                        try
                                        {
                                            Globals.UpdatesESXi.Remove(eu.GUID);
                                            log.AppendFormat("\tWARNING: ESXUpdate {0} removed\n", eu.property.version);
                                            Globals.log.WarnFormat("ESXUpdate {0} removed\n", eu.property.version);
                                            Globals.updateAll(pxeUpdateObject.ESXiUpdate, pxeUpdateType.removed, eu.GUID);
                                            System.Threading.Thread.Sleep(1000);
                                            goto case pxemaintenance.BlobFiles; //Check All again
                                        }
                                        catch (Exception ex)
                                        {
                                            Globals.LogException(ex);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
                // The report is returned only when the whole pass finishes; an exception anywhere
                // discards it, and ret becomes null instead.
                ltask.ret = log.ToString();
            }
            catch (System.Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                // success is set only while the status is still running, so a status changed
                // during the work is kept.
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        #endregion
        #region Set Settings Definition
        /// <summary>
        /// Nothing is saved, logged or pushed when the password is unchanged.
        /// </summary>
        private void _setAnacondaPassword(string password, ref pxeTask ltask)
        {
            try
            {
                // String inequality here is ordinal, so a difference in letter case alone counts
                // as a change and is saved.
                if (password != Settings.AnacondaDefaultPassword)
                {
                    Settings.AnacondaDefaultPassword = password;
                    Globals.DBSQL.UpdateSettings();
                    // getRequesterIpAddress takes the address from the task, so the log records
                    // where the change came from.
                    Globals.log.InfoFormat("Anaconda password changed from {0}", getRequesterIpAddress(ltask));
                    for (int i = 1; i < Globals.Agents.Count; i++)
                    {
                        Globals.log.InfoFormat("Sending refresh command to Agent {0}", Globals.Agents[i].hostname);
                        // Each refresh notice gets a fresh id from Globals.getUpdateID and is
                        // queued on the agent itself, addressed by that agent's own Guid.
                        Globals.Agents[i].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.refresh, Globals.Agents[i].GUID));
                    }
                }
                // ret is true both when the password was changed and when it already matched.
                ltask.ret = true;
            }
            catch (System.Exception ex)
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
        /// Maps the service's verbosity enum onto a log4net level and stores it in
        /// Settings.LogVerbosity. An unrecognised value leaves the current level unchanged and
        /// still returns true.
        /// </summary>
        private void _setLogVerbosity(pxeLogVerbosity logVerbosity, ref pxeTask ltask)
        {
            try
            {
                switch (logVerbosity)
                {
                    case pxeLogVerbosity.error:
                        Settings.LogVerbosity = log4net.Core.Level.Error;
                        break;
                    case pxeLogVerbosity.warn:
                        Settings.LogVerbosity = log4net.Core.Level.Warn;
                        break;
                    case pxeLogVerbosity.info:
                        Settings.LogVerbosity = log4net.Core.Level.Info;
                        break;
                    case pxeLogVerbosity.verbose:
                        Settings.LogVerbosity = log4net.Core.Level.Verbose;
                        break;
                    case pxeLogVerbosity.debug:
                        Settings.LogVerbosity = log4net.Core.Level.Debug;
                        break;
                    default:
                        break;
                }
                ltask.ret = true;
            }
            catch (System.Exception ex)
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
        /// Replaces the whole host state schedule inside the global settings, saves the settings,
        /// logs the new values, and queues one scheduleSettings update to the connected clients
        /// that carries the schedule itself.
        /// </summary>
        private void _setScheduleHostState(pxeHostStateSchedule lStateSchedule, ref pxeTask ltask)
        {
            try
            {
                Settings.GlobalSettings.StateSchedule = lStateSchedule;
                Globals.DBSQL.UpdateSettings();
                Globals.log.InfoFormat("Scheduler set to {0} hours {1} minutes - Set as default:{2} - Retension: {3} ", Settings.GlobalSettings.StateSchedule.hours, Settings.GlobalSettings.StateSchedule.minutes,Settings.GlobalSettings.StateSchedule.setAsDefault, Settings.GlobalSettings.StateSchedule.retension);
                // Guid.Empty is used as the object id because the update concerns the global
                // schedule rather than a single object; the schedule travels as the payload.
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.scheduleSettings, pxeUpdateType.updated, Guid.Empty, Settings.GlobalSettings.StateSchedule));
                ltask.ret = true;
            }
            catch (System.Exception ex)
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
        /// Replaces the entire global settings object with lsettings, with no merging. Every field,
        /// including the StateSchedule that _setScheduleHostState stores inside the same object,
        /// takes the caller's value. The method then saves, logs and notifies clients the same way
        /// the schedule setter does.
        /// </summary>
        private void _setSettings(pxeGlobalSettings lsettings, ref pxeTask ltask)
        {
            try
            {
                Settings.GlobalSettings = lsettings;
                Globals.DBSQL.UpdateSettings();
                // The log line is written after the assignment, so it shows the values now in
                // force together with the caller's address.
                Globals.log.InfoFormat("Global Settings changed from {0}:ScratchExport={1}, useVmomi={2}, UploadTimeout={3}, evacuatePoweredOffVms={4}, MantenainceModeTimeout={5},DownloadBlockSize={6}, Stateless={7}, Statefull={8}, vimTimeout={9},AgentTimeout={10}, AgentCheckTimeout={11}", getRequesterIpAddress(ltask), Settings.GlobalSettings.ScratchExport, Settings.GlobalSettings.useVmomi, Settings.GlobalSettings.UploadTimeout, Settings.GlobalSettings.evacuatePoweredOffVms, Settings.GlobalSettings.MantenainceModeTimeout, Settings.GlobalSettings.DownloadBlockSize, Settings.GlobalSettings.Stateless, Settings.GlobalSettings.Statefull, Settings.GlobalSettings.vimTimeout, Settings.GlobalSettings.AgentTimeout, Settings.GlobalSettings.AgentCheckTimeout);
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.globalSettings, pxeUpdateType.updated, Guid.Empty, Settings.GlobalSettings));
                ltask.ret = true;
            }
            catch (System.Exception ex)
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
        /// <summary>
        /// Ends the caller's session. The client entry found by the task's client key is removed
        /// from Globals.Clients, and the PXEsessionGuid key is dropped from the ASP.NET session, so
        /// this browser session no longer holds that link.
        /// </summary>
        private void _logoff(ref pxeTask ltask)
        {
            try
            {
                // The entry is read before it is removed, so its user name, address and Guid can
                // still be logged after the removal.
                Users.Client client = Globals.Clients[ltask.client];
                Globals.Clients.Remove(client);
                Globals.log.InfoFormat("User:{0} Host:{1} Session:{2} disconnected", client.userName, client.ipAddress, client.Guid);
                Session.Remove("PXEsessionGuid");
                ltask.ret = true;
            }
            catch (System.Exception ex)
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
        /// Builds a pxeUser array from the connected clients by index, reading Count once and
        /// sizing the array to it. Any exception is reported through the task and yields null.
        /// </summary>
        private void _usersConnected(ref pxeTask ltask)
        {
            try
            {
                int count = Globals.Clients.Count;
                pxeUser[] users = new pxeUser[count];
                for (int i = 0; i < count; i++)
                {
                     users[i] = Globals.Clients[i].toPxeUser();
                }
                ltask.ret = users;
            }
            catch (System.Exception ex)
            {
                ltask.taskInError(ex);
                ltask.ret = null;
            }
            finally
            {
                if (ltask.status == pxeTaskStatus.running) ltask.status = pxeTaskStatus.success;
            }
        }
        #region Api Clients Definition
        /// <summary>
        /// Get Api Clients Configuration
        /// </summary>
        /// <returns>Api Clients</returns>
        [WebMethod(EnableSession = true, Description = "Get Api Clients Configuration")]
        public pxeApiClient[] getApiClients()
        {
            // getSession with allowedSessionType.client decides which sessions may call. The local
            // task is created directly and is not registered with the task manager.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _getApiClients(ref ltask);
            // The cast yields null when the worker failed, because it sets ret to null on error.
            return (pxeApiClient[])ltask.ret;
        }
        /// <summary>
        /// Get Api Clients Configuration
        /// </summary>
        /// <returns>Api Clients task</returns>
        [WebMethod(EnableSession = true, Description = "Get Api Clients Configuration")]
        public pxeTask getApiClients_task()
        {
            // The task is registered with Globals.taskManager before the work is queued, so it
            // exists for the caller before the worker starts.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate
                {
                    // The anonymous delegate captures ltask, so the worker fills in the same task
                    // object that is returned below.
                    _getApiClients(ref ltask);
                });
            return ltask;
        }
        private void _getApiClients(ref pxeTask ltask)
        {
            try
            {
                // ToArray gives a new array, so later additions or removals in the client list do
                // not change what this call returned.
                ltask.ret = Globals.ApiClients.clients.ToArray();
            }
            catch (System.Exception ex)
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
        /// Add Api Client
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Add Api Client")]
        public pxeApiClient ApiClientsAdd(pxeApiClient lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _ApiClientsAdd(lguid, ref ltask);
            return (pxeApiClient)ltask.ret;
        }
        /// <summary>
        /// Add Api Client
        /// </summary>
        /// <returns>task</returns>
        [WebMethod(EnableSession = true, Description = "Add Api Client")]
        public pxeTask ApiClientsAdd_task(pxeApiClient lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate
                {
                    _ApiClientsAdd(lguid, ref ltask);
                    Globals.DBSQL.UpdateApiClients();
                });
            return ltask;
        }
        /// <summary>
        /// Appends the client exactly as given, with no check for an existing Guid, saves the list
        /// and returns the same object.
        /// </summary>
        private void _ApiClientsAdd(pxeApiClient lpxeVCD, ref pxeTask ltask)
        {
            try
            {
                Globals.ApiClients.clients.Add(lpxeVCD);
                Globals.DBSQL.UpdateApiClients();
                ltask.ret = lpxeVCD;
            }
            catch (System.Exception ex)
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
        /// Enable Api Client
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Enable Api Client")]
        public bool ApiClientEnable(bool lenable, Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _ApiClientEnable(lenable,lguid, ref ltask);
            // The worker sets ret to false on error, so this cast to bool always has a value.
            return (bool)ltask.ret;
        }
        /// <summary>
        /// Enable Api Client
        /// </summary>
        /// <returns>task</returns>
        [WebMethod(EnableSession = true, Description = "Enable Api Client")]
        public pxeTask ApiClientEnable_task(bool lenable, Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate
                {
                    _ApiClientEnable(lenable, lguid, ref ltask);
                    Globals.DBSQL.UpdateApiClients();
                });
            return ltask;
        }
        /// <summary>
        /// Remove Api Client
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Remove Api Client")]
        public bool ApiClientRemove(Guid lguid)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _ApiClientRemove(lguid, ref ltask);
            return (bool)ltask.ret;
        }
        /// <summary>
        /// Remove Api Client
        /// </summary>
        /// <returns>task</returns>
        [WebMethod(EnableSession = true, Description = "Remove Api Client")]
        public pxeTask ApiClientRemove_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate
                {
                    _ApiClientRemove(lguid, ref ltask);
                    Globals.DBSQL.UpdateApiClients();
                });
            return ltask;
        }
        /// <summary>
        /// Sets enabled on the first client whose Guid matches and saves the list. With no match
        /// nothing is saved, and ret is still true.
        /// </summary>
        private void _ApiClientEnable(bool lenable, Guid lguid, ref pxeTask ltask)
        {
            try
            {
                for (int i = 0; i < Globals.ApiClients.clients.Count; i++)
                {
                    if (Globals.ApiClients.clients[i].Guid == lguid)
                    {
                        Globals.ApiClients.clients[i].enabled = lenable;
                        Globals.DBSQL.UpdateApiClients();
                        break;
                    }
                }
                ltask.ret = true;
            }
            catch (System.Exception ex)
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
        /// Removes matching entries from the API client list and saves after each removal; ret is
        /// true even when nothing matched.
        /// </summary>
        private void _ApiClientRemove(Guid lguid, ref pxeTask ltask)
        {
            try
            {
                for (int i = 0; i < Globals.ApiClients.clients.Count; i++)
                {
                    if (Globals.ApiClients.clients[i].Guid == lguid)
                    {
                        Globals.ApiClients.clients.RemoveAt(i);
                        Globals.DBSQL.UpdateApiClients();
                    }
                }
                ltask.ret = true;
            }
            catch (System.Exception ex)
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

        #region Build Definition
        /// <summary>
        /// Add ESXi build
        /// </summary>
        /// <param name="lBuild">pxeHostBuild</param>
        /// <returns>Processed</returns>
        [WebMethod(EnableSession = true, Description = "Add Build")]
        public bool buildAdd(pxeHostBuild lBuild)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            // The plain form runs on the request thread, so it can pass Session directly.
            _buildAdd(lBuild, ref ltask, Session);
            return (bool)ltask.ret;
        }
        /// <summary>
        /// Add ESXi build
        /// </summary>
        /// <param name="lBuild">pxeHostBuild</param>
        /// <returns>task</returns>
        [WebMethod(EnableSession = true, Description = "Add Build")]
        public pxeTask buildAdd_task(pxeHostBuild lBuild)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            // the session is taken on the request thread; the worker has no request
            System.Web.SessionState.HttpSessionState session = Session;
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate
                {
                    _buildAdd(lBuild, ref ltask, session);
                });
            return ltask;
        }
        /// <summary>
        /// Disable a fault build.
        /// </summary>
        /// <param name="lguid">Guid of build.</param>
        [WebMethod(EnableSession = true, Description = "Disable a fault build.")]
        public void buildDisable(Guid lguid)
        {
            // This pair uses allowedSessionType.enabledAll rather than client, so it admits
            // whatever sessions that value allows. The plain form returns nothing, and the task
            // result is dropped.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.enabledAll));
            _buildDisable(lguid,ref ltask);
        }
        /// <summary>
        /// Disable a fault build.
        /// </summary>
        /// <param name="lguid">Guid of build.</param>
        /// <returns>task</returns>
        [WebMethod(EnableSession = true, Description = "Disable a fault build.")]
        public pxeTask buildDisable_task(Guid lguid)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.enabledAll));
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate
                {
                    _buildDisable(lguid, ref ltask);
                });
            return ltask;
        }
        /// <summary>
        /// Add a Build ESXi
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Add a Build ESXi")]
        public bool buildFileAdd(pxeFileListType file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _buildFileAdd(file, lSplitInfo, ref ltask);
            return (bool)ltask.ret;
        }
        /// <summary>
        /// Add build ESXi splited part
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Add build ESXi splited part")]
        public bool buildFileAddSplit(byte[] lbuffer, pxeFileListType file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            // As with buildAdd, the split upload runs on the request thread and receives the live
            // Session.
            _buildFileAddSplit(lbuffer, file, lSplitInfo, ref ltask, Session);
            return (bool)ltask.ret;
        }
        /// <summary>
        /// Add build ESXi splited part
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Add build ESXi splited part")]
        public pxeTask buildFileAddSplit_task(byte[] lbuffer, pxeFileListType file, pxeFileSplitInfo lSplitInfo)
        {
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            // Captured here for the same reason as in buildAdd_task, so the split worker gets the
            // session of the request that sent this part.
            System.Web.SessionState.HttpSessionState session = Session;
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate
                {
                    _buildFileAddSplit(lbuffer, file, lSplitInfo, ref ltask, session);
                });
            return ltask;
        }
        /// <summary>
        /// Add a Build ESXi
        /// </summary>
        /// <returns>task</returns>
        [WebMethod(EnableSession = true, Description = "Add a Build ESXi")]
        public pxeTask buildFileAdd_task(pxeFileListType file, pxeFileSplitInfo lSplitInfo)
        {
            // Unlike the split variant, the whole-file worker is given no session.
            pxeTask ltask = Globals.taskManager.AddTask(getSession(allowedSessionType.client));
            System.Threading.ThreadPool.QueueUserWorkItem(
                delegate
                {
                    _buildFileAdd(file, lSplitInfo, ref ltask);
                });
            return ltask;
        }
        /// <summary>
        /// Remove Build
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Remove Build")]
        public bool buildRemove(Guid lguid)
        {
            // Runs the removal inline and returns its result cast to bool.
            pxeTask ltask = new pxeTask(getSession(allowedSessionType.client));
            _buildRemove(lguid, ref ltask);
            return (bool) ltask.ret;
        }
        #endregion
    }
}
