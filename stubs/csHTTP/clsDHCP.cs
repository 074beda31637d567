// Stands in for the agent's DHCP server library (csHttp.clsDHCP): answers DISCOVER and REQUEST on UDP 67 through the agent's handlers.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using log4net;

namespace csHttp
{
    /// <summary>
    /// DHCP message types carried in option 53.
    /// </summary>
    public enum DHCPMsgType
    {
        DHCPDISCOVER = 1, DHCPOFFER, DHCPREQUEST, DHCPDECLINE, DHCPACK, DHCPNAK, DHCPRELEASE, DHCPINFORM
    }

    /// <summary>
    /// What the server answers: the client's address settings plus the PXE options (next-server,
    /// TFTP server name 66, boot file 67, host name 12, domain name 15).
    /// </summary>
    public struct DHCPData
    {
        public string IPAddr, SubMask, RouterIP, DomainNameServerIP, HostName, DomainName, MyIP, LogServerIP, BootFileName, TFTPServerName;
        public uint LeaseTime;
    }

    /// <summary>
    /// One received request (dStruct, as it came) and the answer to fill in (dData).
    /// </summary>
    public class cDHCPStruct
    {
        public byte[] dStruct;
        public DHCPData dData;
    }

    /// <summary>
    /// DHCP server on UDP 67 of one address. DISCOVER raises Announced and REQUEST raises Request,
    /// with the client's MAC as aa:bb:cc:dd:ee:ff; handlers answer with SendDHCPMessage.
    /// </summary>
    public class clsDHCP : IDisposable
    {
        public delegate void AnnouncedEventHandler(cDHCPStruct d_DHCP, string MacId);
        public delegate void RequestEventHandler(cDHCPStruct d_DHCP, string MacId);
        public event AnnouncedEventHandler Announced;
        public event RequestEventHandler Request;

        static readonly ILog log = LogManager.GetLogger(typeof(clsDHCP));
        const int ServerPort = 67, ClientPort = 68;
        static readonly byte[] MagicCookie = { 99, 130, 83, 99 };
        readonly IPAddress bindIP;
        readonly List<UdpClient> sockets = new List<UdpClient>();

        public clsDHCP(string bindIp)
        {
            bindIP = IPAddress.Parse(bindIp);
        }

        /// <summary>
        /// Binds UDP 67 on the address. On Unix a socket bound to one address gets no broadcasts,
        /// so a second one on any address takes the clients' broadcasts there.
        /// </summary>
        public void StartDHCPServer()
        {
            Listen(bindIP);
            if (Environment.OSVersion.Platform == PlatformID.Unix && !bindIP.Equals(IPAddress.Any))
                Listen(IPAddress.Any);
        }

        void Listen(IPAddress ip)
        {
            UdpClient u = new UdpClient();
            u.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            u.EnableBroadcast = true;
            u.Client.Bind(new IPEndPoint(ip, ServerPort));
            sockets.Add(u);
            u.BeginReceive(ReceiveCallback, u);
        }

        void ReceiveCallback(IAsyncResult ar)
        {
            UdpClient u = (UdpClient)ar.AsyncState;
            IPEndPoint from = null;
            byte[] data;
            try
            {
                data = u.EndReceive(ar, ref from);
            }
            catch (ObjectDisposedException) { return; }
            catch (SocketException) { data = null; }
            try
            {
                if (data != null) Process(data);
            }
            catch (Exception e) { log.Error(e.Message, e); }
            try
            {
                u.BeginReceive(ReceiveCallback, u);
            }
            catch (ObjectDisposedException) { }
        }

        void Process(byte[] p)
        {
            // 236 bytes of BOOTP header plus the magic cookie; only BOOTREQUESTs are served.
            if (p.Length < 240 || p[0] != 1) return;
            // the options follow the cookie at 240
            int type = 0;
            for (int i = 240; i < p.Length && p[i] != 255; )
            {
                if (p[i] == 0) { i++; continue; }
                if (i + 2 < p.Length && p[i] == 53) type = p[i + 2];
                if (i + 1 >= p.Length) break;
                i += 2 + p[i + 1];
            }
            // the client's hardware address (chaddr) at 28
            int hlen = Math.Min((int)p[2], 16);
            string[] mac = new string[hlen];
            for (int i = 0; i < hlen; i++) mac[i] = p[28 + i].ToString("x2");
            cDHCPStruct c = new cDHCPStruct();
            c.dStruct = p;
            if (type == (int)DHCPMsgType.DHCPDISCOVER && Announced != null) Announced(c, string.Join(":", mac));
            else if (type == (int)DHCPMsgType.DHCPREQUEST && Request != null) Request(c, string.Join(":", mac));
        }

