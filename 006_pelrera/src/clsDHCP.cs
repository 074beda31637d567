using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using pelrera;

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
    /// One received request (dStruct) and the answer to fill in (dData).
    /// </summary>
    public class cDHCPStruct
    {
        public tcDHCPStruct dStruct;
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
            UdpState s = new UdpState();
            s.u = u;
            s.e = new IPEndPoint(IPAddress.Any, 0);
            u.BeginReceive(ReceiveCallback, s);
        }

        void ReceiveCallback(IAsyncResult ar)
        {
            UdpState s = (UdpState)ar.AsyncState;
            byte[] data;
            try
            {
                data = s.u.EndReceive(ar, ref s.e);
            }
            catch (ObjectDisposedException) { return; }
            catch (SocketException) { data = null; }
            try
            {
                if (data != null) Process(data);
            }
            catch (Exception e) { Globals.LogException(e); }
            try
            {
                s.u.BeginReceive(ReceiveCallback, s);
            }
            catch (ObjectDisposedException) { }
        }

        void Process(byte[] p)
        {
            // 236 bytes of BOOTP header plus the magic cookie; only BOOTREQUESTs are served.
            if (p.Length < 240 || p[0] != 1) return;
            tcDHCPStruct d = new tcDHCPStruct();
            d.D_op = p[0]; d.D_htype = p[1]; d.D_hlen = p[2]; d.D_hops = p[3];
            d.D_xid = Slice(p, 4, 4); d.D_secs = Slice(p, 8, 2); d.D_flags = Slice(p, 10, 2);
            d.D_ciaddr = Slice(p, 12, 4); d.D_yiaddr = Slice(p, 16, 4); d.D_siaddr = Slice(p, 20, 4); d.D_giaddr = Slice(p, 24, 4);
            d.D_chaddr = Slice(p, 28, 16); d.D_sname = Slice(p, 44, 64); d.D_file = Slice(p, 108, 128);
            d.D_options = Slice(p, 240, p.Length - 240);
            int type = 0;
            for (int i = 0; i < d.D_options.Length && d.D_options[i] != 255; )
            {
                if (d.D_options[i] == 0) { i++; continue; }
                if (i + 2 < d.D_options.Length && d.D_options[i] == 53) type = d.D_options[i + 2];
                if (i + 1 >= d.D_options.Length) break;
                i += 2 + d.D_options[i + 1];
            }
            int hlen = Math.Min((int)d.D_hlen, 16);
            string[] mac = new string[hlen];
            for (int i = 0; i < hlen; i++) mac[i] = d.D_chaddr[i].ToString("x2");
            cDHCPStruct c = new cDHCPStruct();
            c.dStruct = d;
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
            tcDHCPStruct q = d_DHCP.dStruct;
            DHCPData a = d_DHCP.dData;
            List<byte> r = new List<byte>();
            r.Add(2); r.Add(q.D_htype); r.Add(q.D_hlen); r.Add(0);
            r.AddRange(q.D_xid); r.AddRange(new byte[2]); r.AddRange(q.D_flags); r.AddRange(q.D_ciaddr);
            r.AddRange(Addr(a.IPAddr));
            r.AddRange(Addr(a.TFTPServerName ?? a.MyIP));
            r.AddRange(q.D_giaddr); r.AddRange(q.D_chaddr);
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
            if (!IsZero(q.D_giaddr)) to = new IPEndPoint(new IPAddress(q.D_giaddr), ServerPort);
            else if (!IsZero(q.D_ciaddr)) to = new IPEndPoint(new IPAddress(q.D_ciaddr), ClientPort);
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
