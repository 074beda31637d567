/*
 * Client for the cloud director's admin REST API, together with the objects it fills. vCloud logs
 * in with Basic credentials, keeps the session cookie in one CookieContainer passed to every
 * RestRequest.GetMessage call, and parses the XML replies with XmlDocument into ProviderVDC,
 * VimServer, vcdTask and name-keyed reference dictionaries. login has to come first: it starts a
 * background thread that refreshes the session while connected is true, and connected drops the
 * cookies once RefreshPeriod seconds pass since the last login, refresh or container swap. Some
 * failures are rethrown as VCDException, and the login, logout and refresh events let callers
 * follow the session.
 */
using System;
using System.Net;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;

namespace VMwareCloudDirector
{
     #region VCDException
    /// <summary>
    /// Exception that carries a numeric error code next to its message; it is built from server
    /// error attributes, from a WebException during login (code 401), or from any failure in
    /// logout.
    /// </summary>
    public class VCDException : Exception
    {
        public uint errorcode;

        public string invocationResult;

        public VCDException(uint lerrorcode, string lerrorDescr) : base(lerrorDescr)
        {
            this.errorcode = lerrorcode;
        }

        /// <summary>
        /// The string code is parsed with Convert.ToUInt32 and any parse failure is swallowed, so
        /// text such as "-1", "4294967296" or an exception message leaves errorcode at 0, and null
        /// also yields 0.
        /// </summary>
        public VCDException(string lerrorcode, string lerrorDescr) : base(lerrorDescr)
        {
            try
            {
                this.errorcode = Convert.ToUInt32(lerrorcode);
            }
            catch
            {
            }
        }
    }
    #endregion

    #region VimServer
    /// <summary>
    /// Class VimServer.
    /// </summary>
    public class VimServer
    {
        /// <summary>
        /// The alternate URL
        /// </summary>
        public Uri alternate;

        public string Description;

        /// <summary>
        /// The disable URL
        /// </summary>
        public Uri disable;

        /// <summary>
        /// The edit URI
        /// </summary>
        public Uri edit;

        /// <summary>
        /// The import vm as vapp URI
        /// </summary>
        public Uri importVmAsVApp;

        /// <summary>
        /// The import vm as vapp template URI
        /// </summary>
        public Uri importVmAsVAppTemplate;

        /// <summary>
        /// Set by getVimServer from the IsConnected element; it reflects that one reply and is not
        /// updated afterwards.
        /// </summary>
        public bool isConnected;

        /// <summary>
        /// Is this enabled
        /// </summary>
        public bool isEnabled;

        /// <summary>
        /// The password
        /// </summary>
        public string Password;

        /// <summary>
        /// The reconnect URI
        /// </summary>
        public Uri reconnect;

        /// <summary>
        /// The resource pool list URI
        /// </summary>
        public Uri resourcePoolList;

        /// <summary>
        /// Kept as the raw element text; it is not parsed or checked as an address.
        /// </summary>
        public string ShieldManagerIP;

        public string ShieldManagerUserName;

        /// <summary>
        /// The tasks
        /// </summary>
        public string Tasks;

        /// <summary>
        /// The unregister URI
        /// </summary>
        public Uri unregister;

        /// <summary>
        /// The up URI
        /// </summary>
        public Uri up;

        /// <summary>
        /// The URL
        /// </summary>
        public Uri Url;

        /// <summary>
        /// The UserName used to access
        /// </summary>
        public string Username;

        /// <summary>
        /// The vms list; only admin operation
        /// </summary>
        public Uri vmsList;


    }
    #endregion

    #region ComputeCapacity
    /// <summary>
    /// Class ComputeCapacity.
    /// </summary>
    public class ComputeCapacity
    {
        /// <summary>
        /// The allocation
        /// </summary>
        public uint allocation;

        /// <summary>
        /// The overhead
        /// </summary>
        public uint overhead;

        /// <summary>
        /// The total
        /// </summary>
        public uint total;

        /// <summary>
        /// The units
        /// </summary>
        public Units units;

        /// <summary>
        /// The used
        /// </summary>
        public uint used;
    }
    #endregion

    #region VimServerReferences
    /// <summary>
    /// Class VimServerReferences.
    /// </summary>
    public class VimServerReferences : ReferencesType
    {
        /// <summary>
        /// The name
        /// </summary>
        public string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="VimServerReferences"/> class.
        /// </summary>
        /// <param name="lname">The lname.</param>
        /// <param name="lUri">The lUri.</param>
        public VimServerReferences(string lname, string lUri) : base(application_vnd_vmware_cloud.vmwvirtualcenter, lUri)
        {
            this.name = lname;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VimServerReferences"/> class.
        /// </summary>
        /// <param name="lname">The lname.</param>
        /// <param name="lUri">The lUri.</param>
        public VimServerReferences(string lname, Uri lUri)
            : base(application_vnd_vmware_cloud.vmwvirtualcenter, lUri)
        {
            this.name = lname;
        }

        /// <summary>
        /// Hides the inherited field behind a read-only property returning the same value; code
        /// that holds the object as ReferencesType still reads and writes the field itself.
        /// </summary>
        public new application_vnd_vmware_cloud type
        {
            get
            {
                return base.type;
            }
        }
    }
    #endregion


