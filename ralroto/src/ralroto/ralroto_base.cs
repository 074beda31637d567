/*
 * Base class for the web services that checks the caller's session. getSession reads the Guid
 * stored under PXEsessionGuid in the ASP.NET session and passes it to guidAllowed. guidAllowed
 * accepts it through membership in Globals.Agents or Globals.Clients, according to the requested
 * allowedSessionType. A failure at either step becomes an exception.
 */
using System;
using System.Web;
using System.Web.Services;


namespace ralroto
{
    /// <summary>
    /// Classe base per i webservice
    /// </summary>
    public class ralroto_base : System.Web.Services.WebService
    {
        public ralroto_base()
        {
            
        }

        #region internalMethod

        protected enum allowedSessionType
        {
            enabledAll,
            client,
            agent,
            enabledAgent,
            all
        }

        protected Guid getSession(allowedSessionType sessionType)
        {
            Guid lguid;
            try
            {
                // A missing key, or a value that is not a Guid, makes this cast throw, which is
                // reported as Unknow Guid.
                lguid = (Guid)Session["PXEsessionGuid"];
            }
            catch
            {
                throw new Exception("Unknow Guid");
            };
            if (guidAllowed(lguid, sessionType))
            {
                return lguid;
            }
            else
            {
                throw new Exception("Authentication failed");
            }
        }

        protected bool guidAllowed(Guid lguid, allowedSessionType sessionType)
        {
            switch (sessionType)
            {
                case allowedSessionType.agent:
                    return Globals.Agents.exist(lguid) ? true : false;
                case allowedSessionType.enabledAgent:
                    return Globals.Agents.exist(lguid) && Globals.Agents[lguid].Enabled ? true : false;
                case allowedSessionType.client:
                    return Globals.Clients.exist(lguid) ? true : false;
                case allowedSessionType.enabledAll:
                    // && binds tighter than ||, so an enabled agent or any client passes.
                    return Globals.Agents.exist(lguid) && Globals.Agents[lguid].Enabled || Globals.Clients.exist(lguid);
                case allowedSessionType.all:
                    // all ignores the Enabled flag, so any known agent or client passes.
                    return Globals.Agents.exist(lguid) || Globals.Clients.exist(lguid);
                default:
                    return false;
            }
        }

        #endregion
    }
}
