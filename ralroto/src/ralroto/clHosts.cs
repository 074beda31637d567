using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;

using System.Web.Services.Protocols;

using pxeutil;

using VimApi;
using System.Security.Cryptography.X509Certificates;
using ralroto.Hosts;

namespace ralroto
{
    /// <summary>
    /// Summary description for clHosts.
    /// </summary>
    public class clHosts : System.Collections.CollectionBase
    {
        private string _ID;

        public clHosts()
        {
        }

        #region property
        //  ID number of currently selected Host
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        #endregion

        #region indexers
        /// <summary>
        /// Any failed index lookup returns null instead of throwing.
        /// </summary>
        public virtual ESXHost this[int Index]
        {
            //  Returns the entry from the on-screen Hosts collection that
            //  has the ID specified by the Index parameter.
            get
            {
                try
                {
                    return (ESXHost)(List[Index]);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                //  Replaces the item from the on-screen Hosts collection that
                //  has the ID specified by the Index parameter.
                List[Index] = value;
            }
        }
        /// <summary>
        /// An unknown guid gives -1 from IndexOf, so the List access throws. The same applies to
        /// the other key indexers below.
        /// </summary>
        public virtual ESXHost this[System.Guid lguid]
        {
            //  Returns the entry from the on-screen Hosts collection that
            //  has the ID specified by the Index parameter.
            get
            {
                return (ESXHost)(List[IndexOf(lguid)]);
            }
            set
            {
                //  Replaces the item from the on-screen Hosts collection that
                //  has the ID specified by the Index parameter.
                List[IndexOf(lguid)] = value;
            }
        }
        public virtual ESXHost this[VimApi.ManagedObjectReference lmo]
        {
            //  Returns the entry from the on-screen Hosts collection that
            //  has the ID specified by the Index parameter.
            get
            {
                return (ESXHost)(List[IndexOf(lmo)]);
            }
            set
            {
                //  Replaces the item from the on-screen Hosts collection that
                //  has the ID specified by the Index parameter.
                List[IndexOf(lmo)] = value;
            }
        }
        /// <summary>
        /// Matches the name by short name, full name, or IP address, following the rules in
        /// IndexOf(string).
        /// </summary>
        public virtual ESXHost this[string lhostname]
        {
            //  Returns the entry from the on-screen Hosts collection that
            //  has the ID specified by the Index parameter.
            get
            {
                return (ESXHost)(List[IndexOf(lhostname)]);
            }
            set
            {
                //  Replaces the item from the on-screen Hosts collection that
                //  has the ID specified by the Index parameter.
                List[IndexOf(lhostname)] = value;
            }
        }
        #endregion

        //  Adds a new entry to the on-screen Hosts collection.
        public virtual int Add(ESXHost lHost)
        {
            //  Adds a new entry to the on-screen Hosts collection.

            if (IndexOf(lHost.GUID) == -1)
            {
                //  Uses the .NET List to add a new entry to the collection.
                return List.Add(lHost);
            }
            else
            {
                // Hosts are unique by GUID; a duplicate is refused with -1.
                return -1;
            }

        }

        public bool Contain(Guid lguid)
        {
            if (IndexOf(lguid) == -1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        public bool Contain(string hostname)
        {
            if (IndexOf(hostname) == -1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Counts the hosts whose pxeGUID equals the given guid.
        /// </summary>
        public int CountForAgent(System.Guid lguid)
        {
            int count = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].pxeGUID == lguid)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Walks backwards, disposing each host before it is removed. This removes through List
        /// directly, so no database rows are deleted here.
        /// </summary>
        public void Dispose()
        {
            Globals.log.Info("Dispose Agents");
            for (int i = this.Count - 1; i >= 0; i--)
            {
                this[i].Dispose();
                this.List.RemoveAt(i);
            }
        }

        public bool exist(VimApi.ManagedObjectReference lmo)
        {
            if (IndexOf(lmo) == -1)
                return false;
            else
                return true;
        }

        public bool exist(Guid lguid)
        {
            int index = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool exist(string name)
        {
            if (this.IndexOf(name) == -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns the first host whose short name or full name matches case-insensitively, or
        /// whose IP address matches exactly with a case-sensitive comparison.
        /// </summary>
        public int IndexOf(string name)
        {
            int index = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (String.Compare(this[i].shortName, name, true) == 0 ||
                    String.Compare(this[i].fullyQualifiedDomainName, name, true) == 0 ||
                    this[i].networkConfig.ipAddress.ToString().CompareTo(name) == 0)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        //  Returns the collection index value of the Hosts collection 
        //  entry that matches the ID number specified by the ID parameter.
        public int IndexOf(System.Guid lguid)
        {
            //  Returns the collection index value of the on-screen Hosts
            //  collection entry that matches the ID number specified by the
            //  ID parameter.
            try
            {
                //  The function should return -1 if there are no collection
                //  entries or the ID number isn't found.

                int index = -1;

                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].GUID == lguid)
                    {
                        index = i;
                        break;
                    }
                }

                return index;
            }
            catch
            {
                return -1;
            }
        }

        //  Returns the collection index value of the Hosts collection 
        //  entry that matches the ID number specified by the ID parameter.
        public int IndexOf(VimApi.ManagedObjectReference lmo)
        {
            //  Returns the collection index value of the on-screen Hosts
            //  collection entry that matches the ID number specified by the
            //  ID parameter.
            try
            {
                //  The function should return -1 if there are no collection
                //  entries or the ID number isn't found.

                int index = -1;

                for (int i = 0; i < this.Count; i++)
                {
                    // Hosts with no hostSystem are skipped. A match needs both Value and type to
                    // be equal. A null lmo throws inside the try and comes back as -1.
                    if (this[i].hostSystem != null && this[i].hostSystem.Value == lmo.Value && this[i].hostSystem.type == lmo.type)
                    {
                        index = i;
                        break;
                    }
                }

                return index;
            }
            catch
            {
                return -1;
            }
        }

        public bool exist(MacAddr mac)
        {
            if (IndexOf(mac) == -1)
                return false;
            else
                return true;
        }

        public int IndexOf(MacAddr mac)
        {
            try
            {
                int index = -1;

                for (int i = 0; i < this.Count; i++)
                {
                    // Matches a MAC on either vmnic0 or vmnic1, using MacAddr's == operator.
                    if (this[i].MACvmnic0 == mac || this[i].MACvmnic1 == mac)
                    {
                        index = i;
                        break;
                    }
                }

                return index;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Clears the in-memory list and refills it from the database. If loading returns null, the
        /// list is left empty and an exception is thrown.
        /// </summary>
        public void loadHosts()
        {
            List<ESXHost> Hosts;

            Clear();

            Hosts = Globals.DBSQL.LoadAllHosts();

            if (Hosts != null)
            {
                for (int i = 0; i < Hosts.Count; i++)
                {
                    // Adds through List directly, so Add's duplicate-GUID check does not run on
                    // loaded rows.
                    List.Add(Hosts[i]);
                }
            }
            else
            {
                throw new Exception("Load Host Error");
            }
        }

        public void Remove(Guid lguid)
        {
            try
            {
                int index = IndexOf(lguid);
                if (index != -1)
                {
                    this.RemoveAt(index);
                }
                else
                {
                    // An unknown guid is treated as an error and is rethrown to the caller.
                    throw new IndexOutOfRangeException();
                }
            }
            catch (Exception ex)
            {
                Globals.log.ErrorFormat("Host List Remove {0}", lguid.ToString());
                Globals.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the database row first and removes the entry from memory only if that succeeds,
        /// so memory and database stay in step. Any failure is rethrown as DBSQL.SQLClassException
        /// instead of the caught exception.
        /// </summary>
        public new void RemoveAt(int index)
        {
            // Remove the item at the specified location
            try
            {
                lock (this)
                {

                    if (Globals.DBSQL.DeleteHost(this[index]) == true)
                    {
                        List.RemoveAt(index);
                    }
                    else
                    {
                        Globals.log.ErrorFormat("Host List RemoveAt(index={0})", index);
                        Globals.log.Error(Globals.DBSQL.SQLClassException.Message);
                        throw Globals.DBSQL.SQLClassException;
                    }

                }
            }
            catch (Exception ex)
            {
                Globals.log.ErrorFormat("Host List RemoveAt(index={0})", index);
                Globals.LogException(ex);
                throw Globals.DBSQL.SQLClassException;
            }


        }

        /// <summary>
        /// Tries an UPDATE for each host; a result of 0 rows means no row exists yet, so the host
        /// is inserted. A result of -1 is logged and the host is skipped. Other positive results
        /// need no further action.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < this.Count; i++)
            {
                switch (Globals.DBSQL.UpdateHost(this[i]))
                {
                    case -1:
                        Globals.log.Error("Modifying Host record failed");
                        Globals.log.Error(Globals.DBSQL.SQLClassException.Message);
                        break;

                    case 0:
                        {
                            Globals.log.Info("Adding Host record");
                            if (Globals.DBSQL.AddHost(this[i]) == -1)
                            {
                                Globals.log.Error("Add Host record failed");
                            }
                            break;
                        }
                }
            }
        }
    }
}
