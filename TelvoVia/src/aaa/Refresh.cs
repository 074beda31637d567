/*
 * Plain data holder pairing in-prefixed inputs (cookie, name, password) with out-prefixed results;
 * it has no methods.
 */
namespace TelvoVia.aaa
{
    public class Refresh
    {
        public string inCookie;
        public string inName;
        public string inPassword;
        public string outCookie;
        public string outDomains;
        public TelvoVia.comm.Channel outChannel;
        public TelvoVia.comm.Channel outEvtChannel;
        public string outPriv;
        public uint outRefreshPeriod;
    }
}
