/*
 * Serves the ASP.NET application folder over HttpListener. Main builds a listener prefix from the
 * settings file and creates an ASP.NET application domain holding a Program. It then calls Listen
 * in that domain, and builds a new domain whenever the old one is unloaded. Listen accepts each
 * request and hands it to HttpRuntime through a ListenerWorkerRequest. That class reads the whole
 * request body first, maps ASP.NET's reads onto the listener request, and writes status, headers
 * and body to the listener response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace vgpxews
{
    /// <summary>
    /// The manager's web service host: serves the application folder (the parent of this program's
    /// bin folder, holding ralroto.asmx, Global.asax and web.config) at /ralroto over HttpListener, on
    /// the [PXEManager] address and port of the manager's settings. SSL stays a setting: plain HTTP here.
    /// </summary>
    public class Program : MarshalByRefObject
    {
        public static void Main(string[] args)
        {
            // Two directory steps up from the assembly: a program at /app/bin/vgpxews.exe gives
            // /app.
            string appDir = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));
            // the SQLite dllmap names its native library relative to the bin folder
            Environment.CurrentDirectory = Path.Combine(appDir, "bin");
            string cfgFile = Path.Combine(ralroto.Settings.cfgDir, ralroto.Settings.cfgfile);
            // These defaults apply when the file or its [PXEManager] section is missing, and each
            // key falls back on its own.
            string ip = "0.0.0.0";
            int port = ralroto.Settings.defaultpxeManagerPort;
            if (File.Exists(cfgFile))
            {
                Nini.Config.IConfig cfg = new Nini.Config.XmlConfigSource(cfgFile).Configs["PXEManager"];
                if (cfg != null)
                {
                    ip = cfg.GetString("PXEManagerIP", ip);
                    port = cfg.GetInt("PXEManagerPort", port);
                }
            }
            string prefix = string.Format("http://{0}:{1}/ralroto/", ip == "0.0.0.0" ? "*" : ip, port);
            Console.WriteLine("vgpxews serving {0} at {1}", appDir, prefix);
            // ASP.NET ends the application's domain when its files change: serve on from a new one
            while (true)
            {
                // The call returns a remoting proxy to a Program in the new domain, so Listen runs
                // there and blocks until its listener stops; a normal return also starts a new
                // host.
                try { ((Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/ralroto", appDir)).Listen(prefix); }
                catch (AppDomainUnloadedException) { }
            }
        }

        /// <summary>
        /// A null lease keeps the cross-domain Program alive for as long as Listen runs, rather
        /// than ending it when a default lease expires.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        /// <summary>runs in the application's domain, one request at a time on the pool</summary>
        public void Listen(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // Closing on unload makes GetContext throw HttpListenerException, which ends Listen.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => listener.Close();
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                // ctx is declared inside the loop, so each work item captures its own context.
                System.Threading.ThreadPool.QueueUserWorkItem(o => HttpRuntime.ProcessRequest(new ListenerWorkerRequest(ctx)));
            }
        }
    }

    /// <summary>hands an HttpListener request to ASP.NET: verb, headers, body and the response</summary>
    class ListenerWorkerRequest : SimpleWorkerRequest
    {
        private readonly HttpListenerContext ctx;
        private readonly byte[] body;

        /// <summary>
        /// The base path is relative to the application: /ralroto/ralroto.asmx?wsdl gives
        /// "ralroto.asmx" and query "wsdl".
        /// </summary>
        public ListenerWorkerRequest(HttpListenerContext ctx)
            : base(ctx.Request.Url.AbsolutePath.Substring(HttpRuntime.AppDomainAppVirtualPath.Length).TrimStart('/'), ctx.Request.Url.Query.TrimStart('?'), null)
        {
            this.ctx = ctx;
            // The body is read before ProcessRequest runs, which is why
            // IsEntireEntityBodyIsPreloaded can return true.
            MemoryStream ms = new MemoryStream();
            ctx.Request.InputStream.CopyTo(ms);
            body = ms.ToArray();
        }

        public override string GetHttpVerbName() { return ctx.Request.HttpMethod; }
        public override string GetRawUrl() { return ctx.Request.RawUrl; }
        public override string GetUriPath() { return ctx.Request.Url.AbsolutePath; }
        /// <summary>
        /// /ralroto/ralroto.asmx/getAgents gives file path /ralroto/ralroto.asmx (i + 5 keeps
        /// ".asmx") and path info /getAgents; without ".asmx/" the whole path is the file.
        /// </summary>
        public override string GetFilePath() { string p = GetUriPath(); int i = p.IndexOf(".asmx/", StringComparison.OrdinalIgnoreCase); return i < 0 ? p : p.Substring(0, i + 5); }
        public override string GetPathInfo() { return GetUriPath().Substring(GetFilePath().Length); }
        public override string GetRemoteAddress() { return ctx.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return ctx.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return ctx.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return ctx.Request.LocalEndPoint.Port; }
        public override string GetServerName() { return ctx.Request.Url.Host; }
        public override string GetKnownRequestHeader(int index) { return ctx.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return ctx.Request.Headers[name]; }
        public override string[][] GetUnknownRequestHeaders()
        {
            // Headers that have a known index are left out, because ASP.NET reads those through
            // GetKnownRequestHeader.
            return ctx.Request.Headers.AllKeys.Where(k => GetKnownRequestHeaderIndex(k) < 0).Select(k => new[] { k, ctx.Request.Headers[k] }).ToArray();
        }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override void SendStatus(int statusCode, string statusDescription) { ctx.Response.StatusCode = statusCode; ctx.Response.StatusDescription = statusDescription; }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value)
        {
            // Length and type go to the listener's own properties, and Transfer-Encoding and
            // Connection are dropped, leaving framing to HttpListener.
            if (name == "Content-Length") ctx.Response.ContentLength64 = long.Parse(value);
            else if (name == "Content-Type") ctx.Response.ContentType = value;
            else if (name != "Transfer-Encoding" && name != "Connection") ctx.Response.AddHeader(name, value);
        }
        public override void SendResponseFromMemory(byte[] data, int length) { ctx.Response.OutputStream.Write(data, 0, length); }
        public override void FlushResponse(bool finalFlush) { ctx.Response.OutputStream.Flush(); }
        /// <summary>
        /// Closing the response sends it and ends this request's context.
        /// </summary>
        public override void EndOfRequest() { ctx.Response.Close(); }
    }
}
