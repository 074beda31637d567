/*
 * Two list classes built on CollectionBase hold the client's agents and one host's backup files.
 * clAgents wraps each pxeAgent from Globals.PXEManager in an Agent and fetches its settings on
 * load. It finds entries by position, GUID or hostname through linear IndexOf scans that return -1
 * when nothing matches. BackupFiles keeps raw pxeBackupFile entries for the host GUID given at
 * construction, and can refill itself from the service or from a supplied array. The clAgents
 * indexers and RemoveAt log exceptions and return null or do nothing, while load and loadAgent log
 * and rethrow.
 */
using System;
using System.Collections;
using vpxeclient.Agents;

namespace vpxeclient
{
   public class clAgents : CollectionBase
   {
      public clAgents()
      {
      }

      /// <summary>
      /// An index outside 0..Count-1 makes List throw; the exception is logged, the getter returns
      /// null and the setter stores nothing.
      /// </summary>
      public virtual Agent this[int Index]
      {
         get
         {
            try
            {
               return (Agent)List[Index];
            }
            catch (Exception ex)
            {
               Globals.LogException(ex);
               return null;
            }
         }
         set
         {
            try
            {
               List[Index] = value;
            }
            catch (Exception ex)
            {
               Globals.LogException(ex);
            }
         }
      }

      /// <summary>
      /// Looks up by GUID through IndexOf. When no agent matches, IndexOf gives -1 and List rejects
      /// it; the logged exception leaves the getter returning null and the setter storing nothing.
      /// </summary>
      public virtual Agent this[Guid lguid]
      {
         get
         {
            try
            {
               return (Agent)List[IndexOf(lguid)];
            }
            catch (Exception ex)
            {
               Globals.LogException(ex);
               return null;
            }
         }
         set
         {
            try
            {
               List[IndexOf(lguid)] = value;
            }
            catch (Exception ex)
            {
               Globals.LogException(ex); 
            }
         }
      }

      /// <summary>
      /// Works like the GUID indexer but matches on hostname, using an exact, case-sensitive string
      /// comparison.
      /// </summary>
      public virtual Agent this[String hostname]
      {
         get
         {
            try
            {
               return (Agent)List[IndexOf(hostname)];
            }
            catch (Exception ex)
            {
               Globals.LogException(ex);
               return null;
            }
         }
         set
         {
            try
            {
               List[IndexOf(hostname)] = value;
            }
            catch (Exception ex)
            {
               Globals.LogException(ex);
            }
         }
      }

      public virtual int Add(vpxeclient.Agents.Agent lAgent)
      {
         return List.Add(lAgent);
      }

      /// <summary>
      /// Fetches the agent with this GUID from PXEManager, wraps it in an Agent and appends it,
      /// returning the new position.
      /// </summary>
      public virtual int Add(Guid lguid)
      {
         vpxeclient.Agents.Agent lAgent = new vpxeclient.Agents.Agent(Globals.PXEManager.getAgent(lguid));
         if (lAgent == null) return -1;
         return List.Add(lAgent);
      }

      /// <summary>
      /// Removes entries from last to first, so each RemoveAt uses an index that is still valid;
      /// the list ends empty.
      /// </summary>
      public void Dispose()
      {
         Globals.log.Info("Dispose Agents ");
         for (int i = Count - 1; i >= 0; i--)
         {
            List.RemoveAt(i);
         }
      }

      public bool exist(Guid lguid)
      {
         return (IndexOf(lguid) == -1 ? false : true);
      }

      public bool exist(string hostname)
      {
         return (IndexOf(hostname) == -1 ? false : true);
      }

      /// <summary>
      /// Linear scan that stops at the first match, so with duplicate GUIDs only the lowest
      /// position is found; gives -1 when there is none.
      /// </summary>
      public int IndexOf(Guid lguid)
      {
         int rValue = -1;
         for (int i = 0; i < Count; i++)
         {
            if (this[i].GUID == lguid)
            {
               rValue = i;
               break;
            }
         }

         return rValue;
      }

      public int IndexOf(string hostname)
      {
         int rValue = -1;
         for (int i = 0; i < Count; i++)
         {
            if (this[i].hostname == hostname)
            {
               rValue = i;
               break;
            }
         }

         return rValue;
      }

      /// <summary>
      /// Wraps a raw pxeAgent in an Agent before inserting it, so the Agent indexers can read it.
      /// </summary>
      public virtual void Insert(int index, vimPXE.pxeAgent lAgent)
      {
         List.Insert(index, new Agent(lAgent));
      }

      /// <summary>
      /// Clears the list before asking the service, so a null agent array leaves it empty and
      /// returns false. getAllSettings runs on each agent before it is added.
      /// </summary>
      public Boolean load()
      {
         try
         {
            Globals.log.InfoFormat("Load Agents from {0}", Globals.PXEManager.Url);
            List.Clear();

            vimPXE.pxeAgent[] lAgent = Globals.PXEManager.getAgents();
            if (lAgent == null) return false;

            for (int i = 0; i < lAgent.Length; i++)
            {
               Agent lNewAgent = new Agent(lAgent[i]);
               lNewAgent.getAllSettings();
               List.Add(lNewAgent);
            }

            return true;
            }
         catch (Exception ex)
         {
            Globals.LogException(ex);
            // Rethrows after logging, so callers of load see the failure, unlike callers of the
            // indexers.
            throw (ex);
         }
      }