    #region vcdTask
    /// <summary>
    /// Task reference filled from a task reply's root attributes by getTask and PrepareHost;
    /// startTime and expiryTime stay as the server's text rather than DateTime values.
    /// </summary>
    public class vcdTask : ReferencesType
    {
        public string expiryTime;

        /// <summary>
        /// Gets or sets the operation.
        /// </summary>
        /// <value>The operation.</value>
        public string operation;

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>The start time.</value>
        public string startTime;

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public TaskStatusType status;
    }
    #endregion

    #region ProviderVDC
    /// <summary>
    /// Parsed state of one provider VDC, filled by getProvideVDC. The constructor creates every
    /// capacity object and dictionary up front so the parser can set fields and call Add without
    /// null checks.
    /// </summary>
    public class ProviderVDC
    {
        public Uri alternate;

        /// <summary>
        /// Keyed by network name, each value typed vmwexternalnet; a repeated name makes
        /// Dictionary.Add throw during parsing.
        /// </summary>
        public Dictionary<string, ReferencesType> availableNetworks;

        public ComputeCapacity cpu;

        /// <summary>
        /// Keyed by MoRef; Add throws if two datastores share one, including two that both lack a
        /// MoRef and so share the empty string.
        /// </summary>
        public Dictionary<string, VimObjectRef> dataStoreRefs;

        public Uri disable;

        public Uri down;

        public Uri edit;

        /// <summary>
        /// Host references of this provider VDC, each typed host and keyed by host name.
        /// </summary>
        public Dictionary<string, ReferencesType> hostReferences;

        public bool isEnabled;

        public ComputeCapacity memory;

        public Dictionary<string, ReferencesType> networkPoolReferences;

        /// <summary>
        /// Each value holds the vim server href together with the resource pool's MoRef and object
        /// type.
        /// </summary>
        public Dictionary<string, VimObjectRef> resourcePoolRef;

        public ComputeCapacity storageCapacity;

        public Uri up;

        /// <summary>
        /// Built from the first VimServer element in the provider VDC reply.
        /// </summary>
        public VimServerReferences vimServer;

        public ProviderVDC()
        {
            this.cpu = new ComputeCapacity();
            this.memory = new ComputeCapacity();
            this.storageCapacity = new ComputeCapacity();
            this.availableNetworks = new Dictionary<string, ReferencesType>();
            this.networkPoolReferences = new Dictionary<string, ReferencesType>();
            this.dataStoreRefs = new Dictionary<string, VimObjectRef>();
            this.resourcePoolRef = new Dictionary<string, VimObjectRef>();
            this.hostReferences = new Dictionary<string, ReferencesType>();
        }
    }
    #endregion

    #region LoginEventArgs
    /// <summary>
    /// Hands the same organization dictionary that login returns to eventHandlerLogin subscribers.
    /// </summary>
    public class LoginEventArgs : EventArgs
    {
        public Dictionary<string, ReferencesType> ret;

        public LoginEventArgs(Dictionary<string, ReferencesType> lret)
        {
            ret = lret;
        }
    }
    #endregion

    #region LogoutEventArgs
    /// <summary>
    /// Used both when logout succeeds and when the refresh thread stops on an exception.
    /// </summary>
    public class LogoutEventArgs : EventArgs
    {
        public LogoutEventArgs()
        {
        }
    } 
    #endregion

    #region RefreshEventArgs
    public class RefreshEventArgs : EventArgs
    {
        public RefreshEventArgs()
        {
        }
    }
    #endregion

    #region VCloud

    /// <summary>
    /// Class VCloud.
    /// </summary>
    public class vCloud
    {
        /// <summary>
        /// Raised once per successful login, on the caller's thread, after the refresh thread has
        /// been started.
        /// </summary>
        public EventHandlerLogin eventHandlerLogin;

        /// <summary>
        /// Raised after a successful logout, and from the refresh thread rather than the caller's
        /// thread when a refresh throws.
        /// </summary>
        public EventHandlerLogout eventHandlerLogout;

        /// <summary>
        /// Raised after each successful refresh; the background thread triggers those, so handlers
        /// usually run off the caller's thread.
        /// </summary>
        public EventHandlerRefresh eventHandlerRefresh;

        /// <summary>
        /// The password
        /// </summary>
        public string password;

        /// <summary>
        /// The URI
        /// </summary>
        public Uri uri;

        /// <summary>
        /// The user name
        /// </summary>
        public string userName;

        /// <summary>
        /// The vcloud organization
        /// </summary>
        public string vcloudOrganization;

