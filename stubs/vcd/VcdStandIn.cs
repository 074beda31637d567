// Stands in for vCloud Director: its REST API (/api/v1.0/) on 127.0.0.1, answered from and written back to an inventory file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

/// <summary>
/// Serves a few vCloud Director 1.0 admin-extension calls through HttpListener from an XML
/// inventory, keeping session tokens in memory and saving each change back to the file. Requests
/// are handled one at a time, under a lock on the inventory that the host-prepare thread also
/// takes. Unlike the real service, any other path, or an id the inventory lacks (First throws),
/// answers 404 with an empty body.
/// </summary>
static class VcdStandIn
{
    static XElement inv;
    static string file, api;
    static HashSet<string> sessions = new HashSet<string>();
    static XNamespace vc = "urn:vcloud", vx = "urn:vcloud:extension";

    // usage: vcdstandin <port> <inventory.xml>
    static void Main(string[] args)
    {
        file = args.Length > 1 ? args[1] : "inventory.xml";
        inv = XElement.Load(file);
        api = "http://127.0.0.1:" + args[0] + "/api/v1.0/";
        HttpListener l = new HttpListener();
        l.Prefixes.Add(api);
        l.Start();
        Console.WriteLine("vCloud Director stand-in on " + api);
        while (true)
        {
            HttpListenerContext c = l.GetContext();
            int code = 200;
            XElement reply = null;
            lock (inv)
                try { reply = Answer(c, c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath.Substring(10), ref code); }
                catch (InvalidOperationException) { code = 404; }
            try
            {
                c.Response.StatusCode = reply == null && code == 200 ? 404 : code;
                byte[] b = Encoding.UTF8.GetBytes(reply == null ? "" : reply.ToString(SaveOptions.DisableFormatting));
                c.Response.ContentType = "application/xml";
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }
            catch (ObjectDisposedException) { } // the listener has already answered it (411 on a POST without length)
        }
    }

    static XElement Doc(XName name, params object[] content)
    {
        return new XElement(name, new XAttribute(XNamespace.Xmlns + "vcloud", vc), new XAttribute(XNamespace.Xmlns + "vmext", vx), content);
    }

    static XElement Ref(XName name, string rel, string id, string nameAttr = null)
    {
        return new XElement(name, nameAttr == null ? null : new XAttribute("name", nameAttr), new XAttribute("href", api + rel + id));
    }

    static XElement Vim(string rel, string id, string type, string moRef)
    {
        XElement s = inv.Elements("vimServer").First(v => (string)v.Attribute("id") == id);
        return new XElement(vx + rel, Ref(vx + "VimServerRef", "admin/extension/vimServer/", id, (string)s.Attribute("name")),
            new XElement(vx + "MoRef", moRef), new XElement(vx + "VimObjectType", type));
    }

    static XElement Capacity(XName name, XElement c)
    {
        return new XElement(name, c.Attributes().Select(a => new XElement(vc + a.Name.LocalName, a.Value)));
    }

    static XElement Task(XElement t)
    {
        return Doc(vc + "Task", t.Attributes().Where(a => a.Name != "id" && a.Name != "host"), new XAttribute("href", api + "task/" + t.Attribute("id").Value));
    }

