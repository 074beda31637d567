/*
 * Extends the installer-based service setup. Once the install transaction commits, the recovery
 * settings gathered in the public fields are passed to sc.exe failure, and the service may then be
 * started. Each FailureAction pairs one RecoverAction with the delay that is written next to it in
 * sc's action list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;

namespace pxeutil
{
    public enum RecoverAction { None, Restart, Reboot, RunCommand }

    public class FailureAction
    {
        public RecoverAction Type;
        public int Delay;

        public FailureAction(RecoverAction type, int delay) { Type = type; Delay = delay; }
    }

    /// <summary>
    /// A service installer that also sets the service's recovery options and may start it once installed.
    /// </summary>
    public class ServiceInstallerEx : ServiceInstaller
    {
        public int FailCountResetTime;
        public string FailRebootMsg;
        public string FailRunCommand;
        public List<FailureAction> FailureActions = new List<FailureAction>();
        public bool StartOnInstall;

        public ServiceInstallerEx()
        {
            Committed += (s, e) => setRecovery();
        }

        private void sc(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("sc.exe", args) { UseShellExecute = false, CreateNoWindow = true })) p.WaitForExit();
        }

        private void setRecovery()
        {
            // Builds sc's list as type/delay pairs joined by slashes. For example, Restart 60000
            // followed by None 0 gives restart/60000/""/0, and runcommand is rewritten to run on
            // the next line.
            string actions = string.Join("/", FailureActions.Select(a => a.Type.ToString().ToLower().Replace("none", "\"\"") + "/" + a.Delay));
            sc(string.Format("failure \"{0}\" reset= {1} reboot= \"{2}\" command= \"{3}\" actions= {4}", ServiceName, FailCountResetTime, FailRebootMsg, FailRunCommand, actions.Replace("runcommand", "run")));
            if (StartOnInstall)
                using (ServiceController sc = new ServiceController(ServiceName)) sc.Start();
        }
    }
}