        /// <summary>
        /// Time of the last login, refresh or CookieContainer assignment; both connected and
        /// LoginRefresh measure the session's age from it.
        /// </summary>
        private DateTime refreshLogin;

        /// <summary>
        /// Background thread started by login; each call to login starts another one, and it ends
        /// when connected turns false or a refresh throws.
        /// </summary>
        private System.Threading.Thread loginRefreshThread;

        private CookieContainer _CookieContainer;
        /// <summary>
        /// Session lifetime in seconds, set to 600 by the constructor; LoginRefresh refreshes once
        /// half of it has passed.
        /// </summary>
        private uint _RefreshPeriod;

        /// <summary>
        /// Initializes a new instance of the <see cref="vCloud"/> class.
        /// </summary>
        /// <param name="luri">the URL.</param>
        /// <param name="luser">The luser.</param>
        /// <param name="lvcloudOrganization">The lvcloud organization.</param>
        /// <param name="lpassword">The lpassword.</param>
        public vCloud(Uri luri, string luser, string lvcloudOrganization, string lpassword)
        {
            this.userName = luser;
            this.password = lpassword;
            this.vcloudOrganization = lvcloudOrganization;
            this.uri = luri;
            _RefreshPeriod = 600; //refresh after ten minutes
            // Assigning through the property also stamps refreshLogin, so the clock starts at
            // construction, but connected stays false until a login puts a cookie in the
            // container.
            this.CookieContainer = new CookieContainer();
        }

        public bool connected
        {
            get
            {
                // Reading connected has a side effect: once more than _RefreshPeriod seconds have
                // passed since refreshLogin, the cookies are discarded. Example: with 600, a last
                // refresh 601 s ago swaps in an empty container, Count is 0 and the result is
                // false; the swap also restamps refreshLogin, so later reads stay false until a
                // new login fills the container.
                if (((DateTime.Now - refreshLogin).TotalSeconds) > _RefreshPeriod)
                    CookieContainer = new CookieContainer();
                return CookieContainer.Count > 0;
            }
        }
        public uint RefreshPeriod
        {
            get
            {
                return _RefreshPeriod;
            }
        }

        /// <summary>
        /// Every assignment restamps refreshLogin, so replacing the container counts as a session
        /// reset as far as connected is concerned.
        /// </summary>
        protected CookieContainer CookieContainer
        {
            get
            {
                return _CookieContainer;
            }
            set
            {
                refreshLogin = DateTime.Now;
                _CookieContainer = value;
            }
        }

        /// <summary>
        /// Gets the absolute path.
        /// </summary>
        /// <value>The absolute path.</value>
        private string AbsolutePath
        {
            get
            {
                // generatePath builds every API path from this value, so uri should end with '/':
                // for a uri whose path is /api/ this returns /api/.
                return this.uri.AbsolutePath;
            }
        }

        /// <summary>
        /// Base64s the decode.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>System.String.</returns>
        public string base64Decode(string data)
        {
            // Base64 text is turned into bytes and those bytes are read as UTF-8; malformed Base64
            // or null input surfaces as a plain Exception whose message starts with the method
            // name.
            try
            {
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();

                byte[] todecode_byte = Convert.FromBase64String(data);
                // GetCharCount sizes the buffer exactly, so GetChars fills the whole array and the
                // resulting string carries no trailing padding characters.
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                string result = new String(decoded_char);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception("Error in base64Decode" + e.Message);
            }
        }

        /// <summary>
        /// Base64s the encode.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>System.String.</returns>
        public string base64Encode(string data)
        {
            try
            {
                byte[] encData_byte = new byte[data.Length];
                // Example: "a:b" gives the UTF-8 bytes 61 3A 62, which encode to "YTpi"; null data
                // fails at data.Length and is rethrown wrapped in a plain Exception.
                encData_byte = System.Text.Encoding.UTF8.GetBytes(data);
                string encodedData = Convert.ToBase64String(encData_byte);
                return encodedData;
            }
            catch (Exception e)
            {
                throw new Exception("Error in base64Encode" + e.Message);
            }
        }

        /// <summary>
        /// Gets the host references.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, ReferencesType&gt;.</returns>
        public Dictionary<string, ReferencesType> getHostReferences()
        {
            XmlDocument xdoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the reply
            // might refer to.
            xdoc.XmlResolver = null;
            // GET of the API path plus admin/extension/hostReferences; HTTP error statuses surface
            // from GetMessage as WebException, unchanged.
            xdoc.LoadXml(RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.GET, uri,
                generatePath("admin/extension/hostReferences"), null));

            // Each HostReference becomes an entry keyed by its name attribute; a repeated name
            // makes Add throw, and a missing name or href attribute throws NullReferenceException.
            XmlNodeList nodelist = xdoc.DocumentElement.GetElementsByTagName("vmext:HostReference");

