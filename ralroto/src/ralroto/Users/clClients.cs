/*
 * Holds the connected Client objects. Add, Insert, RemoveAt, the int indexer, AddUpdate and
 * Dispose lock on the collection itself; the GUID indexer and the IndexOf scans do not. AddUpdate
 * pushes one update into every client's queue. Lookups find the first client by GUID, by user
 * name, or by user name, GUID and IP address together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace ralroto.Users
{
    public class clClients : System.Collections.CollectionBase
    {
        public clClients() { }
        public virtual Client this[int Index]
        {
            get
            {
                lock (this)
                {
                    return (Client)List[Index];
                }
            }
            set
            {
                lock (this)
                {
                    List[Index] = value;
                }
            }
        }
        public virtual Client this[System.Guid lguid]
        {
            get
            {
                // An unknown GUID yields index -1, which the underlying list rejects with
                // ArgumentOutOfRangeException.
                return (Client)List[IndexOf(lguid)];
            }
            set
            {
                List[IndexOf(lguid)] = value;
            }
        }

        public virtual int Add(Client luser)
        {
            lock (this)
            {
                return List.Add(luser);
            }
        }

        /// <summary>
        /// Each client's own AddUpdate result is ignored. The method returns true once every client
        /// has been visited, and false only when an exception was caught and logged.
        /// </summary>
        public bool AddUpdate(pxeUpdate lupdate)
        {
            try
            {
                lock (this)
                {
                    foreach (Client cli in this)
                    {
                        cli.AddUpdate(lupdate);
                    }
                    return true;
                }
            }
            catch (Exception err)
            {
                Globals.LogException(err);
                return false;
            }
        }

        public void Dispose()
        {
            // Reading this[i] inside this lock works because the lock is re-entrant for the same
            // thread. Counting down keeps the remaining indices valid after each removal.
            lock (this)
            {
                Globals.log.Info("Dispose Agents");
                int i;
                for (i = Count - 1; i >= 0; i--)
                {
                    this[i].Dispose();
                    List.RemoveAt(i);
                }
            }
        }

        public bool exist(Client luser)
        {
            return (IndexOf(luser) != -1);
        }
        public bool exist(System.Guid lguid)
        {
            return (IndexOf(lguid) != -1);
        }
        public bool exist(String luser)
        {
            return (IndexOf(luser) != -1);
        }

        public int IndexOf(Client luser)
        {
            int i;
            int index = -1;
            for (i = 0; i < Count; i++)
            {
                // A client matches only when its user name, GUID and IP address are all equal.
                if (this[i].userName == luser.userName && this[i].Guid == luser.Guid && this[i].ipAddress == luser.ipAddress)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        public int IndexOf(System.Guid lguid)
        {
            int i;
            int index = -1;
            for (i = 0; i < Count; i++)
            {
                if (this[i].Guid == lguid)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        public int IndexOf(String luser)
        {
            int i;
            int index = -1;
            for (i = 0; i < Count; i++)
            {
                // The == operator compares strings ordinally and case-sensitively, so only an
                // exact name matches.
                if (this[i].userName == luser)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        public virtual void Insert(Int32 index, Client user)
        {
            lock (this)
            {
                List.Insert(index, user);
            }
        }
        public void Remove(Client luser)
        {
            int index;

            index = IndexOf(luser);
            // A client that is not found is ignored, with no exception.
            if ((index != -1)) { RemoveAt(index); }
        }

        public void RemoveAt(int index)
        {
            try
            {
                lock (this)
                {
                    List.RemoveAt(index);
                }
            }
            catch (Exception err)
            {
                // An invalid index is logged here rather than thrown to the caller.
                Globals.LogException(err);
            }
        }
    }
}
