// Stand-in for the application server's message socket. The clients (ZrSocket.SocketHelper over
// BRARITOR.Base.CommonFunctions.SocketClientManager) send plain UTF-8 with no framing:
//   "<UserCode>:Login"     names the connection's user,
//   a ZrSocketMessage JSON  {"IsBoradcast":..,"FromUserCode":..,"ToUserCode":..,"Data":..,"DataClassify":..}
//                           is passed on as it came: to every other client when IsBoradcast, else to
//                           the connections whose user is one of ToUserCode (comma-separated),
//   "Disconnect"            ends the connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZrSocketServer
{
    public sealed class SocketRelay : IDisposable
    {
        private readonly TcpListener listener;
        private readonly List<Client> clients = new List<Client>();

        private sealed class Client
        {
            public Socket Socket;
            public string UserCode;
        }

        public SocketRelay(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// The port listened on (useful when constructed with 0).
        /// </summary>
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>
        /// User codes of the connections open now (a connection not yet logged in counts as "").
        /// </summary>
        public string[] Users
        {
            get { lock (clients) return clients.Select(c => c.UserCode ?? "").ToArray(); }
        }

        public void Start()
        {
            listener.Start();
            new Thread(accept) { IsBackground = true, Name = "ZrSocketServer.accept" }.Start();
        }

        private void accept()
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                var client = new Client { Socket = socket };
                lock (clients) clients.Add(client);
                new Thread(() => receive(client)) { IsBackground = true, Name = "ZrSocketServer.client" }.Start();
            }
        }

        private void receive(Client client)
        {
            var buffer = new byte[4096];
            try
            {
                while (true)
                {
                    int n = client.Socket.Receive(buffer);
                    if (n == 0) break;
                    if (!handle(client, Encoding.UTF8.GetString(buffer, 0, n))) break;
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (clients) clients.Remove(client);
            try
            {
                client.Socket.Close();
            }
            catch (SocketException)
            {
            }
        }

        /// <summary>
        /// One receive may hold several messages sent back to back: the plain commands before the
        /// first '{', then the JSON objects. Returns false on "Disconnect".
        /// </summary>
        private bool handle(Client from, string text)
        {
            text = text.Replace("\0", "");
            int json = text.IndexOf('{');
            string plain = json < 0 ? text : text.Substring(0, json);
            foreach (string command in splitCommands(plain))
            {
                if (command == "Disconnect") return false;
                if (command.EndsWith(":Login")) from.UserCode = command.Substring(0, command.Length - ":Login".Length);
            }
            if (json < 0) return true;

            var reader = new JsonTextReader(new StringReader(text.Substring(json))) { SupportMultipleContent = true };
            try
            {
                while (reader.Read())
                {
                    var message = JObject.Load(reader);
                    forward(from, message);
                }
            }
            catch (JsonException e)
            {
                Console.Error.WriteLine("ZrSocketServer: not a message: " + e.Message);
            }
            return true;
        }

        private static IEnumerable<string> splitCommands(string plain)
        {
            // "Disconnect" and "<code>:Login" may come joined: "admin:LoginDisconnect".
            string rest = plain.Trim();
            while (rest.Length > 0)
            {
                int login = rest.IndexOf(":Login", StringComparison.Ordinal);
                if (rest.StartsWith("Disconnect", StringComparison.Ordinal))
                {
                    yield return "Disconnect";
                    rest = rest.Substring("Disconnect".Length);
                }
                else if (login >= 0)
                {
                    yield return rest.Substring(0, login + ":Login".Length);
                    rest = rest.Substring(login + ":Login".Length);
                }
                else
                {
                    yield return rest;
                    yield break;
                }
            }
        }

        private void forward(Client from, JObject message)
        {
            bool broadcast = message.Value<bool?>("IsBoradcast") ?? false;
            string[] to = (message.Value<string>("ToUserCode") ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            byte[] bytes = Encoding.UTF8.GetBytes(message.ToString(Formatting.None));
            List<Client> targets;
            lock (clients)
                targets = clients.Where(c => c != from && (broadcast || to.Contains(c.UserCode))).ToList();
            foreach (var c in targets)
            {
                try
                {
                    c.Socket.Send(bytes);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (var c in clients)
                {
                    try
                    {
                        c.Socket.Close();
                    }
                    catch (SocketException)
                    {
                    }
                }
                clients.Clear();
            }
        }
    }
}
