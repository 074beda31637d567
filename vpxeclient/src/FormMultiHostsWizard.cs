/*
 * Two plain data holders with no behavior. multiHostsClassTransfer carries one host's blade, name,
 * position index, IP address, subnet mask and two MAC addresses. filterMenu holds one boolean flag
 * for each item it names.
 */
using vpxeclient.Wizard.HostWizard;
namespace vpxeclient
{
    public class multiHostsClassTransfer
    {
        public vimPXE.pxeBlade blade;
        public string hostname;
        public int index;
        public string ipAddress;
        public string macEth0;
        public string macEth1;
        public string subnetMask;
        
    }

    public class filterMenu {
        public bool Agent;
        public bool Backup;
        public bool Blade;
        public bool Build;
        public bool DefaultGW;
        public bool HostProfile;
        public bool IPAddress;
        public bool MACvmnic;
        public bool Name;
        public bool PVDC;
        public bool VCenter;
        public bool VMTools;
    }

}
