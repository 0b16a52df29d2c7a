using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using LuaFramework;

namespace GarlaNix
{
    /// <summary>
    /// One TCP link to a server. A frame on the socket is a 4-byte big-endian length and that many
    /// bytes of a serialized login_message.GameMessage. A background thread reads frames and
    /// queues them; Update delivers them, and a failed connect or the disconnect, on the caller's
    /// thread.
    /// </summary>
    public class CNetWorkGlobal
    {
        const int ConnectTimeout = 3000;

        TcpClient m_Client;
        Task m_Connecting;
        CNetRecvMsgBuilder m_Reader = new CNetRecvMsgBuilder();
        Action<EClientNetWorkState, string, ushort> m_StateLister;
        /// <summary>
        /// Frames read by the receive thread; null marks the end of the link.
        /// </summary>
        Queue<MemoryStream> m_RecvQueue = new Queue<MemoryStream>();
        string m_Ip;
        ushort m_Port;
        bool m_Connected;
        bool m_Closed;
        /// <summary>
        /// Set with the end of the link when the link never connected.
        /// </summary>
        bool m_ConnectFailed;

        public CNetWorkGlobal() { }

        public void RegisterHandleMessageClient(ILogicHandleMessage client)
        {
            m_Reader.LogicHandleMessage = client;
        }

        public void RegisterNetWorkStateLister(Action<EClientNetWorkState, string, ushort> lister)
        {
            m_StateLister = lister;
        }

        /// <summary>
        /// Only starts the attempt: true unless it cannot even start. A refused attempt, or one
        /// that takes longer than ConnectTimeout, comes on a later Update as
        /// E_CNWS_ON_CONNECTED_FAILED; IsConnected stays true until then.
        /// </summary>
        public bool Connect(string ip, ushort port)
        {
            m_Ip = ip;
            m_Port = port;
            m_Client = new TcpClient();
            try
            {
                m_Connecting = m_Client.ConnectAsync(ip, port);
            }
            catch (Exception)
            {
                m_Client.Close();
                return false;
            }
            m_Connected = true;
            Thread thread = new Thread(ReceiveLoop);
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        /// <summary>
        /// Raises no callback and may be called any number of times. Frames still queued are
        /// dropped, and this instance raises no more events.
        /// </summary>
        public void DisConnect()
        {
            if (m_Closed)
            {
                return;
            }
            m_Closed = true;
            m_Connected = false;
            m_StateLister = null;
            if (m_Client != null)
            {
                m_Client.Close();
            }
            lock (m_RecvQueue)
            {
                m_RecvQueue.Clear();
            }
        }

        /// <summary>
        /// Stays true after the link has dropped until Update has delivered the disconnect.
        /// </summary>
        public bool IsConnected()
        {
            return m_Connected;
        }

        /// <summary>
        /// Sends the whole content of data whatever its Position, and leaves the stream as it was.
        /// While the link is still connecting, waits for the attempt first.
        /// </summary>
        public bool SendNetMessage(MemoryStream data)
        {
            if (!m_Connected)
            {
                return false;
            }
            byte[] body = data.ToArray();
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes(Converter.GetBigEndian(body.Length)).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            try
            {
                if (!m_Connecting.Wait(ConnectTimeout))
                {
                    return false;
                }
                m_Client.GetStream().Write(frame, 0, frame.Length);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Delivers the queued frames, then the failed connect or the disconnect if the link has
        /// ended. A handler may call DisConnect, which stops the delivery.
        /// </summary>
        public void Update()
        {
            while (!m_Closed)
            {
                MemoryStream data;
                lock (m_RecvQueue)
                {
                    if (m_RecvQueue.Count == 0)
                    {
                        return;
                    }
                    data = m_RecvQueue.Dequeue();
                }
                if (data == null)
                {
                    Action<EClientNetWorkState, string, ushort> lister = m_StateLister;
                    DisConnect();
                    if (lister != null)
                    {
                        lister(m_ConnectFailed ? EClientNetWorkState.E_CNWS_ON_CONNECTED_FAILED : EClientNetWorkState.E_CNWS_ON_DISCONNECTED, m_Ip, m_Port);
                    }
                    return;
                }
                // The builder reads the message ID from the GameMessage itself.
                ((IReaderHandleMessage)m_Reader).HandleMessage(0, 0, data);
            }
        }

        void ReceiveLoop()
        {
            byte[] head = new byte[4];
            try
            {
                // An attempt that takes too long is given up: GetStream then fails as after a
                // refused one.
                if (!m_Connecting.Wait(ConnectTimeout))
                {
                    m_Client.Close();
                }
                NetworkStream stream = m_Client.GetStream();
                while (true)
                {
                    stream.ReadExactly(head, 0, 4);
                    int length = Converter.GetBigEndian(BitConverter.ToInt32(head, 0));
                    byte[] body = new byte[length];
                    stream.ReadExactly(body, 0, length);
                    lock (m_RecvQueue)
                    {
                        m_RecvQueue.Enqueue(new MemoryStream(body));
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (m_RecvQueue)
            {
                m_ConnectFailed = !m_Connecting.IsCompletedSuccessfully;
                m_RecvQueue.Enqueue(null);
            }
        }
    }
}
