/*
 * Registers and removes a Windows service through the Service Control Manager API. InstallService
 * opens the manager, creates an auto-start service that runs in its own process, optionally starts
 * it, and writes the description into the service's registry key. UnInstallService opens the
 * existing service with delete access and deletes it. Both report success as a bool, treating a
 * zero handle or a zero return from the API as failure.
 */
using System;
using System.ServiceProcess;
using log4net;
using log4net.Config;

using System.Runtime.InteropServices;
using Microsoft.Win32;

using pelrera.Hosts;

namespace pelrera
{
    class vServiceInstaller
    {


        [DllImport("advapi32.dll")]
        public static extern void CloseServiceHandle(IntPtr SCHANDLE);
        [DllImport("Advapi32.dll")]
        public static extern IntPtr CreateService(IntPtr SC_HANDLE, string lpSvcName, string lpDisplayName,
        int dwDesiredAccess, int dwServiceType, int dwStartType, int dwErrorControl, string lpPathName,
        string lpLoadOrderGroup, int lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword);
        [DllImport("advapi32.dll")]
        public static extern int DeleteService(IntPtr SVHANDLE);
        [DllImport("kernel32.dll")]
        public static extern int GetLastError();
        [DllImport("advapi32.dll")]
        public static extern IntPtr OpenSCManager(string lpMachineName, string lpSCDB, int scParameter);
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern IntPtr OpenService(IntPtr SCHANDLE, string lpSvcName, int dwNumServiceArgs);
        [DllImport("advapi32.dll")]
        public static extern int StartService(IntPtr SVHANDLE, int dwNumServiceArgs, string lpServiceArgVectors);



        /// <summary>
        /// Returns false if the manager cannot be opened, the service cannot be created, or a
        /// requested start fails. Any exception is rethrown to the caller, which for the -r flag
        /// logs it and exits with code 1.
        /// </summary>
        public bool InstallService(string svcPath, string svcName, string svcDispName, string svcDescription, bool svcStart)
        {

            int SC_MANAGER_CREATE_SERVICE = 0x0002;
            int SERVICE_WIN32_OWN_PROCESS = 0x00000010;
            int SERVICE_ERROR_NORMAL = 0x00000001;
            int STANDARD_RIGHTS_REQUIRED = 0xF0000;
            int SERVICE_QUERY_CONFIG = 0x0001;
            int SERVICE_CHANGE_CONFIG = 0x0002;
            int SERVICE_QUERY_STATUS = 0x0004;
            int SERVICE_ENUMERATE_DEPENDENTS = 0x0008;
            int SERVICE_START = 0x0010;
            int Service_Stop = 0x0020;
            int SERVICE_PAUSE_CONTINUE = 0x0040;
            int SERVICE_INTERROGATE = 0x0080;
            int SERVICE_USER_DEFINED_CONTROL = 0x0100;
            // Worked value: 0xF0000 combined with the nine rights from 0x0001 through 0x0100 gives
            // 0xF01FF.
            int SERVICE_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG | SERVICE_QUERY_STATUS |
        SERVICE_ENUMERATE_DEPENDENTS | SERVICE_START | Service_Stop | SERVICE_PAUSE_CONTINUE |
        SERVICE_INTERROGATE | SERVICE_USER_DEFINED_CONTROL);
            int SERVICE_AUTO_START = 0x00000002;
            try
            {
                IntPtr sc_handle = OpenSCManager(null, null, SC_MANAGER_CREATE_SERVICE);
                if (sc_handle.ToInt32() != 0)
                {
                    // Passes null for the load order group, dependencies, account and password;
                    // with no account name, Windows runs the service as LocalSystem.
                    IntPtr sv_handle = CreateService(sc_handle, svcName, svcDispName, SERVICE_ALL_ACCESS, SERVICE_WIN32_OWN_PROCESS, SERVICE_AUTO_START,
        SERVICE_ERROR_NORMAL, svcPath, null, 0, null, null, null);
                    if (sv_handle.ToInt32() == 0)
                    {
                        CloseServiceHandle(sc_handle);
                        return false;
                    }
                    else
                    {
                        int i;
                        if (svcStart)
                        {
                            i = StartService(sv_handle, 0, null);

                            if (i == 0)
                            {
                                return false;

                            }
                        }
                        CloseServiceHandle(sc_handle);

                        // CreateService takes no description, so it is written straight into the
                        // key the service manager has just created under
                        // HKLM\SYSTEM\CurrentControlSet\Services; an empty description skips this
                        // step.
                        if (svcDescription != String.Empty)
                        {
                            RegistryKey rk = Registry.LocalMachine;
                            rk = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\" + svcName + "\\", true);
                            rk.SetValue("Description", svcDescription, RegistryValueKind.String);
                            rk.Close();


                        }
                        return true;
                    }
                }
                else
                    return false;

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns true only when DeleteService succeeds; Windows removes the service entry once
        /// the service is stopped and no handles to it remain.
        /// </summary>
        public bool UnInstallService(string svcName)
        {
            // The access mask requested from the manager here differs from the one InstallService
            // uses.
            int SC_MANAGER_CREATE_SERVICE = 0x40000000;
            IntPtr sc_hndlr = OpenSCManager(null, null, SC_MANAGER_CREATE_SERVICE);
            if (sc_hndlr.ToInt32() != 0)
            {
                int DELETE = 0x10000;
                // Opens the named service with only the delete right 0x10000, which is what
                // DeleteService needs.
                IntPtr svc_hndlr = OpenService(sc_hndlr, svcName, DELETE);
                if (svc_hndlr.ToInt32() != 0)
                {
                    int i = DeleteService(svc_hndlr);
                    if (i != 0)
                    {
                        CloseServiceHandle(sc_hndlr);
                        return true;
                    }
                    else
                    {
                        CloseServiceHandle(sc_hndlr);
                        return false;
                    }
                }
                else
                    return false;
            }
            else
                return false;



        }
    }
}