    static XElement Answer(HttpListenerContext c, string call, ref int code)
    {
        string[] p = call.Split('/');
        if (call == "POST login")
        {
            string auth = c.Request.Headers["Authorization"] ?? "";
            // Only the one user@org:password pair held as attributes of the inventory root is
            // accepted and no other account exists; anything else answers 401.
            if (auth != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}@{1}:{2}", inv.Attribute("user").Value, inv.Attribute("org").Value, inv.Attribute("password").Value))))
            { code = 401; return null; }
            string token = Guid.NewGuid().ToString("N");
            sessions.Add(token);
            c.Response.SetCookie(new Cookie("vcloud-token", token, "/"));
            return new XElement("OrgList", inv.Elements("org").Select(o => Ref("Org", "org/", (string)o.Attribute("id"), (string)o.Attribute("name"))));
        }
        Cookie ck = c.Request.Cookies["vcloud-token"];
        if (ck == null || !sessions.Contains(ck.Value)) { code = 401; return null; }
        if (call == "POST logout") { sessions.Remove(ck.Value); return new XElement("Logout"); }
        if (call == "GET admin/extension")
            return Doc(vx + "VMWExtension", new XElement(vc + "Link", new XAttribute("rel", "down"), new XAttribute("href", api + "admin/extension/providerVdcReferences")));
        if (call == "GET admin/extension/providerVdcReferences")
            return Doc(vx + "VMWProviderVdcReferences", inv.Elements("providerVdc").Select(v => Ref(vx + "ProviderVdcReference", "admin/extension/providervdc/", (string)v.Attribute("id"), (string)v.Attribute("name"))));
        if (call == "GET admin/extension/hostReferences")
            return Doc(vx + "VMWHostReferences", inv.Elements("host").Select(h => Ref(vx + "HostReference", "admin/extension/host/", (string)h.Attribute("id"), (string)h.Attribute("name"))));
        if (p.Length == 4 && p[0] == "GET admin" && p[2] == "providervdc")
        {
            XElement v = inv.Elements("providerVdc").First(e => (string)e.Attribute("id") == p[3]);
            string self = api + "admin/extension/providervdc/" + p[3], vim = (string)v.Attribute("vimServer");
            return Doc(vx + "VMWProviderVdc", new XAttribute("name", (string)v.Attribute("name")), new XAttribute("href", self),
                new[] { "up", "edit", "disable", "alternate" }.Select(rel => new XElement(vc + "Link", new XAttribute("rel", rel),
                    new XAttribute("href", rel == "up" ? api + "admin/extension" : rel == "alternate" ? api + "admin/providervdc/" + p[3] : rel == "edit" ? self : self + "/action/" + rel))),
                new XElement(vc + "ComputeCapacity", Capacity(vc + "Cpu", v.Element("cpu")), Capacity(vc + "Memory", v.Element("memory"))),
                Capacity(vc + "StorageCapacity", v.Element("storage")),
                new XElement(vc + "AvailableNetworks", v.Elements("network").Select(n => Ref(vc + "Network", "admin/network/", (string)n.Attribute("id"), (string)n.Attribute("name")))),
                new XElement(vc + "IsEnabled", (string)v.Attribute("enabled")),
                new XElement(vx + "DataStoreRefs", Vim("VimObjectRef", vim, "DATASTORE", (string)v.Attribute("datastore"))),
                Vim("ResourcePoolRef", vim, "RESOURCE_POOL", (string)v.Attribute("resourcePool")),
                Ref(vx + "VimServer", "admin/extension/vimServer/", vim, (string)inv.Elements("vimServer").First(s => (string)s.Attribute("id") == vim).Attribute("name")),
                new XElement(vx + "HostReferences", inv.Elements("host").Where(h => (string)h.Attribute("providerVdc") == p[3])
                    .Select(h => Ref(vx + "HostReference", "admin/extension/host/", (string)h.Attribute("id"), (string)h.Attribute("name")))));
        }
        if (p.Length == 4 && p[0] == "GET admin" && p[2] == "vimServer")
        {
            XElement s = inv.Elements("vimServer").First(e => (string)e.Attribute("id") == p[3]);
            string self = api + "admin/extension/vimServer/" + p[3];
            return Doc(vx + "VimServer", new XAttribute("name", (string)s.Attribute("name")), new XAttribute("href", self),
                new XElement(vc + "Link", new XAttribute("rel", "up"), new XAttribute("href", api + "admin/extension")),
                new XElement(vc + "Link", new XAttribute("rel", "edit"), new XAttribute("href", self)),
                s.Attributes().Where(a => a.Name != "id" && a.Name != "name").Select(a => new XElement(vx + a.Name.LocalName, a.Value)));
        }
        if (p.Length == 6 && p[0] == "POST admin" && p[2] == "host" && p[4] == "action" && p[5] == "prepare")
        {
            XElement h = inv.Elements("host").First(e => (string)e.Attribute("id") == p[3]);
            XElement t = new XElement("task", new XAttribute("id", inv.Elements("task").Count() + 1), new XAttribute("host", p[3]), new XAttribute("status", "running"),
                new XAttribute("startTime", DateTime.UtcNow.ToString("s") + "Z"), new XAttribute("operation", "Preparing host " + h.Attribute("name").Value),
                new XAttribute("expiryTime", DateTime.UtcNow.AddDays(30).ToString("s") + "Z"));
            inv.Add(t);
            inv.Save(file);
            // The prepare task always ends in success about 200 ms later and marks the host
            // prepared, whatever the host's state; no failure path exists here.
            new Thread(() => { Thread.Sleep(200); lock (inv) { h.SetAttributeValue("prepared", "true"); t.SetAttributeValue("status", "success"); inv.Save(file); } }).Start();
            code = 202;
            return Task(t);
        }
        if (p.Length == 2 && p[0] == "GET task")
            return Task(inv.Elements("task").First(e => (string)e.Attribute("id") == p[1]));
        return null;
    }
}