            if (nodelist != null)
            {
                Dictionary<string, ReferencesType> retlist = new Dictionary<string, ReferencesType>();
                ReferencesType lref;
                foreach (XmlNode node in nodelist)
                {
                    lref = new ReferencesType(application_vnd_vmware_cloud.ProviderVdcReference,
                        node.Attributes["href"].Value);
                    retlist.Add(node.Attributes["name"].Value, lref);
                }
                return retlist;
            }

            throw new VCDException(xdoc.DocumentElement.Attributes["errorCode"].InnerText,
                xdoc.DocumentElement.Attributes["errorDescr"].InnerText);
        }

        /// <summary>
        /// Gets the provide vdc.
        /// </summary>
        /// <param name="lref">The lref.</param>
        /// <returns>ProviderVDC.</returns>
        public ProviderVDC getProvideVDC(ReferencesType lref)
        {
            ProviderVDC lproviderVDC = new ProviderVDC();
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            // lref.href is absolute, so passing its text as the path makes GetMessage replace uri
            // with it entirely.
            xdoc.LoadXml(RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.GET, uri,
                lref.href.ToString(), null));

            // Only the link relations up, edit, disable, alternate and down are kept; any other
            // rel is ignored, and a Link without a rel attribute throws.
            XmlNodeList nodelist = xdoc.DocumentElement.GetElementsByTagName("vcloud:Link");

