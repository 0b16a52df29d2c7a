// The stand-in game and web server, on loopback only: the game's socket framing on a TCP port,
// and plain files from a folder over HTTP.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using login_message;

namespace GameServer
{
    /// <summary>
    /// A frame is a 4-byte big-endian length and that many bytes of a serialized GameMessage.
    /// Each message goes back to its sender; type 55 comes back as type 56, and heartbeats (666)
    /// get no answer.
    /// </summary>
    public class Server
    {
        const uint HeartbeatType = 666;
        const uint CheckLoseC2SType = 55;
        const uint CheckLoseType = 56;

        TcpListener tcp;
        HttpListener http;
        string folder;
        List<TcpClient> clients = new List<TcpClient>();
        List<uint> received = new List<uint>();
        List<string> posted = new List<string>();

        /// <summary>
        /// When set, messages are still read and recorded, but none is answered.
        /// </summary>
        public volatile bool Silent;

        public int TcpPort { get; private set; }
        public int HttpPort { get; private set; }

        /// <summary>
        /// Port 0 picks a free port. Returns the port listened on.
        /// </summary>
        public int StartTcp(int port)
        {
            tcp = new TcpListener(IPAddress.Loopback, port);
            tcp.Start();
            TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
            Run(AcceptLoop, tcp);
            return TcpPort;
        }

        /// <summary>
        /// Serves GET and POST alike with the file at the request's path under folder, or 404.
        /// Port 0 picks a free port. Returns the port listened on.
        /// </summary>
        public int StartHttp(int port, string folder)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            this.folder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(folder));
            http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            HttpPort = port;
            Run(HttpLoop, http);
            return port;
        }

        /// <summary>
        /// The types of all messages received so far, answered or not, in order.
        /// </summary>
        public uint[] Received()
        {
            lock (received)
            {
                return received.ToArray();
            }
        }

        /// <summary>
        /// The bodies of the HTTP POST requests so far, as text, in order.
        /// </summary>
        public string[] Posted()
        {
            lock (posted)
            {
                return posted.ToArray();
            }
        }

        /// <summary>
        /// Closes every client socket; the listener keeps accepting.
        /// </summary>
        public void DropClients()
        {
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        public void Stop()
        {
            if (tcp != null)
            {
                tcp.Stop();
            }
            if (http != null)
            {
                http.Close();
            }
            DropClients();
        }

        static void Run(ParameterizedThreadStart loop, object state)
        {
            Thread thread = new Thread(loop);
            thread.IsBackground = true;
            thread.Start(state);
        }

        void AcceptLoop(object state)
        {
            TcpListener listener = (TcpListener)state;
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                    {
                        clients.Add(client);
                    }
                    Run(ClientLoop, client);
                }
            }
            catch (Exception)
            {
                // Stop closed the listener.
            }
        }

        void ClientLoop(object state)
        {
            TcpClient client = (TcpClient)state;
            byte[] head = new byte[4];
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    stream.ReadExactly(head, 0, 4);
                    byte[] body = new byte[BinaryPrimitives.ReadInt32BigEndian(head)];
                    stream.ReadExactly(body, 0, body.Length);
                    GameMessage msg = Serializer.Deserialize<GameMessage>(new MemoryStream(body));
                    lock (received)
                    {
                        received.Add(msg.type);
                    }
                    if (Silent || msg.type == HeartbeatType)
                    {
                        continue;
                    }
                    if (msg.type == CheckLoseC2SType)
                    {
                        msg.type = CheckLoseType;
                    }
                    MemoryStream answer = new MemoryStream();
                    Serializer.Serialize(answer, msg);
                    byte[] frame = new byte[4 + answer.Length];
                    BinaryPrimitives.WriteInt32BigEndian(frame, (int)answer.Length);
                    answer.ToArray().CopyTo(frame, 4);
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception)
            {
                // The client left, or DropClients or Stop closed it.
            }
            client.Close();
            lock (clients)
            {
                clients.Remove(client);
            }
        }

        void HttpLoop(object state)
        {
            HttpListener listener = (HttpListener)state;
            while (listener.IsListening)
            {
                try
                {
                    Serve(listener.GetContext());
                }
                catch (Exception)
                {
                    // A client that left mid-answer, or Stop.
                }
            }
        }

        void Serve(HttpListenerContext context)
        {
            string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            string path = Path.GetFullPath(Path.Combine(folder, relative));
            HttpListenerResponse response = context.Response;
            if (context.Request.HttpMethod == "POST")
            {
                lock (posted)
                {
                    posted.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                }
            }
            if (path.StartsWith(folder + Path.DirectorySeparatorChar) && File.Exists(path))
            {
                byte[] bytes = File.ReadAllBytes(path);
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                response.StatusCode = 404;
            }
            response.Close();
        }
    }
}
