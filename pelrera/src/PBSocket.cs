/*
 * Runs a TCP listener on a background thread that accepts clients on the configured agent address
 * and port, and serves each client on its own thread. The Enabled setter starts or stops that
 * listener thread, building a new Thread object through initThread whenever it starts one.
 * _StartListener polls for pending clients once a second, hands the shared listener to a
 * PBConnectionThread, and blocks on its accepted event until that thread has claimed the client.
 * Each connection thread greets the client, echoes back what it receives until the client closes,
 * then passes the client's address to Globals.Hosts.pbconnect. The Abort flag is shared between
 * the setter and the listener loop, so errors caused by a deliberate stop are not logged.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;

namespace pelrera
{
    class PBSocket
    {
        /// <summary>
        /// Created by the listener thread in _StartListener and shared with each
        /// PBConnectionThread, which calls AcceptTcpClient on it; it is null until that thread
        /// first runs.
        /// </summary>
        public TcpListener listener;
        /// <summary>
        /// Set by the Enabled setter before stopping; the listener loop reads it to exit, and its
        /// catch blocks read it to stay silent about the exceptions that stopping the listener
        /// causes.
        /// </summary>
        private bool Abort = false;
        private Thread SocketThread;

        /// <summary>
        /// constructor of the PowerBUS Socket
        /// </summary>
        /// <param name="autoStart"></param>
        public PBSocket(Boolean autoStart)
        {
            // The thread object must exist before Enabled is read or set, since both the getter
            // and the setter dereference SocketThread.
            initThread();

            // Autostart
            this.Enabled = autoStart;
        }

        /// <summary>
        /// Check if the listner run
        /// </summary>
        public Boolean Enabled
        {
            // Stays true for as long as the listener thread is running, including while it waits
            // for clients.
            get { return (SocketThread.IsAlive); }
            set
            { 
                try
                {
                    if (value)
                    {
                        Abort=false;
                        // A Thread can only be started once, so a new one is built each time the
                        // listener is started.
                        if (!SocketThread.IsAlive)
                        {
                            initThread();
                            //start listener
                            SocketThread.Start();
                            Globals.log.InfoFormat("BP Socket start on port {0}",Settings.PBHostPort);
                        }
                    }
                    else
                    {
                        if (SocketThread.IsAlive)
                        {
                            //Stop listenner
                            Abort = true;
                            // Stop listener and wait
                            listener.Stop();
                            // After Stop, the thread's next Pending call throws and ends its loop;
                            // because the loop sleeps a second between polls, the thread may still
                            // be alive after this wait and is then aborted.
                            Thread.Sleep(200);

                            //Abord listenner
                            if (SocketThread.IsAlive)
                                SocketThread.Abort();

                            Thread.Sleep(200);

                            // The stop is logged only once the thread has actually ended.
                            if (!SocketThread.IsAlive)
                                Globals.log.InfoFormat("BP Socket on port {0} stopped",Settings.PBHostPort);
                        }
                    }
                } catch(Exception error)
                {
                    // Errors while starting or stopping are logged and not rethrown, so the
                    // listener may stay in its previous state.
                    Globals.LogException(error);
                }
            }
        }

        public Boolean Started
        {
            // Gives the same value as the Enabled getter.
            get { return SocketThread.IsAlive; }
        }

        //----------------------------------- Private Section -----------------------------------

        /// <summary>
        /// Init thread
        /// </summary>
        void initThread()
        {
            try
            {
                SocketThread = new Thread(new ThreadStart(_StartListener));
                // A background thread does not keep the process alive at exit.
                SocketThread.IsBackground = true;
                SocketThread.Name = "PB_Socket";
                // Clearing the flag here means a rebuilt thread never inherits an earlier stop
                // request.
                Abort = false;
            } catch (Exception error)
            {
                Globals.LogException(error);
            }
        }

        ////////////////////////////////////////
        //  Close and release all connection
        ////////////////////////////////////////
        public void Dispose()
        {
            try
            {
                // Stops the listener through the Enabled setter before the thread reference is
                // dropped.
                if (SocketThread != null)
                    this.Enabled = false;

                SocketThread = null;
            } catch (Exception error)
            {
                Globals.LogException(error);
            }
        }

        ////////////////////////////////////////
        // Listen for Client Connections
        ////////////////////////////////////////
        void _StartListener()
        {
            // continually accept client connections
            try
            {
                Globals.log.InfoFormat("Starting PB Socket on Address {0} port: {1}",Settings.Agent.networkConfig.ipAddress,Settings.PBHostPort);

                IPAddress ipAddress;
                // If the configured address does not parse, ipAddress stays null and the
                // TcpListener constructor throws, which ends the thread through the generic catch
                // below.
                IPAddress.TryParse(Settings.Agent.networkConfig.ipAddress,out ipAddress);
                listener = new TcpListener(ipAddress,Settings.PBHostPort);

                Globals.log.InfoFormat("PB Socket on Address {0} port: {1} start to listen",Settings.Agent.networkConfig.ipAddress,Settings.PBHostPort);
                listener.Start();
                
                while (true)
                {

                    // if not abort system tell user that we are waiting connection
                    if (Abort) break;
                    Globals.log.InfoFormat("PB Socket on Address {0} port: {1} Waiting for a connection...",Settings.Agent.networkConfig.ipAddress,Settings.PBHostPort);

                    // Pending returns at once and throws after the listener has been stopped, so
                    // this loop ends on shutdown instead of blocking.
                    while (!listener.Pending())
                    {
                        System.Threading.Thread.Sleep(1000); // choosing 1 second polling period
                    }

                    // Each client gets its own handler object and thread; the handler accepts the
                    // client itself from the shared listener.
                    PBConnectionThread tcpConn = new PBConnectionThread();
                    tcpConn.threadListener = listener;
                    // create and start new thread for each connection
                    System.Threading.Thread t = new Thread(new ThreadStart(tcpConn.HandleConnection));
                    // Until the new thread accepts, Pending stays true for the same client, and
                    // the loop would start extra threads for it; waiting on accepted prevents
                    // this.
                    t.Start();
                    // waits until the new thread has taken the pending client
                    tcpConn.accepted.WaitOne();
                }
            }
            catch (SocketException sxc)
            {
                // During shutdown the exception from the stopped listener is expected, so it is
                // logged only when Abort is not set.
                if (!this.Abort)
                    Globals.log.Error(sxc.Message);
            }
            catch (Exception exc)
            {
                if (!this.Abort)
                    Globals.log.Error(exc.Message);
            }
        }

        
    }

    //----------------------------------- Private Class -----------------------------------

    class PBConnectionThread
    {
        public TcpListener threadListener;
        /// <summary>
        /// Set by HandleConnection once its accept attempt finishes, whether it succeeds or fails;
        /// the listener loop waits on it.
        /// </summary>
        public ManualResetEvent accepted = new ManualResetEvent(false);
        /// <summary>
        /// Static, so it counts open connections across all handler instances.
        /// </summary>
        private static int connections = 0;

        public void HandleConnection()
        {
            try
            {
                int recv;
                byte[] data = new byte[1024];

                // This call blocks until it claims a pending client.
                TcpClient client;
                try
                {
                    client = threadListener.AcceptTcpClient();
                }
                finally
                {
                    // Set in finally so the listener loop is released even when AcceptTcpClient
                    // throws.
                    accepted.Set();
                }
                // Get TCP remote endpoint
                IPAddress ipEndPoint = ((IPEndPoint)client.Client.RemoteEndPoint).Address;

                NetworkStream ns = client.GetStream();
                // For example, with two clients open the log reports 2; the count is lowered again
                // after the stream and client close.
                connections++;
                Globals.log.InfoFormat("PBSocket New connection from {0} accepted: {1} active connections",ipEndPoint,connections);

                // Say helo
                string message = "Helo from Agent PB Socket";
                data = Encoding.ASCII.GetBytes(message);
                ns.Write(data, 0, data.Length);

                while (true)
                {
                    data = new byte[1024];
                    // Read blocks until data arrives; a return of 0 means the client closed its
                    // side, which ends the echo loop.
                    recv = ns.Read(data, 0, data.Length);
                    if (recv == 0)
                        break;
                    // Sends back exactly the recv bytes just received, not the whole 1024-byte
                    // buffer.
                    ns.Write(data, 0, recv);
                    String chdata = Encoding.ASCII.GetString(data);
                }
                ns.Close();
                client.Close();
                connections--;
                // Only a clean close reaches this point and the pbconnect call after it; a read or
                // write that throws skips the close, the decrement and pbconnect.
                Globals.log.InfoFormat("PBSocket connection from {0} disconnected: {1} active connections",ipEndPoint,connections);

                // Connect from APB
                Globals.Hosts.pbconnect(ipEndPoint);



            }
            catch (SocketException sxc)
            {
                 Globals.log.Error(sxc.Message);
            }
            catch (Exception exc)
            {
                 Globals.log.Error(exc.Message);
            }


        }
    }
}
