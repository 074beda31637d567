/*
 * A collection of tools packages searched by a linear scan of GUIDs. IndexOf returns the first
 * match or -1. Remove deletes only that first match and does nothing for an unknown GUID.
 */
using System;
using System.Collections;
using vimPXE;

namespace vpxeclient.vmTools
{
    /// <summary>
    /// The tools packages in the repository, found by index or GUID.
    /// </summary>
    public class pxeVMwareTools : CollectionBase
    {
        public pxeVMwareTool this[int Index]
        {
            get { return (pxeVMwareTool)List[Index]; }
            set { List[Index] = value; }
        }

        public pxeVMwareTool this[Guid lguid]
        {
            // An unknown GUID gives index -1, which throws ArgumentOutOfRangeException.
            get { return (pxeVMwareTool)List[IndexOf(lguid)]; }
            set { List[IndexOf(lguid)] = value; }
        }

        public int Add(pxeVMwareTool ltool)
        {
            return List.Add(ltool);
        }

        public int IndexOf(Guid lguid)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].GUID == lguid) return i;
            return -1;
        }

        public void Remove(Guid lguid)
        {
            int index = IndexOf(lguid);
            if (index != -1) List.RemoveAt(index);
        }
    }
}
