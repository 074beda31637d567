/*
 * Wraps a pxeUser as a connected client that also carries a heartbeat time and a queue of pending
 * updates. Beat refreshes the heartbeat, and AddUpdate queues an update under a lock on the
 * client. toPxeUser copies the session fields back into a plain pxeUser.
 */
using System;

namespace ralroto.Users
{
    public class Client : pxeUser
    {

        public DateTime LastBeat;
        public clUpdates Updates;
        public Client(pxeUser lUser)
        {
            this.userName = lUser.userName;
            this.logonTime = lUser.logonTime;
            this.Guid = lUser.Guid;
            this.Updates = new clUpdates();
            LastBeat = DateTime.Now;
            // The copied logonTime is overwritten here, so a client's logon time is the moment it
            // was wrapped, equal to its first heartbeat.
            this.logonTime = LastBeat;
            this.ipAddress = lUser.ipAddress;
            this.API = lUser.API;
            this.locale = lUser.locale;
        }
        public bool AddUpdate(pxeUpdate lupdate)
        {
            lock (this)
            {
                // Returns the result of Updates.Add, or false when Updates is null.
                if (Updates != null) { return Updates.Add(lupdate); }
                else { return false; }
            }
        }
        public void Beat()
        {
            this.LastBeat = DateTime.Now;
        }

        public void Dispose()
        {
            Globals.log.InfoFormat("Dispose Client IP:{0} username:{1} :Logon Time:{2}", this.ipAddress, this.userName, this.logonTime);
        }

        #region Cast

        public pxeUser toPxeUser()
        {
            try
            {
                // The copy carries Guid, ipAddress, logonTime, userName, API and enabled; it
                // leaves out locale and the pending updates.
                pxeUser luser = new pxeUser { Guid = this.Guid, ipAddress = this.ipAddress, logonTime = this.logonTime, userName = this.userName,API=this.API ,enabled=this.enabled};
                
                return luser;
            }
            catch (Exception err)
            {
                Globals.LogException(err);
                throw err;
            }
        }
        #endregion
    }

}
