/*
 * Reports whether the named Windows service is Running after refreshing its status; exceptions are
 * logged and count as not running, and the controller is closed afterward.
 */
using System;
using System.ServiceProcess;

namespace pelrera.Utility {
    public static class CheckPXEService {

        public static bool Alive() {
            ServiceController sc = null;
            try {
                sc = new ServiceController("VMware PXE");
                sc.Refresh();
                return (sc.Status == ServiceControllerStatus.Running);
            } catch(Exception e) {
                Globals.LogException(e);
                return false;
            } finally {
                if(sc != null) { sc.Close(); }
            }
        }
    }
}
