// Stands in for the agent's HTTP file server library (csHTTP): serves one folder over HttpListener.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using log4net;

namespace csHTTP
{
    public class csHTTPServer
    {
        readonly string root;
        readonly ILog log;
        string ip = "+";
        int port = 80;
        HttpListener listener;
        Thread thread;

        public bool FolderListing { get; set; }

        public bool IsAlive { get { return thread != null && thread.IsAlive; } }

        public csHTTPServer(string root, ILog log)
        {
            this.root = Path.GetFullPath(root);
            this.log = log;
        }

        /// <summary>Takes the new address and port; a running server restarts on them.</summary>
        public void changeIP(string ip, int port)
        {
            bool running = IsAlive;
            if (running) Stop();
            this.ip = ip;
            this.port = port;
            if (running) Start();
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://{0}:{1}/", ip, port));
            listener.Start();
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
            log.InfoFormat("HTTP server on {0}:{1} serving {2}", ip, port, root);
        }

        public void Stop()
        {
            listener.Close();
            thread.Join(5000);
            thread = null;
            log.Info("HTTP server stopped");
        }

        void Run()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { break; }
                try { Serve(ctx); }
                catch (Exception e) { log.Error("HTTP " + ctx.Request.Url + ": " + e.Message); }
                finally { try { ctx.Response.Close(); } catch (Exception) { } }
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            HttpListenerResponse res = ctx.Response;
            string rel = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
            string path = Path.GetFullPath(Path.Combine(root, rel));
            if (path != root && !path.StartsWith(root + Path.DirectorySeparatorChar))
            {
                res.StatusCode = 403;
                return;
            }
            if (File.Exists(path))
            {
                res.ContentType = "application/octet-stream";
                using (FileStream fs = File.OpenRead(path))
                {
                    res.ContentLength64 = fs.Length;
                    if (ctx.Request.HttpMethod != "HEAD") fs.CopyTo(res.OutputStream);
                }
                log.DebugFormat("HTTP {0} sent {1}", ctx.Request.RemoteEndPoint, rel);
            }
            else if (Directory.Exists(path) && FolderListing)
            {
                StringBuilder sb = new StringBuilder("<html><body><ul>\n");
                foreach (string d in Directory.GetDirectories(path))
                    sb.AppendFormat("<li><a href=\"{0}/\">{0}/</a></li>\n", WebUtility.HtmlEncode(Path.GetFileName(d)));
                foreach (string f in Directory.GetFiles(path))
                    sb.AppendFormat("<li><a href=\"{0}\">{0}</a></li>\n", WebUtility.HtmlEncode(Path.GetFileName(f)));
                byte[] b = Encoding.UTF8.GetBytes(sb.Append("</ul></body></html>").ToString());
                res.ContentType = "text/html";
                res.ContentLength64 = b.Length;
                res.OutputStream.Write(b, 0, b.Length);
            }
            else
                res.StatusCode = 404;
        }
    }
}
