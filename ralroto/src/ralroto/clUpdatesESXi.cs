using System;
using System.Collections;
using System.IO;

namespace ralroto
{
    /// <summary>
    /// ESXi updates that mirror PXE_ESXIUPDATE rows. The update file is named after GUID and the
    /// metadata of its pool after "meta_" + poolGuid.
    /// </summary>
    public class clUpdatesESXi : CollectionBase
    {
        public virtual pxeUpdateESXi this[int Index]
        {
            get { return (pxeUpdateESXi)List[Index]; }
        }

        /// <summary>
        /// Throws for an unknown GUID, since IndexOf returns -1.
        /// </summary>
        public virtual pxeUpdateESXi this[Guid lguid]
        {
            get { return (pxeUpdateESXi)List[IndexOf(lguid)]; }
        }

        public int Add(pxeUpdateESXi lupdate)
        {
            if (Globals.DBSQL.AddUpdateESXi(lupdate)) return List.Add(lupdate);
            return -1;
        }

        public bool exist(Guid lguid)
        { return (IndexOf(lguid) != -1); }

        public bool existGroup(Guid lpoolGuid)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].poolGuid == lpoolGuid) return true;
            return false;
        }

        public int IndexOf(Guid lguid)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].GUID == lguid) return i;
            return -1;
        }

        public pxeUpdateESXi[] ConvertToArray()
        {
            pxeUpdateESXi[] a = new pxeUpdateESXi[Count];
            List.CopyTo(a, 0);
            return a;
        }

        /// <summary>
        /// Enumerates a copy, so callers may remove while they walk the updates.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return ConvertToArray().GetEnumerator();
        }

        /// <summary>
        /// Clears before loading; a null result from the database leaves the list empty.
        /// </summary>
        public void load()
        {
            Clear();
            ArrayList a = Globals.DBSQL.LoadUpdateESXi();
            if (a != null)
                foreach (object o in a) List.Add(o);
        }

        /// <summary>
        /// Deletes the row and the update file, and the pool's metadata file with its last update.
        /// An unknown GUID throws IndexOutOfRangeException.
        /// </summary>
        public void Remove(Guid lguid)
        {
            int index = IndexOf(lguid);
            if (index == -1) throw new IndexOutOfRangeException();
            pxeUpdateESXi lupdate = this[index];
            Globals.DBSQL.DeleteUpdateESXi(lupdate);
            List.RemoveAt(index);
            try
            {
                File.Delete(Path.Combine(Settings.pathHostUpdates, lupdate.GUID.ToString()));
                if (!existGroup(lupdate.poolGuid))
                    File.Delete(Path.Combine(Settings.pathHostUpdates, "meta_" + lupdate.poolGuid.ToString()));
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
    }
}