      /// <summary>
      /// Replaces the stored agent that has this GUID with a fresh copy from the service. The GUID
      /// indexer's setter does the store, so if no stored agent has that GUID the setter logs the
      /// error and stores nothing, and the method returns true either way.
      /// </summary>
      public Boolean loadAgent(Guid lguid)
      {
         try
         {
            Globals.log.InfoFormat("Load Agent {0} from Web Service ", lguid.ToString());
            Agent lAgent = new Agent(Globals.PXEManager.getAgent(lguid));
            if (lAgent == null) return false;
            lAgent.getAllSettings();
            this[lguid] = lAgent;

            return true;
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
            throw (ex);
         }
      }

      /// <summary>
      /// Does nothing when no agent has this GUID.
      /// </summary>
      public void Remove(Guid guid)
      {
         int i = IndexOf(guid);
         if (i != -1)
         {
            RemoveAt(i);
         }
      }

      /// <summary>
      /// Hides CollectionBase.RemoveAt with a version that logs an out-of-range index instead of
      /// throwing.
      /// </summary>
      public void RemoveAt(int index)
      {
         try
         {
            List.RemoveAt(index);
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
         }
      }
   }

   public class BackupFiles : CollectionBase
   {
      /// <summary>
      /// GUID of the host whose backup list Refresh() requests from PXEManager.
      /// </summary>
      Guid HostGuid;

      public BackupFiles(Guid lHostGuid)
      {
         HostGuid = lHostGuid;
      }

      public virtual vimPXE.pxeBackupFile this[int Index]
      {
         get
         {
            try
            {
               return (vimPXE.pxeBackupFile)List[Index];
            }
            catch (Exception ex)
            {
               Globals.LogException(ex);
               return null;
            }
         }
         set
         {
            try
            {
               List[Index] = value;
            }
            catch (Exception ex)
            {
               Globals.LogException(ex);
            }
         }
      }

      /// <summary>
      /// This indexer has no exception handling: a GUID not in the list makes IndexOf return -1,
      /// and List throws to the caller.
      /// </summary>
      public virtual vimPXE.pxeBackupFile this[Guid lguid]
      {
         get
         {
            return ((vimPXE.pxeBackupFile)List[IndexOf(lguid)]);
         }
         set
         {
            List[IndexOf(lguid)] = value;
         }
      }

      public virtual int Add(vimPXE.pxeBackupFile lHost)
      {
         return List.Add(lHost);
      }

      public Boolean Exist(Guid lguid)
      {
         for (int i = 0; i < Count; i++)
         {
            if (this[i].GUID == lguid)
            {
               return true;
            }
         }
         return false;
      }

      public int IndexOf(Guid lguid)
      {
         int rValue = -1;
         for (int i = 0; i < Count; i++)
         {
            if (this[i].GUID == lguid)
            {
               rValue = i;
               break;
            }
         }
         return rValue;
      }

      /// <summary>
      /// A null array makes it fetch the list from the service instead. Otherwise the list is
      /// replaced by the given entries. Exceptions are logged, not thrown.
      /// </summary>
      public void Refresh(vimPXE.pxeBackupFile[] lBackupList)
      {
         try
         {
            if (lBackupList == null)
            {
               Refresh();
            }
            else
            {
               Clear();
               if (lBackupList != null)
               {
                  for (int i = 0; i < lBackupList.Length; i++)
                  {
                     List.Add(lBackupList[i]);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
         }
      }

      /// <summary>
      /// Clears first, so a null reply or a failed service call leaves the list empty.
      /// </summary>
      public void Refresh()
      {
         try
         {
            Clear();
            vimPXE.pxeBackupFile[] lBackupList = Globals.PXEManager.getHostBackupList(HostGuid);
            if (lBackupList != null)
            {
               for (int i = 0; i < lBackupList.Length; i++)
               {
                  List.Add(lBackupList[i]);
               }
            }
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
         }
      }

      /// <summary>
      /// Unlike clAgents.Remove, this throws IndexOutOfRangeException for an unknown GUID.
      /// </summary>
      public void Remove(Guid guid)
      {
         int i = IndexOf(guid);
         if (i != -1)
         {
            RemoveAt(i);
         }
         else
         {
            throw (new IndexOutOfRangeException());
         }
      }

      /// <summary>
      /// Replaces the stored entry that has the same GUID; if there is none, the indexer's
      /// exception reaches the caller.
      /// </summary>
      public void Update(vimPXE.pxeBackupFile lHost)
      {
         try
         {
            this[lHost.GUID] = lHost;
         }
         catch (Exception ex)
         {
            throw (ex);
         }
      }
   }
}
