/*
 * Keeps the in-memory list of VCenter connections, looked up by position, GUID, GUID string or
 * host name, and mirrors additions to the database through Globals.DBSQL. load() rebuilds the list
 * from the database, while Add stores a new entry both in memory and in the database. Other
 * members pass a call on to each entry in turn, such as user checks, connection watchdogs, cluster
 * trees and conversion to pxevCenter arrays.
 */
namespace ralroto
{
	using System;
    using System.Collections;
    using System.Collections.Generic;
    using pxeutil;
    using VimApi;

	public class clVCenters : CollectionBase 
	{
		public clVCenters()		{
	}

        #region Public Methods

		public virtual VCenter this[int Index]
		{
			get
			{
				return((VCenter)List[Index]);
			}
			set
			{
				List[Index] = value;
			}
		}
		
		/// <summary>
		/// An unknown GUID gives index -1, which the underlying list rejects with
		/// ArgumentOutOfRangeException for both get and set.
		/// </summary>
		public virtual VCenter this[Guid lguid]
		{
			get
			{
				return((VCenter)List[IndexOf(lguid)]);
			}
			set
			{
				List[IndexOf(lguid)] = value;
			}
		}

        /// <summary>
        /// The string is parsed with new Guid, so a malformed value throws FormatException before
        /// any lookup.
        /// </summary>
        public virtual VCenter this[string lguid]
        {
            get
            {
                return ((VCenter)List[IndexOf(new Guid(lguid))]);
            }
            set
            {
                List[IndexOf(new Guid(lguid))] = value;
            }
        }

		public int Add(VCenter lVCenter)
		{
            // Call the List's Add method.
            int ret = List.Add(lVCenter);
            // The database write happens only after the in-memory add has returned; if List.Add
            // throws, nothing is saved.
            if (ret > -1)
            {
                // Save the object to the database
                Globals.DBSQL.vCenterAdd(lVCenter);
            }
            return ret;
		}

        /// <summary>
        /// Only connected vCenters are asked, in list order, and the first one that accepts the
        /// user ends the search. False comes back both when all connected ones refuse and when none
        /// is connected; only the latter is logged.
        /// </summary>
        public bool CheckUser(pxeUser luser)
        {
            bool find = false;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].ConnectionState == HostSystemConnectionState.connected)
                {
                    find = true;
                    if (this[i].CheckUser(luser)) return true;
                }                
            }
            if (!find)
            {
                Globals.log.WarnFormat("User{0} ipAddress:{1} authentication not available no vCenter are connected", luser.userName, luser.ipAddress);
            }                
            return false;
        }

        public bool ConnectionWatchDog()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].ConnectionWatchDog();
            }
            return true;
        }

        public pxevCenter[] ConvertToArray()
        {
            pxevCenter[] lClients = new pxevCenter[Count];
            for (int i = 0; i < Count; i++)
            {
                lClients[i] = this[i].topxevCenter();
            }
            return (lClients);
        }

		public void Dispose()
		{
            Globals.log.Info("Dispose VCenters");
			// Walks backwards so that removing entry i does not shift the entries still to be
			// visited.
			for (int i = Count - 1; i >= 0; i--)
			{
                // Tell the Application Instance this object is exiting
                this[i].Dispose();
                // Remove this object from the list.
                this.List.RemoveAt(i);
            }
		}

		public bool exist(Guid lguid)
		{
			return(this.IndexOf(lguid) != -1);	
		}

		public bool exist(string hostname)
		{
            return (this.IndexOf(hostname) != -1);
		}

        /// <summary>
        /// Returns one folder array per vCenter, in the same order as the list.
        /// </summary>
        public pxevCenterFolder[][] getClustersTree()
		{
            pxevCenterFolder[][] ret = new pxevCenterFolder[Count][];
			for  (int i=0;i<Count;i++)
			{
                ret[i] = this[i].getClustersTree();
			}
			return ret;
    	}

        public int IndexOf(Guid lguid)
		{
			int Index = -1;
			for (int i = 0; i < Count; i++)
			{
                if (this[i].GUID == lguid)
				{
					Index=i;
					break;
				}
			}
			return Index;		
		}

        /// <summary>
        /// Matches either the host part of the stored URI or an address that checkIp accepts; the
        /// first match wins, and -1 means none matched.
        /// </summary>
        public int IndexOf(string hostname)
        {
            int ret = -1;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].connectSpec.Uri.Host == hostname || this[i].checkIp(hostname))
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Load on memory all vCenters
        /// </summary>
        /// <returns></returns>
        public bool load()
        {
            // Clear the current collection
            Clear();
            // Get connection from repository
            List<pxevCenter> lpxevCenterlist = Globals.DBSQL.vCenterLoad();
            // Update list
            if (lpxevCenterlist != null)
            {
                for (int i = 0; i < lpxevCenterlist.Count; i++)
                {
                    VCenter lclient = new VCenter(lpxevCenterlist[i]);
                    // Adds through List directly rather than through Add, so loading does not
                    // write the same entries back to the database.
                    List.Add(lclient);
                }
            }
            return true;
        }

		public void Remove(Guid guid)
		{
			// Remove connection  with guid
			int index = IndexOf(guid);
			if (index != -1) RemoveAt(index);
		}

		/// <summary>
		/// Errors such as an out-of-range index are logged and swallowed, so callers get no signal
		/// that nothing was removed.
		/// </summary>
		public void RemoveAt(int index)
		{
			// Remove the connection at the specified index.
			try
			{
                List.RemoveAt(index);
			} 
			catch (Exception ex)
			{
				Globals.LogException(ex);
			}
		}
        #endregion
    }
}