            if (nodelist != null)
            {
                foreach (XmlNode node in nodelist)
                {
                    switch (node.Attributes["rel"].Value)
                    {
                        case "up":
                            lproviderVDC.up = new Uri(node.Attributes["href"].Value);
                            break;
                        case "edit":
                            lproviderVDC.edit = new Uri(node.Attributes["href"].Value);
                            break;
                        case "disable":
                            lproviderVDC.disable = new Uri(node.Attributes["href"].Value);
                            break;
                        case "alternate":
                            lproviderVDC.alternate = new Uri(node.Attributes["href"].Value);
                            break;
                        case "down":
                            lproviderVDC.down = new Uri(node.Attributes["href"].Value);
                            break;
                    }
                }
                // These locals are shared by every loop below; name and href are never reset
                // between elements, so an element lacking one of those attributes takes the value
                // left by the element before it.
                string name = string.Empty, href = string.Empty, moref = string.Empty, vimObjectType = string.Empty;
                XmlNodeList ccn = xdoc.DocumentElement.GetElementsByTagName("vcloud:ComputeCapacity");
                // Relies on child order: the first child of the first ComputeCapacity is read as
                // CPU and the second as memory. Each capacity child is matched by element name, so
                // unknown children are skipped, while non-numeric or negative text throws from
                // Convert.ToUInt32.
                foreach (XmlNode node in ccn[0].ChildNodes[0].ChildNodes)
                {
                    
                    switch (node.Name)
                    {
                        case "vcloud:Units":
                            lproviderVDC.cpu.units = VCDConvert.ToUnits(node.InnerText);
                            break;
                        case "vcloud:Allocation":
                            lproviderVDC.cpu.allocation = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Total":
                            lproviderVDC.cpu.total = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Used":
                            lproviderVDC.cpu.used = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Overhead":
                            lproviderVDC.cpu.overhead = Convert.ToUInt32(node.InnerText);
                            break;
                    }
                    
                }
                foreach (XmlNode node in ccn[0].ChildNodes[1].ChildNodes)
                {
                    
                    switch (node.Name)
                    {
                        case "vcloud:Units":
                            lproviderVDC.memory.units = VCDConvert.ToUnits(node.InnerText);
                            break;
                        case "vcloud:Allocation":
                            lproviderVDC.memory.allocation = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Total":
                            lproviderVDC.memory.total = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Used":
                            lproviderVDC.memory.used = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Overhead":
                            lproviderVDC.memory.overhead = Convert.ToUInt32(node.InnerText);
                            break;
                    }
                }
                // The storage fields are direct children of the first StorageCapacity element, one
                // level higher than the CPU and memory fields, which are nested inside
                // ComputeCapacity.
                foreach (XmlNode node in xdoc.DocumentElement.GetElementsByTagName("vcloud:StorageCapacity")[0].ChildNodes)
                {

                    switch (node.Name)
                    {
                        case "vcloud:Units":
                            lproviderVDC.storageCapacity.units = VCDConvert.ToUnits(node.InnerText);
                            break;
                        case "vcloud:Allocation":
                            lproviderVDC.storageCapacity.allocation = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Total":
                            lproviderVDC.storageCapacity.total = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Used":
                            lproviderVDC.storageCapacity.used = Convert.ToUInt32(node.InnerText);
                            break;
                        case "vcloud:Overhead":
                            lproviderVDC.storageCapacity.overhead = Convert.ToUInt32(node.InnerText);
                            break;
                    }
                }
                // Each child of the first AvailableNetworks element becomes an external-network
                // reference keyed by its name attribute.
                foreach (XmlNode node in xdoc.DocumentElement.GetElementsByTagName("vcloud:AvailableNetworks")[0].ChildNodes)
                {
                    foreach (XmlAttribute att in node.Attributes)
                    {
                        switch (att.Name)
                        {
                            case "name":
                                name = att.Value;
                                break;
                            case "href":
                                href = att.Value;
                                break;
                        }
                    }
                    lproviderVDC.availableNetworks.Add(name, new ReferencesType(application_vnd_vmware_cloud.vmwexternalnet, href));
                }
                // Convert.ToBoolean accepts "true" or "false" in any case, with surrounding
                // whitespace; any other text throws FormatException.
                lproviderVDC.isEnabled = Convert.ToBoolean(xdoc.DocumentElement.GetElementsByTagName("vcloud:IsEnabled")[0].InnerText);
                // For each VimObjectRef child, MoRef and VimObjectType are cleared first; the
                // VimServerRef's href, the object type and the MoRef then form the stored
                // datastore reference.
                foreach (XmlNode node in xdoc.DocumentElement.GetElementsByTagName("vmext:DataStoreRefs")[0].ChildNodes)
                {
                    vimObjectType = string.Empty;
                    moref = string.Empty;
                    switch (node.Name)
                    {
                        case "vmext:VimObjectRef":
                            foreach (XmlNode n in node.ChildNodes)
                            {
                                switch (n.Name)
                                {
                                    case "vmext:VimServerRef":
                                        foreach (XmlAttribute att in n.Attributes)
                                        {
                                            switch (att.Name)
                                            {
                                                case "name":
                                                    name = att.Value;
                                                    break;
                                                case "href":
                                                    href = att.Value;
                                                    break;
                                            }
                                        }
                                        break;
                                    case "vmext:VimObjectType":
                                        // FirstChild is the element's text node, so an element
                                        // with no text throws NullReferenceException here.
                                        vimObjectType = n.FirstChild.Value;
                                        break;
                                    case "vmext:MoRef":
                                        moref = n.FirstChild.Value;
                                        break;
                                }
                                    
                            }

                            break;
                    }
                    lproviderVDC.dataStoreRefs.Add(moref, new VimObjectRef(application_vnd_vmware_cloud.vmwvirtualcenter, href, moref, vimObjectType));
                                                
                }
                // GetElementsByTagName searches the whole document, so every ResourcePoolRef at
                // any depth is read, not only those under one parent.
                foreach (XmlNode node in xdoc.DocumentElement.GetElementsByTagName("vmext:ResourcePoolRef"))
                {
                    moref = string.Empty;
                    vimObjectType = string.Empty;
                    foreach (XmlNode nnode in node.ChildNodes)
                    {
                        switch (nnode.Name)
                        {
                            case "vmext:VimServerRef":
                                foreach (XmlAttribute att in nnode.Attributes)
                                {
                                    switch (att.Name)
                                    {
                                        case "name":
                                            name = att.Value;
                                            break;
                                        case "href":
                                            href = att.Value;
                                            break;
                                    }
                                }
                                break;
                            case "vmext:VimObjectType":
                                vimObjectType = nnode.FirstChild.Value;
                                break;
                            case "vmext:MoRef":
                                moref = nnode.FirstChild.Value;
                                break;
                        }
                    }
                    // The key is the name taken from the VimServerRef, not the pool's MoRef, so
                    // when two pools sit on the same vim server only the first is kept.
                    if (!lproviderVDC.resourcePoolRef.ContainsKey(name))
                        lproviderVDC.resourcePoolRef.Add(name, new VimObjectRef(application_vnd_vmware_cloud.vmwvirtualcenter, href, moref, vimObjectType));

                }
                // Host references are keyed by host name, and a repeated name keeps the first host
                // seen.
                foreach (XmlNode node in xdoc.DocumentElement.GetElementsByTagName("vmext:HostReferences"))
                {
                    foreach (XmlNode hostnode in node.ChildNodes)
                    {
                        switch (hostnode.Name)
                        {
                            case "vmext:HostReference":
                                foreach (XmlAttribute att in hostnode.Attributes)
                                {
                                    switch (att.Name) {
                                        case "name":
                                            name = att.Value;
                                            break;
                                        case "href":
                                            href = att.Value;
                                            break;
                                    }
                                }
                                if(!lproviderVDC.hostReferences.ContainsKey(name))
                                    lproviderVDC.hostReferences.Add(name, new ReferencesType(application_vnd_vmware_cloud.host,href));
                                break;
                        }
                    }

                }
              
                XmlNodeList vns = xdoc.DocumentElement.GetElementsByTagName("vmext:VimServer");
                // The first VimServer element supplies the name and href; a reply without one gets
                // null from vns[0], and reading its Attributes throws NullReferenceException.
                lproviderVDC.vimServer = new VimServerReferences(vns[0].Attributes["name"].Value,vns[0].Attributes["href"].Value);
                return lproviderVDC;
            }

            throw new VCDException(xdoc.DocumentElement.Attributes["errorCode"].InnerText,
                xdoc.DocumentElement.Attributes["errorDescr"].InnerText);
        }

