/*
 * Sends one synchronous HTTP request and returns the response body as a string. GetMessage
 * resolves the target URI, has CreateWebRequest build the request (attaching the caller's cookie
 * container, the method, an optional Authorization header and, for PUT or POST, writing the body
 * at once), then reads the reply. Passing the same CookieContainer to every call is what carries a
 * session cookie from a login request to the requests after it.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace VMwareCloudDirector
{
    public static class RestRequest
    {
        public enum requestMethod { GET, PUT, POST };

        public static string GetMessage(CookieContainer cookies, requestMethod Method, Uri endPoint, string path = "",
            PostDataContent postData = null, string auth = "")
        {
            Uri uri = null;
            // A non-empty path is resolved against endPoint: a path starting with '/' replaces
            // endPoint's path, and an absolute URI string replaces endPoint entirely.
            if (path != String.Empty)
            {
                uri = new Uri(endPoint, path);
            }
            else
            {
                uri = endPoint;
            }
            HttpWebRequest request = CreateWebRequest(cookies, Method, uri, postData, auth);

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                string responseString = string.Empty;
                // GetResponse itself throws WebException for error statuses; this check also
                // rejects other replies such as 201 or 204, whatever the method was.
                if ((response.StatusCode != HttpStatusCode.Accepted) && (response.StatusCode != HttpStatusCode.OK))
                {
                    string message = String.Format("POST failed. Received HTTP {0}", response.StatusCode);
                    throw new ApplicationException(message);
                }

                // grab the response
                using (var responseStream = response.GetResponseStream())
                {
                    using (var reader = new StreamReader(responseStream))
                    {
                        responseString = reader.ReadToEnd();
                    }
                }

                return responseString;
            }
        }

        /// <summary>
        /// PUT is built the same way as POST, with its own method name.
        /// </summary>
        private static HttpWebRequest CreateWebRequest(CookieContainer cookies, requestMethod Method, Uri endPoint,
            PostDataContent postData = null, string auth = "")
        {
            var request = (HttpWebRequest)WebRequest.Create(endPoint);

            request.CookieContainer = cookies;
            
            switch (Method)
            {
                case requestMethod.GET:
                    request.Method = "GET";
                    request.ContentLength = 0;
                    request.ContentType = "text/xml";
                    break;
                case requestMethod.PUT:
                case requestMethod.POST:
                    // The enum member names are the HTTP verbs, so ToString yields "PUT" or "POST"
                    // directly.
                    request.Method = Method.ToString();
                    if (auth != String.Empty)
                    {
                        request.Headers.Add("Authorization", auth);
                    }
                    if (postData != null)
                    {
                        request.ContentType = postData.contentType;
                        var encoding = new System.Text.ASCIIEncoding();
                        byte[] data = encoding.GetBytes(postData.data);
                        // ContentLength has to be set before GetRequestStream is opened; the body
                        // is written here, during construction, before GetMessage asks for the
                        // response.
                        request.ContentLength = data.Length;
                        Stream newStream = request.GetRequestStream();
                        newStream.Write(data, 0, data.Length);
                        newStream.Close();

                    }
                    else request.ContentLength = 0;
                    break;
            }

            return request;
        }
    }
}
