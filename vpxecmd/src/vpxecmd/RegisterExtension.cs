/*
 * Unregisters a vCenter extension from every vCenter listed in an LDAP directory.
 * RemoveAllEPXExtension binds to the directory described by a PXEvCenterConnectSpec and searches
 * for containers that carry both a vCenter URL and an instance name. For each URL found, it builds
 * a new spec with the same credentials and calls RemoveExtension. RemoveExtension logs into that
 * vCenter's VIM web service, prints details of the extension keyed by m_str_key, unregisters it
 * and logs out. loadAdam performs the same bind and search but only prints how many vCenters were
 * found. Each public method reports failure by returning false after printing the exception.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices;
using System.Web.Services.Protocols;
using vpxecmd.VimApi;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Threading;
using log4net;

namespace vpxecmd
{
    public class RegisterExtension
    {
        /// <summary>
        /// Extension key that RemoveExtension looks up and unregisters on each vCenter.
        /// </summary>
        private string m_str_key = "com.vmware.pxe";
        /// <summary>
        /// Binds to the directory and counts matching vCenter entries without using their values;
        /// true means the bind and search succeeded.
        /// </summary>
        public Boolean loadAdam(PXEvCenterConnectSpec adamHost, bool lanmanagerUser)
        {
            try
            {
                string pString = "";
                // LDAP filter that matches containers where both the vmw-vc-URL and
                // vmw-vc-instancename attributes are present, whatever their values.
                string whatToFind = "(&(objectClass=container)(vmw-vc-URL=*)(vmw-vc-instancename=*))";

                //Adam binding
                pString = String.Format("LDAP://{0}:{1}/dc=virtualcenter,dc=vmware,dc=int", adamHost.hostName, adamHost.port);
                Console.WriteLine("Connecting to Adam {0}", pString);
                
                string adamUser = adamHost.userName;
                // With lanmanagerUser set, a name such as "admin@corp" is cut to "admin"; a name
                // without "@" is used unchanged.
                if (lanmanagerUser)
                    if (adamUser.Contains("@"))
                        adamUser = adamHost.userName.Substring(0, adamHost.userName.IndexOf('@'));
            	
            	// Secure asks for negotiated authentication instead of a plain bind, and
            	// ServerBind tells the provider that the path names a specific server.
            	using (DirectoryEntry entry = new DirectoryEntry(pString,
            	                                                 adamUser,
            	                                                 adamHost.password,
            	                                                 AuthenticationTypes.Secure | AuthenticationTypes.ServerBind))
            	{
	                //LDAP search
	                DirectorySearcher srch = new
	                    DirectorySearcher(entry,
	                                      whatToFind,
	                                      new
	                                          string[] {
	                                          "vmw-vc-instancename", "vmw-vc-url",
	                                          "cn"
	                                      });
	                SearchResultCollection result = srch.FindAll();
	
	                Console.WriteLine("Found {0} VCenter", result.Count);
	                entry.Close();
	                return true;
	            }
            }catch (DirectoryServicesCOMException e)
            {
                Console.WriteLine(e);
                return false;
            }catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
        }

        public bool RemoveExtension(PXEvCenterConnectSpec connSet)
        {
            try
            {
                // "ServiceInstance" is the fixed root managed object of the VIM API, from which
                // the session and extension managers are obtained.
                ManagedObjectReference rootRef = new ManagedObjectReference();
                rootRef.type = "ServiceInstance";
                rootRef.Value = "ServiceInstance";

                VimService service = new VimService();

                // Here hostName holds a full service URL, taken from the directory's vmw-vc-url
                // attribute, not a bare host name.
                service.Url = connSet.hostName;
                Console.WriteLine("Connecting to URL {0}", service.Url);

                // A cookie container lets the session cookie set by Login be sent with the later
                // FindExtension, UnregisterExtension and Logout calls.
                service.CookieContainer = new CookieContainer();

                ServiceContent sContent = service.RetrieveServiceContent(rootRef);

                // A null locale leaves the server's default locale in place.
                service.Login(sContent.sessionManager, connSet.userName, connSet.password, null);

                Extension extension_pxe = service.FindExtension(sContent.extensionManager, m_str_key);

                // FindExtension returns null when the key is not registered; in that case nothing
                // is unregistered, but the session is still logged out.
                if (extension_pxe != null)
                {
                    Console.WriteLine("Host: \t{0}", service.Url);
                    Console.WriteLine("Extension: \t{0}", extension_pxe.description.label);
                    Console.WriteLine("key: \t\t{0}", extension_pxe.key);
                    // Only the first client entry is printed, and only when the array is present
                    // and non-empty.
                    if (extension_pxe.client != null && extension_pxe.client.Length > 0)
                    {
                        Console.WriteLine("Description:\t{0}",
                                          extension_pxe.client[0].description.label);
                        Console.WriteLine("Company: \t{0} ", extension_pxe.client[0].company);
                        Console.WriteLine("Type:\t\t{0}", extension_pxe.client[0].type);
                        Console.WriteLine("Version:\t{0}", extension_pxe.client[0].version);
                        Console.WriteLine("Url: \t\t{0}", extension_pxe.client[0].url,
                                          extension_pxe.client[0].version);
                    }
                    if (extension_pxe.healthInfo != null)
                        Console.WriteLine("Health Info:\t{0}", extension_pxe.healthInfo.url);
                    Console.WriteLine();

                    service.UnregisterExtension(sContent.extensionManager, m_str_key);
                    Console.WriteLine("Unregistered");
                    Console.WriteLine();
                }else
                {
                    Console.WriteLine("No pxe extension detected");
                }
                service.Logout(sContent.sessionManager);
                Console.WriteLine("logout");
                Console.WriteLine();

                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Accepts a server certificate only when SSL policy checks report no errors.
        /// </summary>
        private static bool myCertificateValidation(Object sender,
            X509Certificate cert,
            X509Chain chain,
            SslPolicyErrors Errors)
        {
            return Errors == SslPolicyErrors.None;
        }

        public Boolean RemoveAllEPXExtension(PXEvCenterConnectSpec adamHost)
        {
            int loop = 0;
            // ServicePointManager's callback applies to every HTTPS connection in the process, not
            // only the vCenter calls made here.
            ServicePointManager.ServerCertificateValidationCallback = myCertificateValidation;

            // Each failed attempt increments loop. Attempt 1 uses the full user name, and attempts
            // 2 to 4 use the part before "@". After the fourth failure ++loop reaches 4, which
            // exceeds 3, so the method returns false after three 5-second waits.
            while (true)
            {
                try
                {
                    Boolean lanmanagerUser = loop > 0;
                    Boolean abort = false;
                    string pString = "";
                    string whatToFind = "(&(objectClass=container)(vmw-vc-URL=*)(vmw-vc-instancename=*))";

                    //Adam binding
                    pString = String.Format("LDAP://{0}:{1}/dc=virtualcenter,dc=vmware,dc=int", adamHost.hostName,
                                            adamHost.port);
                    Console.WriteLine("Connecting to Adam {0}", pString);
                    string adamUser = adamHost.userName;
                    if (lanmanagerUser)
                        if (adamHost.userName.Contains("@"))
                            adamUser = adamHost.userName.Substring(0, adamHost.userName.IndexOf('@'));
                    
                    using (DirectoryEntry entry = new DirectoryEntry(pString,
                                                                     adamUser,
                                                                     adamHost.password,
                                                                     AuthenticationTypes.Secure |
                                                                     AuthenticationTypes.ServerBind))
                    {
                        //LDAP search
                        DirectorySearcher srch = new
                        DirectorySearcher(entry,
                                          whatToFind,
                                          new
                                              string[] {
                                              "vmw-vc-url"
                                          });
                        // Only vmw-vc-url is loaded, so the property loop below sees that
                        // attribute and whatever properties the directory returns by default, such
                        // as adspath.
                        SearchResultCollection result = srch.FindAll();
                        Console.WriteLine("Found {0} VCenter", result.Count);

                        //Execute the search on the results
                        foreach (SearchResult searchResult in result)
                        {
                            ResultPropertyCollection rs = searchResult.Properties;
                            foreach (String propertyKey in rs.PropertyNames)
                            {
                                foreach (Object values in rs[propertyKey])
                                {
                                    switch (propertyKey)
                                    {
                                        case "vmw-vc-url":
                                            // Empty URL values are skipped; each non-empty value
                                            // is one vCenter to clean.
                                            if (values.ToString() != String.Empty)
                                            {
                                                try {
                                                    // Only the credentials and URL are copied; port
                                                    // keeps its default, which the VIM call does not
                                                    // use.
                                                    PXEvCenterConnectSpec conSet = new PXEvCenterConnectSpec();
                                                    conSet.userName = adamHost.userName;
                                                    conSet.password = adamHost.password;
                                                    conSet.hostName = values.ToString();
                                                    // RemoveExtension catches its own errors and returns
                                                    // false, so one unreachable vCenter does not stop
                                                    // the loop over the rest.
                                                    RemoveExtension(conSet);
                                                }catch (Exception e)
                                                {
                                                    Console.WriteLine(e.Message);
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            if (abort) break;
                        }
                        entry.Close();
                    }
                    Console.WriteLine("Extension removed");
                    // Waits two seconds before returning success after all vCenters were
                    // processed.
                    Thread.Sleep(2 * 1000);
                    return true;
                }
                catch (DirectoryServicesCOMException e)
                {
                    Console.WriteLine(e.Message);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                // Reached only when the bind or search threw, since the success path returns
                // above.
                if (++loop > 3)
                {
                    Console.WriteLine("Failed to Bind Adam");
                    return false;
                }
                // Avoid to DOS myself!
                Thread.Sleep(5000);
            }
        }
    }
}