        /// <summary>
        /// Gets the provide vdc references.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, ReferencesType&gt;.</returns>
        public Dictionary<string, ReferencesType> getProvideVDCReferences()
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            // Same pattern as getHostReferences, on admin/extension/providerVdcReferences: each
            // ProviderVdcReference is keyed by its name and typed ProviderVdcReference, ready to
            // pass to getProvideVDC.
            xdoc.LoadXml(RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.GET, uri, generatePath("admin/extension/providerVdcReferences"), null));

            XmlNodeList nodelist = xdoc.DocumentElement.GetElementsByTagName("vmext:ProviderVdcReference");

            if (nodelist != null)
            {
                Dictionary<string, ReferencesType> retlist = new Dictionary<string, ReferencesType>();
                ReferencesType lref;
                foreach (XmlNode node in nodelist)
                {
                    lref = new ReferencesType(application_vnd_vmware_cloud.ProviderVdcReference, node.Attributes["href"].Value);
                    retlist.Add(node.Attributes["name"].Value, lref);
                }
                return retlist;
            }

            throw new VCDException(xdoc.DocumentElement.Attributes["errorCode"].InnerText, xdoc.DocumentElement.Attributes["errorDescr"].InnerText);
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <param name="ltask">The task.</param>
        /// <returns>vcdTask.</returns>
        public vcdTask getTask(vcdTask ltask)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;

            // The task's own href is the complete endpoint, so the path is left empty.
            xdoc.LoadXml(RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.GET, ltask.href, "", null));

                
            XmlElement element = xdoc.DocumentElement;
            // A new object is returned; the vcdTask passed in is not modified.
            var newTask = new vcdTask();

            // A task root carries attributes, and status, startTime, operation, expiryTime and
            // href must all be present, since a missing one throws NullReferenceException; a root
            // with no attributes goes to the VCDException branch.
            if (element.Attributes.Count > 0)
            {
                 newTask.status = VCDConvert.ToTaskStatusType(element.Attributes["status"].Value);
                 newTask.startTime = element.Attributes["startTime"].Value;
                 newTask.operation = element.Attributes["operation"].Value;
                 newTask.expiryTime = element.Attributes["expiryTime"].Value;
                 newTask.href = new Uri(element.Attributes["href"].Value);
                 newTask.type = application_vnd_vmware_cloud.task;
            }
            else
            {
                throw new VCDException(xdoc.DocumentElement.Attributes["errorCode"].InnerText,
                xdoc.DocumentElement.Attributes["errorDescr"].InnerText);
            }

            return newTask;
        }

        /// <summary>
        /// Gets the vim server.
        /// </summary>
        /// <param name="lref">The lref.</param>
        /// <returns>VimServer.</returns>
        public VimServer getVimServer(VimServerReferences lref)
        {
            VimServer vimServer = new VimServer();
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            // As in getProvideVDC, the absolute href text replaces uri entirely.
            xdoc.LoadXml(RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.GET, uri,
                lref.href.ToString(), null));

            XmlNodeList nodelist = xdoc.DocumentElement.GetElementsByTagName("vcloud:Link");

            if (nodelist != null)
            {
                foreach (XmlNode node in nodelist)
                {
                    // rel selects which field is filled; down and add links are further told apart
                    // by their type attribute, and any rel not listed is ignored.
                    switch (node.Attributes["rel"].Value)
                    {
                        case "up":
                            vimServer.up = new Uri(node.Attributes["href"].Value);
                            break;
                        case "edit":
                            vimServer.edit = new Uri(node.Attributes["href"].Value);
                            break;
                        case "disable":
                            vimServer.disable = new Uri(node.Attributes["href"].Value);
                            break;
                        case "alternate":
                            vimServer.alternate = new Uri(node.Attributes["href"].Value);
                            break;
                        case "down":
                            // The first "down" link is recorded as vmsList until a VMs list link
                            // sets it.
                            if (vimServer.vmsList == null)
                                vimServer.vmsList = new Uri(node.Attributes["href"].Value);
                            // A down link must carry a type attribute, or reading it throws
                            // NullReferenceException.
                            switch (node.Attributes["type"].Value)
                            {
                                case "application/vnd.vmware.admin.vmsObjectRefsList+xml":
                                    vimServer.vmsList = new Uri(node.Attributes["href"].Value);
                                    break;
                                case "application/vnd.vmware.admin.resourcePoolList+xml":
                                    vimServer.resourcePoolList = new Uri(node.Attributes["href"].Value);
                                    break;
                            }

                            break;
                        case "add":

                            switch (node.Attributes["type"].Value)
                            {
                                case "application/vnd.vmware.admin.importVmAsVAppParams+xml":
                                    vimServer.importVmAsVApp = new Uri(node.Attributes["href"].Value);
                                    break;
                                case "application/vnd.vmware.admin.importVmAsVAppTemplateParams+xml":
                                    vimServer.importVmAsVAppTemplate = new Uri(node.Attributes["href"].Value);
                                    break;
                            }

                            break;
                        case "unregister":
                            vimServer.unregister = new Uri(node.Attributes["href"].Value);
                            break;
                        case "reconnect":
                            vimServer.reconnect = new Uri(node.Attributes["href"].Value);
                            break;
                    }
                }
                // The XmlElement indexer returns the first direct child with that qualified name;
                // a missing element, or one with no text, throws NullReferenceException.
                vimServer.Username = xdoc.DocumentElement["vmext:Username"].ChildNodes[0].Value;
                // The Url text has to be an absolute URI, or new Uri throws UriFormatException.
                vimServer.Url = new Uri(xdoc.DocumentElement["vmext:Url"].ChildNodes[0].Value);
                // Parsed with the same Convert.ToBoolean rule as IsEnabled in getProvideVDC.
                vimServer.isEnabled = Convert.ToBoolean(xdoc.DocumentElement["vmext:IsEnabled"].ChildNodes[0].Value);
                vimServer.isConnected = Convert.ToBoolean(xdoc.DocumentElement["vmext:IsConnected"].ChildNodes[0].Value);
                vimServer.ShieldManagerIP = xdoc.DocumentElement["vmext:ShieldManagerIP"].ChildNodes[0].Value;
                vimServer.ShieldManagerUserName = xdoc.DocumentElement["vmext:ShieldManagerUserName"].ChildNodes[0].Value;
                return vimServer;
            }

            return null;
        }

        /// <summary>
        /// Logins this instance.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, ReferencesType&gt;.</returns>
        public Dictionary<string, ReferencesType> login()
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            // Credentials are joined as user@organization:password and Base64-encoded for the
            // Basic Authorization header; for example, user a, organization b and password c give
            // "a@b:c" before encoding.
            string basicauth = base64Encode(string.Format("{0}@{1}:{2}", this.userName, this.vcloudOrganization, this.password));
            try
            {
                // POST to the API path plus login, with no body; the session cookie in the reply
                // is stored in CookieContainer, which every later request sends.
                xdoc.LoadXml(RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.POST, this.uri,
                    generatePath("login"), null, "Basic " + basicauth));
            }
            catch (WebException e)
            {
                // Any WebException, whatever its status, is reported as VCDException 401 with the
                // original message.
                throw new VCDException(401, e.Message);
            }

            // Each Org element of the reply becomes an org reference keyed by its name; a repeated
            // name makes Add throw before the refresh thread starts.
            XmlNodeList nodelist = xdoc.DocumentElement.GetElementsByTagName("Org");

            if (nodelist != null)
            {
                Dictionary<string, ReferencesType> retlist = new Dictionary<string, ReferencesType>();
                ReferencesType lref;
                foreach (XmlNode node in nodelist)
                {
                    lref = new ReferencesType(application_vnd_vmware_cloud.org, node.Attributes["href"].Value);
                    retlist.Add(node.Attributes["name"].Value, lref);
                }

                // Stamped directly rather than through the CookieContainer setter, so the cookies
                // just received are kept while the session clock starts.
                refreshLogin = DateTime.Now;
                loginRefreshThread = new System.Threading.Thread(LoginRefresh);
                loginRefreshThread.Name = "refreshLogin";
                // As a background thread it does not keep the process alive when the application
                // exits.
                loginRefreshThread.IsBackground = true;
                loginRefreshThread.Start();
                if (eventHandlerLogin != null)
                    eventHandlerLogin(this, new LoginEventArgs(retlist));
                return retlist;
            }

            return null;
        }

        /// <summary>
        /// Logouts this instance.
        /// </summary>
        /// <exception cref="VCDException"></exception>
        public void logout()
        {
            try
            {
                // Reading connected may itself discard an expired session; in that case no request
                // is sent and no event is raised.
                if (!connected) return;

                // Posts to the API path plus logout, then installs an empty container; that
                // empties the session, so connected turns false and the refresh thread leaves its
                // loop.
                RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.POST, uri, generatePath("logout"), null);
                CookieContainer = new CookieContainer();
                if (eventHandlerLogout != null)
                    eventHandlerLogout(this, new LogoutEventArgs());
            }
            catch (Exception e)
            {
                // Any failure, a WebException included, is rethrown as VCDException with the
                // message used for both arguments.
                throw new VCDException(e.Message, e.Message);
            }
        }

        /// <summary>
        /// Prepares the host.
        /// </summary>
        /// <param name="refHost">The reference host.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <returns>vcdTask.</returns>
        /// <exception cref="VCDException"></exception>
        public vcdTask PrepareHost(ReferencesType refHost, string userName, string password)
        {
            // Appends /action/prepare to the host's own path and keeps its scheme and authority;
            // for example, a host href with path /api/admin/extension/host/7 becomes
            // /api/admin/extension/host/7/action/prepare.
            Uri uri = new Uri(refHost.href, refHost.href.AbsolutePath + "/action/prepare");

            PostDataContent postdata = new PostDataContent("application/vnd.vmware.admin.prepareHostParams+xml");
            // SecurityElement.Escape turns &, <, >, quotes and apostrophes into entities, so
            // credentials containing them keep the XML body well-formed.
            postdata.data = string.Format(
                @"<vmext:PrepareHostParams xmlns:vmext=""http://www.vmware.com/vcloud/extension/v1""
xmlns=""http://www.vmware.com/vcloud/v1.0"">
<vmext:Username>{0}</vmext:Username>
<vmext:Password>{1}</vmext:Password>
</vmext:PrepareHostParams>", System.Security.SecurityElement.Escape(userName), System.Security.SecurityElement.Escape(password));

            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;

            // The complete target is already in uri, so the path is empty; the reply is a task
            // root, read the same way as in getTask.
            xdoc.LoadXml( RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.POST, uri, string.Empty, postdata));

            
            XmlElement element = xdoc.DocumentElement;
            vcdTask newTask = new vcdTask();

            if (element.Attributes.Count > 0)
            {
                newTask.status = VCDConvert.ToTaskStatusType(element.Attributes["status"].Value);
                newTask.startTime = element.Attributes["startTime"].Value;
                newTask.operation = element.Attributes["operation"].Value;
                newTask.expiryTime = element.Attributes["expiryTime"].Value;
                newTask.href = new Uri(element.Attributes["href"].Value);
                newTask.type = application_vnd_vmware_cloud.task;
            }
            else
            {
                throw new VCDException(xdoc.DocumentElement.Attributes["errorCode"].InnerText,
                xdoc.DocumentElement.Attributes["errorDescr"].InnerText);
            }

            return newTask;
        }

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        public void refresh()
        {

            // Any authenticated GET keeps the session alive, so the reply body is discarded; a
            // failure throws from here, before refreshLogin is touched or the event raised.
            RestRequest.GetMessage(CookieContainer, RestRequest.requestMethod.GET, uri, generatePath("admin/extension"), null);
            // Set directly rather than through CookieContainer so the current cookies stay in
            // place.
            refreshLogin = DateTime.Now;

            if (eventHandlerRefresh != null)
                eventHandlerRefresh(this, new RefreshEventArgs());
        }

        /// <summary>
        /// Waits for task completion.
        /// </summary>
        /// <param name="ltask">The task.</param>
        /// <returns>TaskStatusType.</returns>
        public TaskStatusType WaitForTaskCompletion(vcdTask ltask)
        {
            // This starting value is never returned, because the do-while always queries the
            // server at least once.
            TaskStatusType laststatus = TaskStatusType.running;

            do
            {
                // Polls back to back with no pause, one GET per pass, until the status is success
                // or error; an unrecognised status counts as error and also ends the loop, while
                // exceptions from getTask propagate to the caller.
                laststatus = getTask(ltask).status;
            } while (laststatus == TaskStatusType.running || laststatus == TaskStatusType.queued);

            return laststatus;
        }


        /// <summary>
        /// Generates the path.
        /// </summary>
        /// <param name="st">The st.</param>
        /// <returns>System.String.</returns>
        private string generatePath(string st)
        {
            // Plain concatenation: with AbsolutePath /api/ and "login" the result is /api/login,
            // which GetMessage then resolves against uri's scheme and host.
            return AbsolutePath + st;
        }
        private void LoginRefresh()
        {
            // Any exception, such as a failed refresh, ends the thread and raises
            // eventHandlerLogout from this thread; the cookies are left as they were.
            try
            {
                // The first 10 seconds pass before connected is checked for the first time.
                System.Threading.Thread.Sleep(10000);
                // Checks once a second; connected itself drops the cookies once the session is
                // older than _RefreshPeriod, and that ends the loop.
                while (connected)
                {
                    // _RefreshPeriod/2 is integer division: with 600, a refresh fires once
                    // refreshLogin is more than 300 s old, and refresh restamps refreshLogin, so
                    // the 600 s timeout in connected is not reached while refreshes keep
                    // succeeding.
                    if (((DateTime.Now - refreshLogin).TotalSeconds) > _RefreshPeriod/2)
                        this.refresh();
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch { if(eventHandlerLogout != null )
                        eventHandlerLogout(this, new LogoutEventArgs()); }
        }

    }
    #endregion

    #region Event
    /// <summary>
    /// Delegate type of vCloud.eventHandlerLogin; it receives the organization dictionary that
    /// login returns.
    /// </summary>
    public delegate void EventHandlerLogin(object sender, LoginEventArgs e);

    /// <summary>
    /// Delegate type of vCloud.eventHandlerLogout; it is invoked after logout, or when the refresh
    /// thread stops on an exception.
    /// </summary>
    public delegate void EventHandlerLogout(object sender, LogoutEventArgs e);
    #endregion
}
