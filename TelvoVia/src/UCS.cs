/*
 * Holds one XML-over-HTTP session with the server: login posts aaaLogin, keeps the returned cookie
 * and refresh period, and starts a background thread that renews the cookie via refresh. Every
 * query builds an XML request carrying the cookie, posts it through RestRequest.GetMessage, passes
 * the parsed reply to eventHandlerReturnXML, then wraps the outConfig or outConfigs markup in a
 * result object or throws UCSException built from the errorCode and errorDescr attributes. The
 * typed getters call configResolveDn, configResolveClasses or configScope and turn matching
 * elements into model objects, returning null when there is no session or no match. _cookie,
 * refreshLogin and _RefreshPeriod are shared by connected, the request methods and the refresh
 * thread, and login must succeed before any method that checks connected will send anything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using TelvoVia.config;
using TelvoVia.mo;
using TelvoVia.vnic;
using TelvoVia.macpool;
using TelvoVia.ls;
using TelvoVia.compute;
using TelvoVia.equipment;
using TelvoVia.aaa;
using TelvoVia.adaptor;
using System.Threading;

namespace TelvoVia
{
    /// <summary>
    /// Connection to UCS, the main class.
    /// <para>Log in to the URL given as parameter, using the username and password given at creation.</para>
    /// </summary>
    public class UCS
    {

        /// <summary>
        /// connected status
        /// </summary>
        public bool connected
        {
            // The session counts as expired once more seconds have passed since the cookie was
            // last assigned than the refresh period; with a period of 600 and the cookie set 601
            // seconds ago this returns false and clears the cookie.
            get
            {
                if ((DateTime.Now - refreshLogin).TotalSeconds > _RefreshPeriod)
                {
                    // Writing the field instead of the cookie property leaves refreshLogin
                    // unchanged, so later reads keep returning false until a new login.
                    _cookie = string.Empty;
                    return false;
                }
                // Within the period the answer depends only on the cookie being non-empty, which
                // logout clears.
                return (cookie != string.Empty);
            }
        }

        /// <summary>
        /// login event
        /// </summary>
        public EventHandlerLogin eventHandlerLogin;
        /// <summary>
        /// logout event
        /// </summary>
        public EventHandlerLogout eventHandlerLogout;
        /// <summary>
        /// refresh login event
        /// </summary>
        public EventHandlerRefresh eventHandlerRefresh;
        /// <summary>
        /// xml return event
        /// </summary>
        public EventHandlerReturnXML eventHandlerReturnXML;

        /// <summary>
        /// UCS password, keeped in memory in clear...
        /// </summary>
        public string password;
        /// <summary>
        /// UCS uri
        /// </summary>
        public Uri uri;
        /// <summary>
        /// UCS username
        /// </summary>
        public string userName;

        /// <summary>
        /// RefreshPeriod (seconds) as returned by the UCS
        /// </summary>
        public uint RefreshPeriod
        {
            // Only login assigns the backing field; refresh reads outRefreshPeriod into its result
            // but leaves this value as it was.
            get { return _RefreshPeriod; }
        }

        /// <summary>
        /// Time of the last assignment through the cookie property; connected and LoginRefresh
        /// measure elapsed seconds from it.
        /// </summary>
        private DateTime refreshLogin;
        /// <summary>
        /// Set by each successful login to a new thread running LoginRefresh.
        /// </summary>
        private Thread ucsLoginRefresh;

        /// <summary>
        /// Session cookie put into every request; empty means no session. It is written directly,
        /// bypassing the timer reset, when the session expires or the refresh thread fails.
        /// </summary>
        private string _cookie;
        /// <summary>
        /// session cookie, setting it restarts the validity period
        /// </summary>
        protected string cookie
        {
            get
            {
                return (_cookie);
            }
            // Every assignment, including the empty string from the constructor and logout,
            // restarts the validity period.
            set
            {
                refreshLogin = DateTime.Now;
                _cookie = value;
            }
        }

        /// <summary>
        /// Seconds a cookie stays valid; zero until login, which keeps connected false before the
        /// first login.
        /// </summary>
        private uint _RefreshPeriod;

        /// <summary>
        /// Build a new UCS object.
        /// </summary>
        /// <param name="luri"> the URL to connect to.</param>
        /// <param name="luser">the UCS account username.</param>
        /// <param name="lpassword"> the UCS account password.</param>
        public UCS(Uri luri, string luser, string lpassword)
        {
            userName = luser;
            password = lpassword;
            uri = luri;
            // Assigning through the property also initialises refreshLogin, so connected has a
            // start time before login.
            cookie = string.Empty;
        }

        /// <summary>
        /// Configure elements.
        /// </summary>
        /// <param name="inConfig">the XML configured.</param>
        /// <returns>the <seealso cref="TelvoVia.config.ConfMo"/>.</returns>
        public ConfMo ConfigCoMo(string inConfig)
        {
            // Unlike the resolve methods this does not check connected and sends whatever cookie
            // is held. inConfig is inserted unescaped inside the inConfig element, so it must
            // already be well-formed XML.
            XmlDocument ret_doc = new XmlDocument();
            string request =
                string.Format("<configConfMo cookie=\"{0}\" inHierarchical=\"false\">\n"
                         + "<inConfig> {1} \n"
                         + "</inConfig>\n</configConfMo>", cookie, inConfig);
            // A reply that is not XML makes LoadXml throw, and the exception reaches the caller.
            ret_doc.LoadXml(RestRequest.GetMessage(RestRequest.requestMethod.POST, this.uri, request));
            // The handler sees the whole reply, error replies included, before it is inspected.
            if (eventHandlerReturnXML != null) eventHandlerReturnXML(this, new ReturnXMLArgs(ret_doc));
            XmlNodeList list_outConfig = ret_doc.GetElementsByTagName("outConfig");
            if (list_outConfig.Count > 0)
            {
                ConfMo cmo = new ConfMo();
                // Expects the root element to carry dn and response attributes whenever an
                // outConfig element is present.
                cmo.dn = ret_doc.DocumentElement.Attributes["dn"].Value;
                cmo.response = EnumConvert.toBoolean(ret_doc.DocumentElement.Attributes["response"].Value);
                // Keeps the outConfig element as raw markup; lspower reparses it to read the
                // lsPower element.
                cmo.outConfigs = list_outConfig[0].OuterXml;
                return (cmo);
            }
            else throw new UCSException(ret_doc.DocumentElement.Attributes["errorCode"].InnerText, ret_doc.DocumentElement.Attributes["errorDescr"].InnerText);
        }

        /// <summary>
        /// Find configuration data from given class names.
        /// </summary>
        /// <param name="inIds">the array of class names.</param>
        /// <param name="inHierarchical">true to get hierarchical result.</param>
        /// <returns>the corresponding <seealso cref="TelvoVia.config.ResolveClasses"/>.</returns>
        public ResolveClasses configResolveClasses(string[] inIds, bool inHierarchical)
        {
            // Any failure, including a UCSException or a network error, reaches the caller.
            // Null is returned only when not connected.
            try
            {


                if (!connected) { return (null); }

                XmlDocument ret_doc = new XmlDocument();
                StringBuilder request = new StringBuilder();
                // bool.ToString gives True or False, so it is lowered to the true or false the
                // request uses. Class names are inserted without escaping.
                request.AppendFormat("<configResolveClasses cookie=\"{0}\"  inHierarchical=\"{1}\">\n", cookie, inHierarchical.ToString().ToLower());
                request.AppendLine("<inIds>>");
                // One classId element per entry; an empty array sends an empty list, and a null
                // array throws from the foreach and reaches the caller.
                foreach (string ids in inIds)
                {
                    request.AppendFormat("<classId value=\"{0}\" />\n", ids);
                }
                request.AppendLine("</inIds>>");
                request.AppendLine("</configResolveClasses>");
                ret_doc.LoadXml(RestRequest.GetMessage(RestRequest.requestMethod.POST, this.uri, request.ToString()));
                if (eventHandlerReturnXML != null) eventHandlerReturnXML(this, new ReturnXMLArgs(ret_doc));
                // Only the first outConfigs element is kept, as markup that getBlades, getChassis
                // and getHostEthIf parse again.
                XmlNodeList list_outConfigs = ret_doc.GetElementsByTagName("outConfigs");
                if (list_outConfigs.Count > 0)
                {
                    ResolveClasses renc = new ResolveClasses();
                    renc.inIds = inIds;
                    renc.inHierarchical = inHierarchical;
                    renc.outConfigs = list_outConfigs[0].OuterXml;
                    return (renc);
                }
                else throw new UCSException(ret_doc.DocumentElement.Attributes["errorCode"].InnerText, ret_doc.DocumentElement.Attributes["errorDescr"].InnerText);
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Find configuration data by distinguished name.
        /// </summary>
        /// <param name="dn">the distinguish name.</param>
        /// <param name="inHierarchical">true to get hierarchical result.</param>
        /// <returns>the result <seealso cref="TelvoVia.config.ResolveDn"/>.</returns>
        public ResolveDn configResolveDn(string dn, bool inHierarchical)
        {
            try
            {

                // Returns null when the session has expired. The getBlade, getChassis,
                // getLogicalServer and getVnicEther overloads check the result for null.
                if (!connected) { return (null); }
                XmlDocument ret_doc = new XmlDocument();
                // The dn is inserted without escaping, so quotes in it would break the attribute.
                string request =
                    string.Format("<configResolveDn cookie=\"{0}\" dn=\"{1}\" inHierarchical=\"{2}\"></configResolveDn>", cookie, dn, inHierarchical.ToString().ToLower());
                ret_doc.LoadXml(RestRequest.GetMessage(RestRequest.requestMethod.POST, this.uri, request));
                if (eventHandlerReturnXML != null) eventHandlerReturnXML(this, new ReturnXMLArgs(ret_doc));
                ResolveDn redn = new ResolveDn();
                redn.dn = dn;
                redn.inHierarchical = inHierarchical;
                // When no outConfig element exists the indexer yields null and reading OuterXml
                // throws, which the catch below turns into null.
                redn.outConfig = ret_doc.GetElementsByTagName("outConfig")[0].OuterXml;
                return (redn);
            }
            catch
            {
                // Every failure, including a network error or malformed reply, ends here as null,
                // so callers cannot tell it apart from an expired session.
                return (null);
            }
        }

        /// <summary>
        /// Find configuration data of multiple distinguished names..
        /// </summary>
        /// <param name="dns">the array of distinguished names.</param>
        /// <param name="inHierarchical">true to get hierarchical result.</param>
        /// <returns>the corresponding <seealso cref="TelvoVia.config.ResolveDns"/>.</returns>
        public ResolveDns configResolveDns(string[] dns, bool inHierarchical)
        {
            try
            {
                // Null comes back here when disconnected and also from the catch for any other
                // failure.
                if (!connected) { return (null); }

                XmlDocument ret_doc = new XmlDocument();
                StringBuilder request = new StringBuilder();
                // This sends a configResolveDns element carrying an inDns list, unlike the
                // single-dn request.
                request.AppendFormat("<configResolveDns cookie=\"{0}\"  inHierarchical=\"{1}\">\n", cookie, inHierarchical.ToString().ToLower());
                request.AppendLine("<inDns>");
                foreach (string ldn in dns)
                {
                    // Each dn becomes its own dn element in the inDns list, unescaped; an empty
                    // array sends an empty list.
                    request.AppendFormat("<dn value=\"{0}\" />\n", ldn);
                }
                request.AppendLine("</inDns>");
                request.AppendLine("</configResolveDns>");
                ret_doc.LoadXml(RestRequest.GetMessage(RestRequest.requestMethod.POST, this.uri, request.ToString()));
                if (eventHandlerReturnXML != null) eventHandlerReturnXML(this, new ReturnXMLArgs(ret_doc));
                XmlNodeList list_outConfigs = ret_doc.GetElementsByTagName("outConfigs");
                if (list_outConfigs.Count > 0)
                {
                    ResolveDns rends = new ResolveDns();
                    rends.inDns = dns;
                    rends.inHierarchical = inHierarchical;
                    rends.outConfigs = list_outConfigs[0].OuterXml;
                    // The reply must also contain an outUnresolved element; without one this line
                    // throws and the method returns null.
                    rends.outUnresolved = ret_doc.GetElementsByTagName("outUnresolved")[0].OuterXml;
                    return (rends);
                }
                else throw new UCSException(ret_doc.DocumentElement.Attributes["errorCode"].InnerText, ret_doc.DocumentElement.Attributes["errorDescr"].InnerText);
            }
            catch
            {
                // Swallows the UCSException thrown above as well, so an error reply also yields
                // null.
                return (null);
            }
        }

        /// <summary>
        /// Retrieve configuration data from the Management Information Tree (MIT) by partial distinguished name.
        /// </summary>
        /// <param name="dn">the distinguish name.</param>
        /// <param name="inClass">the class name.</param>
        /// <param name="inHierarchical">true to get hierarchical result.</param>
        /// <param name="inRecursive">true to search descendandants.</param>
        /// <returns>the corresponding <seealso cref="TelvoVia.config.Scope"/>.</returns>
        public Scope configScope(string dn, MoClassId inClass, bool inHierarchical, bool inRecursive = false)
        {
            // This method has no try block: request, parse and UCSException failures reach the
            // caller.
            if (!connected) { return (null); }
            XmlDocument ret_doc = new XmlDocument();
            // The class id is converted to its wire name by EnumConvert.ToString before it goes
            // into the inClass attribute.
            string request = string.Format("<configScope cookie=\"{0}\" inHierarchical=\"{1}\" dn=\"{2}\" inClass=\"{3}\" />", cookie, inHierarchical.ToString().ToLower(), dn, EnumConvert.ToString(inClass));
            ret_doc.LoadXml(RestRequest.GetMessage(RestRequest.requestMethod.POST, this.uri, request));
            if (eventHandlerReturnXML != null) eventHandlerReturnXML(this, new ReturnXMLArgs(ret_doc));
            XmlNodeList list_outConfigs = ret_doc.GetElementsByTagName("outConfigs");
            if (list_outConfigs.Count > 0)
            {
                Scope rescope = new Scope();
                rescope.dn = dn;
                rescope.inHierarchical = inHierarchical;
                rescope.inClass = inClass;
                rescope.inRecursive = inRecursive;
                rescope.outConfigs = list_outConfigs[0].OuterXml;
                return (rescope);
            }
            else throw new UCSException(ret_doc.DocumentElement.Attributes["errorCode"].InnerText, ret_doc.DocumentElement.Attributes["errorDescr"].InnerText);
        }

        /// <summary>
        /// Gets the blade.
        /// </summary>
        /// <param name="chassisId">the chassis id.</param>
        /// <param name="bladeId">the blade id.</param>
        /// <returns>the <seealso cref="TelvoVia.compute.Blade"/></returns>
        public Blade getBlade(int chassisId, int bladeId)
        {
            // For chassis 1 and blade 3 the dn is sys/chassis-1/blade-3.
            return (getBlade(string.Format("sys/chassis-{0}/blade-{1}", chassisId, bladeId)));
        }

        /// <summary>
        /// Gets the blade.
        /// </summary>
        /// <param name="dn">the dn.</param>
        /// <returns>the <seealso cref="TelvoVia.compute.Blade"/></returns>
        public Blade getBlade(string dn)
        {
            // Null from configResolveDn covers both an expired session and any request or parse
            // failure.
            ResolveDn rednbld = configResolveDn(dn, false);
            if (rednbld == null) return (null);
            XmlDocument doc_bld = new XmlDocument();
            doc_bld.LoadXml(rednbld.outConfig);
            XmlNodeList list_computeBlade = doc_bld.GetElementsByTagName("computeBlade");
            if (list_computeBlade.Count == 0) return (null);
            Blade bld = new Blade(); ;
            // Only the first computeBlade element is used, and a false result from parse is
            // reported as null.
            if (bld.parse(list_computeBlade[0])) return (bld); else return (null);
        }

        /// <summary>
        /// Gets all blades.
        /// </summary>
        /// <returns>the <seealso cref="System.Collections.Generic.List{TelvoVia.compute.Blade}"/></returns>
        public List<Blade> getBlades()
        {
            string[] lclassId = { "computeBlade" };
            ResolveClasses redncls_bld = configResolveClasses(lclassId, false);
            if (redncls_bld == null) return (null);
            XmlDocument doc_bld = new XmlDocument();
            // Returns null above when configResolveClasses returned null, for example
            // after the session expired.
            doc_bld.LoadXml(redncls_bld.outConfigs);
            XmlNodeList list_computeBlade = doc_bld.GetElementsByTagName("computeBlade");
            // No matching elements gives null rather than an empty list, so callers must check for
            // null.
            if (list_computeBlade.Count == 0) return (null);
            List<Blade> lmo = new List<Blade>();
            foreach (XmlNode node_bld in list_computeBlade)
            {
                // Each node goes through the Blade constructor, which, unlike getBlade, does not
                // reject a node through a parse result.
                lmo.Add(new Blade(node_bld));
            }
            return (lmo);
        }

        /// <summary>
        /// Gets the chassis.
        /// </summary>
        /// <param name="chassisId">the chassis id.</param>
        /// <returns>the <seealso cref="TelvoVia.equipment.Chassis"/></returns>
        public Chassis getChassis(int chassisId)
        {
            // For chassis 2 the dn is sys/chassis-2.
            string dnchassis = string.Format("sys/chassis-{0}", chassisId);
            ResolveDn rednbldn = configResolveDn(dnchassis, false);
            if (rednbldn == null) return (null);
            XmlDocument doc_chassis = new XmlDocument();
            doc_chassis.LoadXml(rednbldn.outConfig);
            XmlNodeList list_equipmentChassis = doc_chassis.GetElementsByTagName("equipmentChassis");
            if (list_equipmentChassis.Count == 0) return (null);
            Chassis chassis = new Chassis(); ;
            if (chassis.parse(list_equipmentChassis[0])) return (chassis); else return (null);
        }

        /// <summary>
        /// Gets the chassis.
        /// </summary>
        /// <returns>the <seealso cref="System.Collections.Generic.List{TelvoVia.equipment.Chassis}"/></returns>
        public List<Chassis> getChassis()
        {
            string[] lclassId = { "equipmentChassis" };
            ResolveClasses redncls_bld = configResolveClasses(lclassId, false);
            if (redncls_bld == null) return (null);
            XmlDocument doc_bld = new XmlDocument();
            doc_bld.LoadXml(redncls_bld.outConfigs);
            XmlNodeList list_equipmentChassis = doc_bld.GetElementsByTagName("equipmentChassis");
            // Null when the reply holds no equipmentChassis element, matching getBlades.
            if (list_equipmentChassis.Count == 0) return (null);
            List<Chassis> lmo = new List<Chassis>();
            foreach (XmlNode node_bld in list_equipmentChassis)
            {
                lmo.Add(new Chassis(node_bld));
            }
            return (lmo);
        }

        /// <summary>
        /// Gets the host eth interface of adaptors.
        /// </summary>
        /// <returns>the <seealso cref="System.Collections.Generic.List{TelvoVia.adaptor.HostEthIf}"/></returns>
        public List<HostEthIf> getHostEthIf()
        {
            string[] lclassId = { "adaptorHostEthIf" };
            ResolveClasses redncls_bld = configResolveClasses(lclassId, false);
            if (redncls_bld == null) return (null);
            XmlDocument doc_bld = new XmlDocument();
            doc_bld.LoadXml(redncls_bld.outConfigs);
            XmlNodeList nodes = doc_bld.GetElementsByTagName("adaptorHostEthIf");
            // An empty result is returned as null, like the other class-based getters.
            if (nodes.Count == 0) return (null);
            List<HostEthIf> list = new List<HostEthIf>();
            foreach (XmlNode node in nodes)
            {
                list.Add(new HostEthIf(node));
            }
            return (list);
        }

        /// <summary>
        /// Gets the server of a logical server.
        /// </summary>
        /// <param name="org">the organization.</param>
        /// <param name="name">the name of logical server.</param>
        /// <returns>the <seealso cref="TelvoVia.ls.Server"/></returns>
        public Server getLogicalServer(string org, string name)
        {
            // For org root and name web the dn is org-root/ls-web.
            return (getLogicalServer(string.Format("org-{0}/ls-{1}", org, name)));
        }

        /// <summary>
        /// Gets the server of a logical server.
        /// </summary>
        /// <param name="dn">the dn, redndn.</param>
        /// <returns>the <seealso cref="TelvoVia.ls.Server"/></returns>
        public Server getLogicalServer(string dn)
        {
            ResolveDn rednbldn = configResolveDn(dn, false);
            if (rednbldn == null) return (null);
            XmlDocument doc_lsserver = new XmlDocument();
            doc_lsserver.LoadXml(rednbldn.outConfig);
            XmlNodeList list_lsServer = doc_lsserver.GetElementsByTagName("lsServer");
            if (list_lsServer.Count == 0) return (null);
            Server lsserver = new Server(); ;
            if (lsserver.parse(list_lsServer[0])) return (lsserver); else return (null);
        }

        /// <summary>
        /// Gets the mac pool addresses.
        /// </summary>
        /// <returns>the <seealso cref="System.Collections.Generic.List{TelvoVia.macpool.Addr}"/></returns>
        public List<Addr> getMacPoolAddr()
        {
            // The configScope result is used without a null check, so this must only be called
            // while connected; error replies throw UCSException.
            Scope macScope = configScope("mac", MoClassId.macpoolAddr, false);
            XmlDocument doc_macpool = new XmlDocument();
            doc_macpool.LoadXml(macScope.outConfigs);
            XmlNodeList list_macpoolAddr = doc_macpool.GetElementsByTagName("macpoolAddr");
            // No macpoolAddr element gives null instead of an empty list.
            if (list_macpoolAddr.Count == 0) { return (null); }
            List<Addr> list = new List<Addr>();
            foreach (XmlNode node in list_macpoolAddr)
            {
                list.Add(new Addr(node));
            }
            return (list);
        }

        /// <summary>
        /// Gets the vnic ethernet, given by Dn.
        /// </summary>
        /// <param name="dn">the dn.</param>
        /// <returns>the <seealso cref="TelvoVia.vnic.Ether"/></returns>
        public Ether getVnicEther(string dn)
        {
            ResolveDn redndn_bld = configResolveDn(dn, false);
            if (redndn_bld == null) return (null);
            XmlDocument doc_bld = new XmlDocument();
            doc_bld.LoadXml(redndn_bld.outConfig);
            XmlNodeList list_bld = doc_bld.GetElementsByTagName("vnicEther");
            if (list_bld.Count == 0) return (null);
            Ether vn = new Ether();
            // Only the first vnicEther element is parsed; a failed parse returns null.
            if (vn.parse(list_bld[0])) return (vn); else return (null);
        }

        /// <summary>
        /// Log in to UCS, keep the cookie for the next requests.
        /// </summary>
        /// <returns >the <seealso cref="TelvoVia.aaa.Login"/>.</returns>
        public Login login()
        {
            XmlDocument ret_doc = new XmlDocument();
            // SecurityElement.Escape turns quotes, ampersands and angle brackets in the
            // credentials into entities so they cannot break the attributes.
            ret_doc.LoadXml(
                RestRequest.GetMessage(RestRequest.requestMethod.POST, this.uri, string.Format("<aaaLogin inName=\"{0}\" inPassword=\"{1}\"/>", System.Security.SecurityElement.Escape(userName), System.Security.SecurityElement.Escape(password))));
            if (eventHandlerReturnXML != null) eventHandlerReturnXML(this, new ReturnXMLArgs(ret_doc));
            // Success is judged only by an outCookie attribute on the root element; otherwise the
            // error attributes become a UCSException.
            if (ret_doc.DocumentElement.Attributes["outCookie"] != null)
            {
                Login login = new Login();
                login.inName = userName;
                login.inPassword = password;
                login.outCookie = ret_doc.DocumentElement.Attributes["outCookie"].InnerText;
                // Convert.ToUInt32 throws if the attribute is missing or not a number, before any
                // state changes.
                login.outRefreshPeriod = Convert.ToUInt32(ret_doc.DocumentElement.Attributes["outRefreshPeriod"].InnerText);
                login.outPriv = ret_doc.DocumentElement.Attributes["outPriv"].InnerText;
                login.outDomains = ret_doc.DocumentElement.Attributes["outDomains"].InnerText;
                login.outChannel = EnumConvert.to_commChannel(ret_doc.DocumentElement.Attributes["outChannel"].InnerText);
                login.outEvtChannel = EnumConvert.to_commChannel(ret_doc.DocumentElement.Attributes["outEvtChannel"].InnerText);
                login.outSessionId = ret_doc.DocumentElement.Attributes["outSessionId"].InnerText;
                login.outVersion = ret_doc.DocumentElement.Attributes["outVersion"].InnerText;
                // Cookie and period are stored before the thread starts, so its first check sees
                // the new session.
                this.cookie = login.outCookie;
                this._RefreshPeriod = login.outRefreshPeriod;
                // Each successful login starts another thread; an earlier one keeps looping while
                // connected stays true. As a background thread it does not keep the process alive.
                ucsLoginRefresh = new Thread(LoginRefresh); ;
                ucsLoginRefresh.Name = "refreshLogin";
                ucsLoginRefresh.IsBackground = true;
                ucsLoginRefresh.Start();
                // The login event is raised on the caller's thread after the refresh thread is
                // running.
                if (eventHandlerLogin != null) eventHandlerLogin(this, new LoginEventArgs(login));
                return (login);
            }
            else throw new UCSException(ret_doc.DocumentElement.Attributes["errorCode"].InnerText, ret_doc.DocumentElement.Attributes["errorDescr"].InnerText);
        }

        /// <summary>
        /// Log out of UCS and forget the cookie.
        /// </summary>
        /// <returns>the <seealso cref="TelvoVia.aaa.Logout"/>.</returns>
        public Logout logout()
        {
            if (!connected) { return (null); }
            XmlDocument doc = new XmlDocument();
            // The cookie goes into inCookie as it is, without escaping.
            doc.LoadXml(RestRequest.GetMessage(RestRequest.requestMethod.POST, uri, string.Format("<aaaLogout  inCookie=\"{0}\"/>", cookie)));
            if (eventHandlerReturnXML != null) eventHandlerReturnXML(this, new ReturnXMLArgs(doc));
            // Success is judged by an outStatus attribute; its value, success or failure, is
            // passed through in the result.
            if (doc.DocumentElement.Attributes["outStatus"] != null)
            {
                Logout lout = new Logout();
                // The cookie is copied into the result before it is cleared below.
                lout.inCookie = cookie;
                lout.outStatus = EnumConvert.to_outStatus(doc.DocumentElement.Attributes["outStatus"].InnerText);
                // Clearing through the property also resets refreshLogin; connected now reads
                // false, so the refresh loop ends at its next check.
                this.cookie = string.Empty;
                if (eventHandlerLogout != null) eventHandlerLogout(this, new LogoutEventArgs(lout));
                return lout;
            }
            else throw new UCSException(doc.DocumentElement.Attributes["errorCode"].InnerText, doc.DocumentElement.Attributes["errorDescr"].InnerText);
        }

        /// <summary>
        /// Sets the power state of a server.
        /// </summary>
        /// <param name="dn">the power dn.</param>
        /// <param name="powerState">the required <seealso cref="TelvoVia.ls.PowerState"/></param>
        /// <returns>true, if success.</returns>
        public bool lspower(string dn, ls.PowerState powerState)
        {
            // The dn is the server's, and /power is appended, so org-root/ls-web addresses
            // org-root/ls-web/power. ConfigCoMo throws on an error reply.
            ConfMo cmo = ConfigCoMo(
                String.Format("<lsPower dn=\"{0}/power\" state=\"{1}\" status=\"modified\"/>", dn, EnumConvert.ToString(powerState)));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(cmo.outConfigs);
            XmlNodeList list_Power = doc.GetElementsByTagName("lsPower");
            if (list_Power.Count > 0)
            {
                // True only when the echoed lsPower element reports status modified.
                if (list_Power[0].Attributes["status"].Value == "modified") return (true);
                else return (false);
            }
            else throw new UCSException(doc.DocumentElement.Attributes["errorCode"].InnerText, doc.DocumentElement.Attributes["errorDescr"].InnerText);
        }

        /// <summary>
        /// Renew the cookie.
        /// </summary>
        /// <returns>the <seealso cref="TelvoVia.aaa.Refresh"/>.</returns>
        public Refresh refresh()
        {
            // Returns null without a request once the session has expired.
            if (!connected) { return (null); }
            XmlDocument doc = new XmlDocument();
            // Name and password are escaped as in login; the current cookie is sent as inCookie.
            doc.LoadXml(RestRequest.GetMessage(RestRequest.requestMethod.POST, uri, string.Format("<aaaRefresh inName=\"{0}\" inPassword=\"{1}\"  inCookie=\"{2}\"/>", System.Security.SecurityElement.Escape(userName), System.Security.SecurityElement.Escape(password), cookie)));
            if (eventHandlerReturnXML != null) eventHandlerReturnXML(this, new ReturnXMLArgs(doc));
            if (doc.DocumentElement.Attributes["outCookie"] != null)
            {
                Refresh refresh = new Refresh();
                refresh.inName = userName;
                refresh.inPassword = password;
                // The old cookie is recorded before the new one replaces it.
                refresh.inCookie = cookie;
                refresh.outCookie = doc.DocumentElement.Attributes["outCookie"].InnerText;
                refresh.outRefreshPeriod = Convert.ToUInt32(doc.DocumentElement.Attributes["outRefreshPeriod"].InnerText);
                refresh.outPriv = doc.DocumentElement.Attributes["outPriv"].InnerText;
                refresh.outDomains = doc.DocumentElement.Attributes["outDomains"].InnerText;
                refresh.outChannel = EnumConvert.to_commChannel(doc.DocumentElement.Attributes["outChannel"].InnerText);
                refresh.outEvtChannel = EnumConvert.to_commChannel(doc.DocumentElement.Attributes["outEvtChannel"].InnerText);
                // The new cookie restarts the validity timer, while the period used for timing
                // stays the value from login.
                this.cookie = refresh.outCookie;
                // When called from the refresh thread, this handler runs on that thread.
                if (eventHandlerRefresh != null) eventHandlerRefresh(this, new RefreshEventArgs(refresh));
                return refresh;
            }
            else throw new UCSException(doc.DocumentElement.Attributes["errorCode"].InnerText, doc.DocumentElement.Attributes["errorDescr"].InnerText);

        }

        /// <summary>
        /// Waits 10 seconds, then checks every second and calls refresh once more than half the
        /// period has passed since the cookie was set. With a period of 600 it refreshes after 300
        /// seconds, and the new cookie restarts the count.
        /// </summary>
        private void LoginRefresh()
        {

            try
            {
                System.Threading.Thread.Sleep(10000);
                // The loop ends when connected turns false, after logout or expiry.
                while (connected)
                {
                    // Integer division rounds down: a period of 7 gives a threshold of 3 seconds.
                    if ((DateTime.Now - refreshLogin).TotalSeconds > _RefreshPeriod / 2)
                    {
                        refresh();
                    }

                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch
            {
                // Any exception, such as a network error or a UCSException from refresh, ends the
                // session here through the field, without resetting the timer.
                _cookie = string.Empty;
                Logout lout = new Logout();
                lout.outStatus = outStatus.failure;
                // The logout event carries outStatus failure and no cookie, and is raised on the
                // refresh thread rather than the caller's.
                if (eventHandlerLogout != null) eventHandlerLogout(this, new LogoutEventArgs(lout));
            }
        }
    }
}
