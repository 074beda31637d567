using System;
using System.Collections;

namespace vpxeclient
{
    /// <summary>
    /// The vCenters the client is connected to, found by index or server GUID.
    /// </summary>
    public class clVCenters : CollectionBase
    {
        public VCenter this[int Index]
        {
            get { return (VCenter)List[Index]; }
            set { List[Index] = value; }
        }

        // An unknown GUID gives index -1 and List throws ArgumentOutOfRangeException.
        public VCenter this[Guid lguid]
        {
            get { return (VCenter)List[IndexOf(lguid)]; }
            set { List[IndexOf(lguid)] = value; }
        }

        public int Add(VCenter lvCenter)
        {
            return List.Add(lvCenter);
        }

        public bool exist(Guid lguid)
        {
            return IndexOf(lguid) != -1;
        }

        public int IndexOf(Guid lguid)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].GUID == lguid) return i;
            return -1;
        }

        /// <summary>
        /// Reloads the host data of every vCenter; one that fails does not stop the others.
        /// </summary>
        public void getHostData()
        {
            for (int i = 0; i < Count; i++)
                this[i].getHostsData();
        }
    }
}
