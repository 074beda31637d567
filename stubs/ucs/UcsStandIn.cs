// Stands in for UCS Manager: its XML API (POST /nuova) on 127.0.0.1, answered from and written back to an inventory file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

static class UcsStandIn
{
    static XElement inv;
    static string file;
    /// <summary>
    /// Cookies stay valid here until a logout or refresh removes them, while the real server also
    /// expires idle sessions.
    /// </summary>
    static HashSet<string> sessions = new HashSet<string>();

    // usage: ucsstandin <port> <inventory.xml>
    static void Main(string[] args)
    {
        file = args.Length > 1 ? args[1] : "inventory.xml";
        inv = XElement.Load(file);
        HttpListener l = new HttpListener();
        // Any path and any HTTP method reach the XML handler here, while the real server takes the
        // API only as a POST to /nuova.
        l.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        l.Start();
        Console.WriteLine("UCS Manager stand-in on 127.0.0.1:" + args[0]);
        while (true)
        {
            HttpListenerContext c = l.GetContext();
            XElement reply;
            try { reply = Answer(XElement.Parse(new StreamReader(c.Request.InputStream).ReadToEnd())); }
            catch (Exception e) { reply = Error(new XElement("error"), 101, e.Message); }
            byte[] b = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting));
            c.Response.ContentType = "text/xml";
            c.Response.OutputStream.Write(b, 0, b.Length);
            c.Response.Close();
        }
    }

    static XElement Error(XElement r, int code, string descr)
    {
        r.Add(new XAttribute("errorCode", code), new XAttribute("invocationResult", "unidentified-fail"), new XAttribute("errorDescr", descr));
        return r;
    }

    static XElement Answer(XElement q)
    {
        string n = q.Name.LocalName, cookie = (string)q.Attribute("cookie") ?? (string)q.Attribute("inCookie");
        XElement r = new XElement(n, new XAttribute("cookie", cookie ?? ""), new XAttribute("response", "yes"));
        if (n == "aaaLogin" || n == "aaaRefresh")
        {
            if ((string)q.Attribute("inName") != (string)inv.Attribute("user") || (string)q.Attribute("inPassword") != (string)inv.Attribute("password")
                || (n == "aaaRefresh" && !sessions.Remove(cookie)))
                return Error(r, 551, "Authentication failed");
            string ck = Guid.NewGuid().ToString("N");
            sessions.Add(ck);
            r.Add(new XAttribute("outCookie", ck), inv.Element("session").Attributes().Where(a => n == "aaaLogin" || (a.Name != "outSessionId" && a.Name != "outVersion")));
            return r;
        }
        if (n == "aaaLogout")
        {
            r.Add(new XAttribute("outStatus", sessions.Remove(cookie) ? "success" : "failure"));
            return r;
        }
        if (!sessions.Contains(cookie)) return Error(r, 552, "Authorization required");
        if (n == "configResolveClasses")
        {
            XElement defaults = inv.Element("defaults");
            r.Add(new XElement("outConfigs", q.Descendants("classId").SelectMany(id => inv.Elements((string)id.Attribute("value")))
                .Select(e => new XElement(e.Name, defaults.Element(e.Name).Attributes().Where(a => e.Attribute(a.Name) == null), e.Attributes()))));
            return r;
        }
        if (n == "configConfMo")
        {
            XElement p = q.Descendants("lsPower").First();
            string dn = (string)p.Attribute("dn");
            XElement ls = inv.Elements("lsPower").FirstOrDefault(e => (string)e.Attribute("dn") == dn);
            if (ls == null) return Error(r, 102, "object not found: " + dn);
            ls.SetAttributeValue("state", (string)p.Attribute("state"));
            inv.Save(file);
            r.Add(new XAttribute("dn", dn), new XElement("outConfig", new XElement("lsPower", ls.Attributes(), new XAttribute("status", "modified"))));
            return r;
        }
        // Only the methods handled above get an answer here, and every other XML API method gets
        // error 101, though the real server implements many more.
        return Error(r, 101, "unsupported method " + n);
    }
}
