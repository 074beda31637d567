/*
 * Defines event argument types that each wrap a single result (a Login, Logout, Refresh or
 * XmlDocument) in a public ret field set by the constructor, so handlers read it from args.ret.
 */
using TelvoVia.aaa;
using System.Xml;

namespace TelvoVia
{
    using System;

    public class LoginEventArgs : EventArgs
    {
        public Login ret;

        public LoginEventArgs(Login lret)
            : base()
        {
            ret = lret;
        }
    }

    public class LogoutEventArgs : EventArgs
    {
        public Logout ret;

        public LogoutEventArgs(Logout lret)
            : base()
        {
            ret = lret;
        }
    }

    public class RefreshEventArgs : EventArgs
    {
        public Refresh ret;

        public RefreshEventArgs(Refresh lret)
            : base()
        {
            ret = lret;
        }
    }

    /// <summary>
    /// Carries a whole XML document rather than a typed result object.
    /// </summary>
    public class ReturnXMLArgs : EventArgs
    {
        public XmlDocument ret;

        public ReturnXMLArgs(XmlDocument lret)
            : base()
        {
            ret = lret;
        }
    }
}