        static byte[] Slice(byte[] p, int at, int n)
        {
            byte[] r = new byte[n];
            Array.Copy(p, at, r, 0, n);
            return r;
        }

        /// <summary>
        /// Builds the reply to d_DHCP.dStruct from d_DHCP.dData and sends it from the bound address:
        /// to the relay when there is one, to the client's address when it has one, else broadcast.
        /// </summary>
        public void SendDHCPMessage(DHCPMsgType type, cDHCPStruct d_DHCP)
        {
            byte[] q = d_DHCP.dStruct;
            byte[] ciaddr = Slice(q, 12, 4), giaddr = Slice(q, 24, 4);
            DHCPData a = d_DHCP.dData;
            List<byte> r = new List<byte>();
            // op, htype, hlen, hops; xid; secs; flags; ciaddr as the client sent them
            r.Add(2); r.Add(q[1]); r.Add(q[2]); r.Add(0);
            r.AddRange(Slice(q, 4, 4)); r.AddRange(new byte[2]); r.AddRange(Slice(q, 10, 2)); r.AddRange(ciaddr);
            r.AddRange(Addr(a.IPAddr));
            r.AddRange(Addr(a.TFTPServerName ?? a.MyIP));
            r.AddRange(giaddr); r.AddRange(Slice(q, 28, 16));
            r.AddRange(Text(a.TFTPServerName, 64)); r.AddRange(Text(a.BootFileName, 128));
            r.AddRange(MagicCookie);
            Option(r, 53, new byte[] { (byte)type });
            Option(r, 54, Addr(a.MyIP));
            byte[] lease = BitConverter.GetBytes(a.LeaseTime);
            if (BitConverter.IsLittleEndian) Array.Reverse(lease);
            Option(r, 51, lease);
            OptionAddr(r, 1, a.SubMask);
            OptionAddr(r, 3, a.RouterIP);
            OptionAddr(r, 6, a.DomainNameServerIP);
            OptionAddr(r, 7, a.LogServerIP);
            OptionText(r, 12, a.HostName);
            OptionText(r, 15, a.DomainName);
            OptionText(r, 66, a.TFTPServerName);
            OptionText(r, 67, a.BootFileName);
            r.Add(255);
            while (r.Count < 300) r.Add(0);

            IPEndPoint to;
            if (!IsZero(giaddr)) to = new IPEndPoint(new IPAddress(giaddr), ServerPort);
            else if (!IsZero(ciaddr)) to = new IPEndPoint(new IPAddress(ciaddr), ClientPort);
            else to = new IPEndPoint(IPAddress.Broadcast, ClientPort);
            byte[] b = r.ToArray();
            sockets[0].Send(b, b.Length, to);
        }

        static bool IsZero(byte[] b)
        {
            foreach (byte x in b) if (x != 0) return false;
            return true;
        }

        static byte[] Addr(string ip)
        {
            IPAddress a;
            return ip != null && IPAddress.TryParse(ip, out a) && a.AddressFamily == AddressFamily.InterNetwork ? a.GetAddressBytes() : new byte[4];
        }

        static byte[] Text(string s, int len)
        {
            byte[] r = new byte[len];
            if (!string.IsNullOrEmpty(s))
            {
                byte[] t = Encoding.ASCII.GetBytes(s);
                Array.Copy(t, r, Math.Min(t.Length, len - 1));
            }
            return r;
        }

        static void Option(List<byte> r, byte code, byte[] v)
        {
            r.Add(code); r.Add((byte)v.Length); r.AddRange(v);
        }

        static void OptionAddr(List<byte> r, byte code, string ip)
        {
            if (!IsZero(Addr(ip))) Option(r, code, Addr(ip));
        }

        static void OptionText(List<byte> r, byte code, string s)
        {
            if (!string.IsNullOrEmpty(s)) Option(r, code, Encoding.ASCII.GetBytes(s.Length > 255 ? s.Substring(0, 255) : s));
        }

        public void Dispose()
        {
            foreach (UdpClient u in sockets) u.Close();
            sockets.Clear();
        }
    }
}
