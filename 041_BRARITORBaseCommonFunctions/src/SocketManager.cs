/*
 * Runs a TCP client that connects asynchronously to one endpoint and raises events for the connect
 * result and for each chunk received. Start begins the connect and a thread that only creates a
 * one-second timer. Each tick posts a BeginReceive while the socket is connected and no read is
 * pending, guarded through Interlocked on receivePending. receiveCallback trims the buffer to the
 * bytes read, publishes it in SocketInfo and raises OnReceiveMessage before clearing the flag.
 * IsConnected is set by the timer and checked by SendMessage, which sends UTF-8 text or logs an
 * error.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;

namespace BRARITOR.Base.CommonFunctions
{
    public class SocketClientManager
    {
        public delegate void OnConnectedHandler();

        public delegate void OnReceiveMessageHandler();

        public Socket MessageSocket;
        private readonly EndPoint endPoint;

        public SocketInfo SocketInfo;

        /// <summary>
        /// Becomes true only after a receive has been posted, so SendMessage refuses during roughly
        /// the first second after connecting.
        /// </summary>
        public bool IsConnected;

        /// <summary>
        /// 0 means no read is outstanding and 1 means one is posted. Only Interlocked operations
        /// touch it.
        /// </summary>
        private int receivePending;

        public event OnConnectedHandler OnConnected;

        public event OnConnectedHandler OnFaildConnect;

        public event OnReceiveMessageHandler OnReceiveMessage;

        public SocketClientManager(IPAddress ip, int port)
        {
            // IPv4 TCP socket. The constructor does not connect.
            MessageSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            endPoint = new IPEndPoint(ip, port);
        }

        public void Start()
        {
            // The connect proceeds asynchronously while the receive thread starts at once. The
            // socket is passed as state so connectedCallback can check it.
            MessageSocket.BeginConnect(endPoint, connectedCallback, MessageSocket);
            var thread = new System.Threading.Thread(socketClientReceive);
            thread.IsBackground = true;
            thread.Start();
        }

        private void socketClientReceive()
        {
            // The thread only sets up the timer and then ends. Elapsed fires on thread-pool
            // threads every 1000 ms.
            var timer = new Timer(1000);
            timer.Enabled = true;
            timer.Elapsed += (s, e) =>
            {
                if (MessageSocket.Connected)
                {
                    // Atomically moves the flag from 0 to 1. A tick that finds 1 returns without
                    // doing anything.
                    if (System.Threading.Interlocked.CompareExchange(ref receivePending, 1, 0) != 0) return;
                    // A fresh 4096-byte SocketInfo per read, so the buffer last published through
                    // SocketInfo is not overwritten.
                    var si = new SocketInfo();
                    try
                    {
                        // A new receive is posted each second while connected, but only once the
                        // last one has completed, so at most one read is pending at a time.
                        MessageSocket.BeginReceive(si.Buffer, 0, si.Buffer.Length, SocketFlags.None,
                            receiveCallback, si);

                        IsConnected = true;
                    }
                    catch (SocketException ex)
                    {
                        // Writing to the "ObbeVik" event source needs that source to exist, or
                        // rights to create it.
                        EventLog.WriteEntry("ObbeVik", ex.Message, EventLogEntryType.Error);
                        IsConnected = false;
                        // Releases the flag, since no callback will arrive for a read that failed
                        // to post.
                        System.Threading.Interlocked.Exchange(ref receivePending, 0);
                    }
                }
                else
                {
                    IsConnected = false;
                }
            };
        }

        private void receiveCallback(IAsyncResult ar)
        {
            // Only the buffer is exposed; it is trimmed to the byte count so handlers see
            // exactly what arrived.
            var si = ar.AsyncState as SocketInfo;
            try
            {
                int read;
                try
                {
                    read = MessageSocket.EndReceive(ar);
                }
                catch (SocketException ex)
                {
                    // This callback runs on a pool thread; writing to a source not yet
                    // registered needs rights to register it.
                    try
                    {
                        EventLog.WriteEntry("ObbeVik", ex.Message, EventLogEntryType.Error);
                    }
                    catch (System.Security.SecurityException)
                    {
                    }
                    IsConnected = false;
                    return;
                }
                // Zero bytes means the peer closed the connection gracefully. No event fires and
                // IsConnected is left as it was.
                if (read <= 0) return;
                Array.Resize(ref si.Buffer, read);
                // Handlers run before the finally clears the flag, so no new read is posted while
                // they read SocketInfo.
                SocketInfo = si;
                if (OnReceiveMessage != null) OnReceiveMessage();
            }
            finally
            {
                // Cleared in finally so that a failed or empty read still lets the next tick post
                // again.
                System.Threading.Interlocked.Exchange(ref receivePending, 0);
            }
        }

        private void connectedCallback(IAsyncResult ar)
        {
            var socket = ar.AsyncState as Socket;
            // Connected on the socket, once the connect attempt completes, tells success from
            // failure.
            if (socket.Connected)
            {
                if (OnConnected != null) OnConnected();
            }
            else
            {
                if (OnFaildConnect != null) OnFaildConnect();
            }
        }

        public void SendMessage(string msg)
        {
            if (IsConnected)
            {
                var buffer = Encoding.UTF8.GetBytes(msg);
                // Sent synchronously with no framing or length prefix, so the receiver sees a raw
                // UTF-8 byte stream.
                MessageSocket.Send(buffer);
            }
            else
            {
                // Nothing is queued here, so the message is dropped.
                EventLog.WriteEntry("ObbeVik", "Trying Send Message By Socket,But Socket Is UnConnected",
                    EventLogEntryType.Error);
            }
        }
    }

    public class SocketInfo
    {
        public Socket Socket = null;
        public byte[] Buffer = null;

        public SocketInfo()
        {
            // 4096 bytes is the most one read returns. Longer data arrives across several reads
            // and events.
            Buffer = new byte[4096];
        }
    }
}
