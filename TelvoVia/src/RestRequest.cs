using System;
using System.IO;
using System.Net;
using System.Text;
namespace TelvoVia
{
    /// <summary>
    /// Static helper that sends one HTTP request per call and returns the whole response body as a
    /// string.
    /// </summary>
    public static class RestRequest
    {
        /// <summary>
        /// Support verbs for REST requests
        /// </summary>
        public enum requestMethod
        {
            GET,
            PUT,
            POST
        };
        /// <summary>
        /// Creates a web request that matches the specified verb (e.g. GET, PUT, or POST)
        /// </summary>
        private static HttpWebRequest CreateWebRequest(requestMethod Method, Uri endPoint, string postData = "")
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(endPoint);

            // PUT and POST share the same body handling and differ only in the verb.
            switch (Method)
            {
                case requestMethod.GET:
                    req.Method = "GET";
                    req.ContentLength = 0;
                    req.ContentType = "text/xml";
                    break;
                case requestMethod.PUT:
                case requestMethod.POST:
                    req.Method = Method.ToString();
                    // ASCII encoding turns any non-ASCII character in postData into '?', so the
                    // body must be plain ASCII.
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    byte[] data = encoding.GetBytes(postData);

                    req.ContentType = "text/xml";
                    req.ContentLength = data.Length;

                    // The body is written while the request is being built, so the connection
                    // opens before GetResponse is called.
                    Stream reqStream = req.GetRequestStream();
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Close();
                    break;
            }

            return req;
        }
        /// <summary>
        /// Create a REST-style web request that contains the specified data
        /// </summary>
        public static string GetMessage(requestMethod Method, Uri endPoint, string postData = "")
        {
            HttpWebRequest request = CreateWebRequest(Method, endPoint, postData);
            // GetResponse throws a WebException for most non-success status codes before the check
            // below is reached.
            using (HttpWebResponse hwr = (HttpWebResponse)request.GetResponse())
            {
                string responseData = string.Empty;
                // Any status other than 200 is treated as failure, including other 2xx codes, and
                // the message says POST even for GET.
                if (hwr.StatusCode != HttpStatusCode.OK)
                {
                    string message = String.Format("POST failed. Received HTTP {0}", hwr.StatusCode);
                    throw new ApplicationException(message);
                }

                using (var sr = hwr.GetResponseStream())
                {
                    using (var sr2 = new StreamReader(sr))
                    {
                        responseData = sr2.ReadToEnd();
                    }
                }
                return responseData;
            }

        }

    }

}
