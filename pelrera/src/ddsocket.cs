/*
 * Runs a TCP listener on a background thread, bound to the agent's configured IP address and
 * Settings.DDHostPort. The listening loop only detects pending connections. Each connection is
 * accepted and served on its own thread, which sends a greeting, echoes back whatever the client
 * sends until it closes, and then reports the client address to Globals.Hosts.ddconnect. Enabled
 * starts or stops the listener thread, and the Abort flag tells that thread the stop was
 * requested, so its resulting errors are not logged.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using log4net;
namespace pelrera
{
  class DDSocket
  {
    public TcpListener listener ;
    private bool Abort;
    private Thread SocketThread;
    /// <summary>
    /// With autoStart false nothing starts, because the new thread is not alive and the setter's
    /// stop branch is skipped.
    /// </summary>
    public DDSocket(bool autoStart)
    {
      initThread();
      Enabled = autoStart;
    }

    public bool Enabled
    {
      get { return SocketThread.IsAlive; }
      set
      {
        try
        {
          if (value)
          {
            Abort = false;
            if (!SocketThread.IsAlive)
            {
              // A new Thread object is needed each time, since a thread that has run once cannot
              // be started again.
              initThread();
              SocketThread.Start();

              Globals.log.InfoFormat("BP Socket start on port {0}",Settings.DDHostPort) ;
            }
          }
          else
            if (SocketThread.IsAlive)
            {
              Abort = true;
              // Stopping the listener makes the listening loop's next call on it throw, which ends
              // that loop; Abort keeps that error out of the log.
              listener.Stop();

              // Gives the thread up to 200 ms to leave on its own before it is aborted.
              Thread.Sleep(200);
              if (SocketThread.IsAlive)
                SocketThread.Abort();

              Thread.Sleep(200);
              if (!SocketThread.IsAlive)
                Globals.log.InfoFormat("BP Socket on port {0} stopped", Settings.DDHostPort);

            }
        }
        catch (Exception e) { Globals.LogException(e); }
      }
    }

    public bool Started
    {
      get { return SocketThread.IsAlive; }
    }

    public void Dispose()
    {
      try
      {
        if (SocketThread != null)
          Enabled = false;
        SocketThread = null;
      }
      catch (Exception e) { Globals.LogException(e); }
    }

    private void initThread()
    {
      try
      {
        SocketThread = new Thread(_StartListener);
        SocketThread.IsBackground = true;
        SocketThread.Name = "DD_Socket";
        Abort = false;
      }
      catch (Exception e) { Globals.LogException(e); }
    }

    private void _StartListener()
    {
      try
      {
        Globals.log.InfoFormat("Starting DD Socket on Address {0} port: {1}", Settings.Agent.networkConfig.ipAddress, Settings.DDHostPort);

        IPAddress addr;
        // If the configured address does not parse, addr stays null and the TcpListener
        // constructor throws, which the catch below logs.
        IPAddress.TryParse(Settings.Agent.networkConfig.ipAddress, out addr);

        listener = new TcpListener(addr, Settings.DDHostPort);
        Globals.log.InfoFormat("DD Socket on Address {0} port: {1} start to listen", Settings.Agent.networkConfig.ipAddress, Settings.DDHostPort);

        listener.Start();
        while (true)
        {
          if (Abort)
            return;
          Globals.log.InfoFormat("DD Socket on Address {0} port: {1} Waiting for a connection...", Settings.Agent.networkConfig.ipAddress, Settings.DDHostPort);
          // This inner wait does not look at Abort; only stopping the listener breaks it.
          while (!listener.Pending())
          {
            System.Threading.Thread.Sleep(1000);
          }
          // The new thread calls AcceptTcpClient itself; this loop only detects that a connection
          // is pending and waits until the new thread has taken it.
          DDConnectionThread threaddesc = new DDConnectionThread();
          threaddesc.threadListener = listener;
          Thread t = new Thread(new ThreadStart(threaddesc.HandleConnection));
          t.Start();
          // Waiting here stops the loop from seeing the same pending connection again and starting
          // a second handler for it.
          threaddesc.accepted.WaitOne();
        }
      }
      catch (SocketException se)
      {
        if (!Abort)
          Globals.log.Error(se.Message);
      }
      catch (Exception e)
      {
        if (!Abort)
          Globals.log.Error(e.Message);
      }
    }
  }

  class DDConnectionThread
  {
    public TcpListener threadListener;
    public ManualResetEvent accepted = new ManualResetEvent(false);
    /// <summary>
    /// Shared by all handlers; it counts connections between accept and disconnect for the log
    /// messages.
    /// </summary>
    private static int connections = 0;

    public void HandleConnection()
    {
      try
      {
        int recv;
        byte[] data = new byte[1024];
        TcpClient client;
        try
        {
          client = threadListener.AcceptTcpClient();
        }
        finally
        {
          // Set in finally so the listening loop is released even when the accept fails.
          accepted.Set();
        }
        IPAddress clientRemote = ((IPEndPoint)client.Client.RemoteEndPoint).Address;
        NetworkStream ns = client.GetStream();
        connections++;
        Globals.log.InfoFormat("DDSocket New connection from {0} accepted: {1} active connections",clientRemote,connections);
        string welcome = "Helo from Agent DD Socket";
        data = Encoding.ASCII.GetBytes(welcome);
        ns.Write(data, 0, data.Length);

        while (true)
        {
          data = new byte[1024];
          recv = ns.Read(data, 0, data.Length);
          // Read returns 0 once the client closes its side, which ends the session; only the recv
          // bytes actually read are echoed back.
          if (recv == 0)
            break;
          ns.Write(data, 0, recv);
          string stringdata = Encoding.ASCII.GetString(data);
        }
        ns.Close();
        client.Close();
        connections--;
        Globals.log.InfoFormat("DDSocket connection from {0} disconnected: {1} active connections", clientRemote, connections);
        // Only reached after a normal disconnect; an exception skips the report to Hosts.
        Globals.Hosts.ddconnect(clientRemote);
      }
      catch (SocketException se)
      {
        Globals.log.Error(se.Message);
      }
      catch (Exception e)
      {
        Globals.log.Error(e.Message);
      }
    }

  }
}
