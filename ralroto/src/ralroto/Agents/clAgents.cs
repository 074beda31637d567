/*
 * Keeps the server's agents in an ordered collection that can be looked up by position, GUID or
 * hostname, and filled from the database after a None placeholder is added. A long-running
 * watchdog, checkAgents, disables agents until both the Stateless and Statefull settings are on.
 * It then marks online agents offline when their heartbeat is stale and drops stale clients from
 * Globals.Clients, posting update records as states change. It polls Globals.application_Ending
 * between steps so that shutdown ends it. Dispose empties the collection, disposing each agent as
 * it goes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Xml.Serialization;
using System.Threading;
using System.Collections;
using Nini.Config;
using System.Collections.Generic;
using log4net;
using System.Security.Cryptography.X509Certificates;

namespace ralroto.Agents
{
    /// <summary>
    /// Typed wrapper over CollectionBase whose inner List holds Agent objects through these
    /// members.
    /// </summary>
    public class clAgents : CollectionBase
    {
        public clAgents()
        {

        }

        public virtual Agent this[int Index]
        {
            get { return (Agent)List[Index]; }
            set { List[Index] = value; }
        }

        /// <summary>
        /// IndexOf returns -1 for an unknown GUID, so both get and set then throw
        /// ArgumentOutOfRangeException from the inner list rather than returning null.
        /// </summary>
        public virtual Agent this[Guid lguid]
        {
            get { return (Agent)List[IndexOf(lguid)]; }
            set { List[IndexOf(lguid)] = value; }
        }

        /// <summary>
        /// The string is parsed with new Guid, so a malformed value throws FormatException before
        /// any lookup, and an unknown one fails as in the GUID indexer.
        /// </summary>
        public virtual Agent this[string lguid]
        {
            get { return (Agent)List[IndexOf(new Guid(lguid))]; }
            set { List[IndexOf(new Guid(lguid))] = value; }
        }

        public virtual int Add(Agent lAgent)
        {
            return List.Add(lAgent);
        }

        /// <summary>
        /// Runs until Globals.application_Ending is seen or the thread is aborted; each pass does
        /// the disable loop, the stale-agent check and the stale-client check, with half-timeout
        /// sleeps between the checks.
        /// </summary>
        public void checkAgents()
        {
            // Fixed 15 second grace period before the first pass.
            System.Threading.Thread.Sleep(15000);
            do
            {

                if (Globals.application_Ending)
                { return; }
                try
                {
                    // Idles in one-second steps while the collection is empty, still honouring
                    // shutdown.
                    while (Count == 0)
                    {
                        System.Threading.Thread.Sleep(1000);
                        if (Globals.application_Ending)
                        { return; }
                    }
                    // Repeats while either setting is false; only when Stateless and Statefull are
                    // both true does the pass move on to the heartbeat checks.
                    while (!Settings.GlobalSettings.Stateless || !Settings.GlobalSettings.Statefull)
                    {
                        // Starts at 1, passing over the first slot, where load puts the None
                        // placeholder.
                        for (int i = 1; i < Globals.Agents.Count; i++)
                        {
                            if (this[i].Enabled)
                            {
                                // An online agent is disabled and saved, and only if the database
                                // save succeeds is it marked not operative and given its own
                                // update record; an agent in any other state is only disabled in
                                // memory.
                                if (this[i].Status == pxeAgentStatus.OnLine)
                                {
                                    this[i].Enabled = false;
                                    if (Globals.DBSQL.AgentUpdate(Globals.Agents[i]))
                                    {
                                        this[i].Operative = false;
                                        this[i].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, Globals.Agents[i].GUID));
                                    }
                                }
                                else
                                {
                                    this[i].Enabled = false;
                                }
                                // Each disabled agent costs a 10 second pause before clients are
                                // told, so three enabled agents hold this loop for about 30
                                // seconds.
                                System.Threading.Thread.Sleep(10000);
                                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, this[i].GUID));
                            }
                            if (Globals.application_Ending)
                            { return; }
                        }
                        System.Threading.Thread.Sleep(1000);
                        if (Globals.application_Ending)
                        { return; }
                    }
                    // AgentTimeout is in milliseconds, and the two half sleeps add up to one full
                    // timeout per pass: 60000 gives 30 seconds before the agent check and 30
                    // before the client check.
                    System.Threading.Thread.Sleep(Settings.GlobalSettings.AgentTimeout/2);

                    for (int i = 1; i < Globals.Agents.Count; i++)
                    {
                        if (Globals.application_Ending)
                        { return; }
                        // Minutes is only the minutes component of the span, so 1 hour 2 minutes
                        // counts as 2; only online agents are marked offline.
                        if (((System.DateTime.Now - Globals.Agents[i].LastBeat).Minutes > Settings.GlobalSettings.AgentCheckTimeout) && (this[i].Status == pxeAgentStatus.OnLine))
                        {
                            Globals.log.ErrorFormat("Agent Name:{0} GUID:{1} is offline - Network timeout ({2} ms)", this[i].hostname, this[i].GUID.ToString(), Settings.GlobalSettings.AgentTimeout);
                            // Only the in-memory status changes here; clients learn of it through
                            // the posted update.
                            Globals.Agents[i].Status = pxeAgentStatus.OffLine;
                            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.agent, pxeUpdateType.updated, this[i].GUID));
                        }
                    }

                    System.Threading.Thread.Sleep(Settings.GlobalSettings.AgentTimeout / 2);

                        for (int i = 1; i < Globals.Clients.Count; i++)
                        {
                            if (Globals.application_Ending)
                            { return; }
                            // Uses the same minutes-component comparison as the agent check above.
                            TimeSpan ts = System.DateTime.Now - Globals.Clients[i].LastBeat;
                            if (ts.Minutes > Settings.GlobalSettings.AgentCheckTimeout)
                            {
                                Globals.log.ErrorFormat("User Name:{0} GUID:{1} IP:{3}is offline - Network timeout ({2} ms)", Globals.Clients[i].userName, Globals.Clients[i].Guid.ToString(), Settings.GlobalSettings.AgentTimeout, Globals.Clients[i].ipAddress);
                                Globals.Clients.RemoveAt(i);
                            }
                        }
                    
                    
                }

                catch (ThreadAbortException abtEx)
                {
                    // An abort ends the watchdog for good by breaking out of the do loop.
                    Globals.LogDebugException(abtEx);
                    Globals.log.Info("checkAgent aborted");
                    break;
                }
                catch (Exception e)
                {
                    // Any other exception is logged and a new pass starts at the top of the loop
                    // with no extra delay.
                    Globals.LogException(e);
                }

                // I am still here
            } while (true); // App thread end 

        }

        public void Dispose()
        {
            Globals.log.Info("Dispose Agents ");
            // Walks backwards so each removal leaves the indexes still to visit unchanged.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                this[i].Dispose();
                List.RemoveAt(i);
            }
        }

        public bool exist(Guid lguid)
        { return (IndexOf(lguid) != -1); }

        public bool exist(string hostname)
        { return (IndexOf(hostname) != -1); }

        /// <summary>
        /// Linear scan returning the first match or -1; with duplicate GUIDs the earlier entry
        /// wins.
        /// </summary>
        public int IndexOf(Guid lguid)
        {
            int myindex = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid)
                {
                    myindex = i;
                    break;
                }
            }
            return myindex;

        }

        /// <summary>
        /// Same first-match scan, comparing hostnames with exact, case-sensitive string equality.
        /// </summary>
        public int IndexOf(string hostname)
        {
            int myindex = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].hostname == hostname)
                {
                    myindex = i;
                    break;
                }
            }
            return myindex;

        }

        public virtual void Insert(int index, Agent lAgent)
        {
            List.Insert(index, lAgent);
        }

        /// <summary>
        /// Clears the list, adds a None placeholder with an empty GUID through Globals.Agents, then
        /// appends the database agents in order; a null database result returns false and appends
        /// none.
        /// </summary>
        public bool load()
        {
            this.Clear();
            Globals.Agents.Add(new Agent(Guid.Empty, "None", ""));

            List<Agent> la = Globals.DBSQL.AgentsLoad();
            if (la == null)
                return false;
            for (int i = 0; i < la.Count; i++)
            {
                this.List.Add(la[i]);
            }

            return true;
        }

        /// <summary>
        /// An unknown GUID is ignored.
        /// </summary>
        public void Remove(Guid guid)
        {
            int myindex = IndexOf(guid);
            if (myindex != -1)
                this.RemoveAt(myindex);
        }

        /// <summary>
        /// Hides CollectionBase.RemoveAt, so it applies only when called through a clAgents
        /// reference; a bad index is logged, not thrown.
        /// </summary>
        public new void RemoveAt(int index)
        {
            try
            {
                List.RemoveAt(index);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// Fans one update out to every agent, placeholder included, that has a non-null Updates
        /// list.
        /// </summary>
        public void Updates(pxeUpdate lupdate)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Updates != null)
                    this[i].Updates.Add(lupdate);
            }

        }

    }
}
