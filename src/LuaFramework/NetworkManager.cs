/*
 * Manages several server connections keyed by an integer id and drives their connect, heartbeat,
 * ping and reconnect cycles from Update. AddServer registers a ServerInfo, a CNetWorkGlobal
 * connection and a CGameHandleMessage dispatcher per key. GetMessage is handed to that dispatcher
 * through InitData and takes a key and a message id, settling pending first connects, reconnects,
 * awaited replies and pings. Failures from every path go to AddWaitReconnectServer, which drops
 * the connection to null and queues the key; Update then starts Reconnect attempts until the
 * server's ConnectSuccessMsg arrives or DefaultReconnectTimeout expires. Progress and outcomes are
 * reported to the Lua LuaNetManager table through Util.CallMethod.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using System.IO;
using GarlaNix;

namespace LuaFramework
{
    /// <summary>
    /// One outstanding request per server: the id sent, when it was sent, and the reply ids, any
    /// one of which ends the wait. Update treats the request as failed once DefaultTimeout seconds
    /// pass.
    /// </summary>
    public class WaitMsgData
    {
        public int ServerID;
        public int SendMsgID;
        public float SendTime;
        public List<int> WaitMsgIDList = new List<int>();
        
    }

    /// <summary>
    /// Address of one server plus ConnectSuccessMsg, the message id whose arrival GetMessage takes
    /// as proof that a first connect or a reconnect succeeded.
    /// </summary>
    public class ServerInfo
    {
        public int ServerId;
        public string Ip;
        public ushort Port;
        public int ConnectSuccessMsg;

        public ServerInfo(int serverId, string ip, ushort port, int connectSuccessMsg)
        {
            ServerId = serverId;
            Ip = ip;
            Port = port;
            ConnectSuccessMsg = connectSuccessMsg;
        }
    }

    public class PingInfo{
        public int ServerId;
        public Ping ping;
        public float startPingTime;
    }

    public class NetworkManager: Manager
    {
        /// <summary>
        /// These three maps share the keys set by AddServer. An m_NetWorkList entry stays present
        /// but null while its server awaits or undergoes reconnection, while m_LinkMap and m_Logic
        /// keep their values so Reconnect can rebuild the connection.
        /// </summary>
        Dictionary<int, ServerInfo> m_LinkMap = new Dictionary<int, ServerInfo>();
        Dictionary<int, CNetWorkGlobal> m_NetWorkList = new Dictionary<int, CNetWorkGlobal>();
        Dictionary<int, CGameHandleMessage> m_Logic = new Dictionary<int, CGameHandleMessage>();

        /// <summary>
        /// WaitConnectServers maps a key to the time its first Connect call returned true.
        /// NeedReconnectServers queues keys for Update to start a Reconnect on. NowReconnectServers
        /// maps a key to the time its current reconnect cycle began.
        /// </summary>
        Dictionary<int, float> WaitConnectServers = new Dictionary<int, float>();
        Dictionary<int, WaitMsgData> WaitMsgList = new Dictionary<int, WaitMsgData>();
        List<int> NeedReconnectServers = new List<int>();
        Dictionary<int, float> NowReconnectServers = new Dictionary<int, float>();

        
        float pingTime;
        float lastPingTime;

        /// <summary>
        /// Last measured round trip in whole milliseconds, clamped to 0..5000 by SetPingDelay and
        /// shown by OnGUI.
        /// </summary>
        public float PingDelay = 0;
        /// <summary>
        /// Ping cycle state: PingLeftTime counts down the pause before Lua is asked to query the
        /// server, then PingTimeOutLeft counts down the wait for the reply. m_startPing and
        /// m_isPing mark which countdown is running.
        /// </summary>
        int PingServerID = 0;
        float PingLeftTime = 0;
        bool m_startPing = false;
        bool m_isPing = false;
        float PingTimeOutLeft = 0;

        int HeartbeatsMsgID = 666;  //心跳包消息协议号

        /// <summary>
        /// Timings in seconds: heartbeat interval, awaited-reply timeout (also used as the ping
        /// reply timeout), first-connect timeout, total reconnect window and the pause between
        /// pings.
        /// </summary>
        float DefaultHeartbeatsTime = 30;
        int DefaultTimeout = 5;
        float DefaultConnectTimeout = 2;
        float DefaultReconnectTimeout = 30;
        int CheckLoseC2SMsgID = 55;
        int CheckLoseMsgID = 56;
        float DefaultPingTime = 3;


        Dictionary<int, PingInfo> PingServers = new Dictionary<int, PingInfo>();

        public NetworkManager()
        {
            
        }

        /// <summary>
        /// Returns null both for an unknown key and for a server that is currently awaiting
        /// reconnection.
        /// </summary>
        public CNetWorkGlobal GetServer(int key)
        {
            if (m_NetWorkList.ContainsKey(key))
            {
                return m_NetWorkList[key];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Registers and connects server key, first replacing any existing server with that key
        /// through RemoveServer. The connection, dispatcher and state callback are wired before
        /// Connect so results and state changes reach this manager. A false Connect queues a
        /// reconnect and returns false. A true one only starts the DefaultConnectTimeout wait in
        /// WaitConnectServers, because the connect counts as successful only once waitMsgID arrives
        /// in GetMessage.
        /// </summary>
        public bool AddServer(int key, string ip, ushort port, string filename, string classname,string functionname,int waitMsgID)
        {
            RemoveServer(key);
            ServerInfo serverInfo = new ServerInfo(key, ip, port, waitMsgID);
            m_LinkMap.Add(key, serverInfo);
            m_NetWorkList.Add(key, new CNetWorkGlobal());
            //建立分发对象
            CGameHandleMessage logic = new CGameHandleMessage();
            m_Logic.Add(key, logic);
            m_NetWorkList[key].RegisterHandleMessageClient(logic);
            logic.InitData(key, filename, classname, functionname, GetMessage);
            m_NetWorkList[key].RegisterNetWorkStateLister(NetWorkStateCallBack);
            if (!m_NetWorkList[key].Connect(ip, port))
            {
                Debug.Log("首次创建服务器" + key + "连接失败,尝试等待重新连接");
                AddWaitReconnectServer(key);
                return false;
            }
            else
            {
                if (!WaitConnectServers.ContainsKey(key))
                {
                    WaitConnectServers.Add(key, Time.realtimeSinceStartup);
                }
            }
            return true;
        }

        /// <summary>
        /// Removes every trace of server ID from all bookkeeping maps and clears the ping target if
        /// it is this server. It then disconnects the connection it took out beforehand. A key not
        /// in m_NetWorkList is ignored, even if other maps still hold it.
        /// </summary>
        public void RemoveServer(int ID)
        {
            if (m_NetWorkList.ContainsKey(ID))
            {
                CNetWorkGlobal netWork = m_NetWorkList[ID];
                m_NetWorkList.Remove(ID);
                if (m_LinkMap.ContainsKey(ID))
                {
                    m_LinkMap.Remove(ID);
                }
                if (m_Logic.ContainsKey(ID))
                {
                    m_Logic.Remove(ID);
                }

                if (WaitConnectServers.ContainsKey(ID))
                {
                    WaitConnectServers.Remove(ID);
                }

                if (WaitMsgList.ContainsKey(ID))
                {
                    WaitMsgList.Remove(ID);
                }

                if (NowReconnectServers.ContainsKey(ID))
                {
                    NowReconnectServers.Remove(ID);
                }

                if (NeedReconnectServers.Contains(ID))
                {
                    NeedReconnectServers.Remove(ID);
                }


                if (PingServers.ContainsKey(ID))
                {
                    PingServers.Remove(ID);
                }

                if (PingServerID == ID)
                {
                    PingServerID = 0;
                }


                if (netWork != null)
                {
                    netWork.DisConnect();
                }
                
            }
        }

        /// <summary>
        /// 发送消息，waitMsgIDList如果为空就不等待任何消息，只要socket通就算发送成功
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        /// <param name="msgID"></param>
        /// <param name="waitMsgIDList">lua中的列表arg.length获取长度的时候不正确，原因是cs和lua使用的列表table有所不同，array[0]:object[]是为了让lua转换过来后length获取正常</param>
        /// <returns></returns>
        public bool SendMessage(int key, MemoryStream data, int msgID, object[] waitMsgIDList)
        {
            // Only a send with a non-empty wait list, made while no wait is pending for the key,
            // registers a WaitMsgData; later sends are not tracked until that wait ends. Example:
            // sending id 10 with waitMsgIDList {11, 12} at time 100 means a reply of 11 or 12
            // before time 105 ends the wait; otherwise Update schedules a reconnect.
            if (m_NetWorkList.ContainsKey(key))
            {
                if ((waitMsgIDList != null) && (waitMsgIDList.Length > 0) && !WaitMsgList.ContainsKey(key))
                {
                    WaitMsgData waitData = new WaitMsgData();
                    waitData.ServerID = key;
                    waitData.SendMsgID = msgID;
                    for (int i = 0; i < waitMsgIDList.Length; i++)
                    {
                        // Convert.ToInt32 accepts whatever boxed numeric type each element arrives
                        // as from Lua.
                        waitData.WaitMsgIDList.Add(System.Convert.ToInt32(waitMsgIDList[i]));
                    }
                    waitData.SendTime = Time.realtimeSinceStartup;
                    WaitMsgList.Add(key, waitData);
                }

                if (m_LinkMap.ContainsKey(key) && msgID != CheckLoseC2SMsgID)
                {
                    Debug.Log("SendMsg:" + msgID + "    Ip: " + m_LinkMap[key].Ip + "   Port" + m_LinkMap[key].Port);
                }
                

                // The key exists but its connection is null while a reconnect is pending, so the
                // send fails and the wait just registered is dropped.
                if (!m_NetWorkList.ContainsKey(key) || m_NetWorkList[key] == null)
                {
                    Debug.Log("服务器" + key + "正在等待重连，服务器是空，发送" + msgID + "失败");
                    WaitMsgList.Remove(key);
                    return false;
                }
                bool sendSuccess = m_NetWorkList[key].SendNetMessage(data);
                if (!sendSuccess)
                {
                    Debug.Log("服务器" + key + "发送消息" + msgID + "失败,尝试等待重新连接");
                    
                    // A failed send tears down the connection and queues a reconnect, and the
                    // caller still receives false.
                    AddWaitReconnectServer(key);
                }
                return sendSuccess;
            }
            Debug.LogError("服务器不存在！！！服务器号:" + key);
            return false;
        }

        /// <summary>
        /// Besides the checks below, every received message is counted on the Lua side through
        /// AddMsgCount.
        /// </summary>
        public void GetMessage(int key, int msgID)
        {
            // A CheckLoseMsgID reply ends the current ping: the delay is computed from the
            // remaining timeout and a new ping countdown starts.
            if (msgID == CheckLoseMsgID)
            {
                SetPingDelay();
                StartPing(key);
            }

            // Receiving the server's ConnectSuccessMsg within DefaultConnectTimeout completes a
            // first connect and starts pinging.
            if ((WaitConnectServers.Count > 0) && WaitConnectServers.ContainsKey(key))
            {
                if (m_LinkMap.ContainsKey(key))
                {
                    if (m_LinkMap[key].ConnectSuccessMsg == msgID)
                    {
                        WaitConnectServers.Remove(key);
                        StartPing(key);
                    }
                    
                }
                
            }

            // The same message received during a reconnect cycle ends that cycle as a success.
            if ((NowReconnectServers.Count > 0) && NowReconnectServers.ContainsKey(key))
            {
                if (m_LinkMap.ContainsKey(key))
                {
                    if (m_LinkMap[key].ConnectSuccessMsg == msgID)
                    {
                        ReconnectServerSuccess(key);
                        StartPing(key);
                    }

                }
            }

            // Any one of the awaited ids clears the wait. Lua's WaitMsgBack is called only when no
            // server has an outstanding wait left.
            if (WaitMsgList.ContainsKey(key))
            {
                WaitMsgData waitData = WaitMsgList[key];
                if (waitData.WaitMsgIDList.Contains(msgID))
                {
                    WaitMsgList.Remove(key);
                    if (WaitMsgList.Count == 0)
                    {
                        Util.CallMethod("LuaNetManager", "WaitMsgBack");
                    }
                }
                
            }

            Util.CallMethod("LuaNetManager", "AddMsgCount", key);
            
            

        }

        /// <summary>
        /// State changes carry only an address, so every registered server with that ip and port is
        /// sent to reconnect on a failed connect or a disconnect. Other states are only logged.
        /// </summary>
        void NetWorkStateCallBack(GarlaNix.EClientNetWorkState a_eState, string ip, ushort port)
        {
            DebugConsole.Log("Server State:" + a_eState + "--------------------------IP:" + ip + " Port:" + port);

            int[] keyArr = new int[m_LinkMap.Count];
            m_LinkMap.Keys.CopyTo(keyArr, 0);
            for (int i = 0; i < keyArr.Length; i++)
            {
                int key = keyArr[i];
                if (m_LinkMap.ContainsKey(key))
                {
                    ServerInfo serverInfo = m_LinkMap[key];
                    if ((serverInfo.Ip == ip) && (serverInfo.Port == port))
                    {
                        if (a_eState == GarlaNix.EClientNetWorkState.E_CNWS_ON_CONNECTED_FAILED)
                        {
                            DebugConsole.Log("服务器" + serverInfo.ServerId + "连接失败,尝试等待重新连接");
                            AddWaitReconnectServer(serverInfo.ServerId);
                        }
                        else if (a_eState == GarlaNix.EClientNetWorkState.E_CNWS_ON_DISCONNECTED)
                        {
                            DebugConsole.Log("服务器" + serverInfo.ServerId + "断开连接,尝试等待重新连接");
                            AddWaitReconnectServer(serverInfo.ServerId);
                        }
                    }
                }
            }
            
            
        }

        // Update is called once per frame
        void Update()
        {
            // Update runs in this order: per-connection processing, the heartbeat, starting queued
            // reconnects, reconnect timeouts, first-connect timeouts, awaited-reply timeouts and
            // the ping countdowns.
            if (m_NetWorkList != null && m_NetWorkList.Count > 0)
            {
                // Keys are copied to an array so the loops can change dictionary entries without
                // invalidating an enumerator. The ContainsKey and null checks cover entries that
                // were removed or set to null meanwhile.
                int[] keyArr = new int[m_NetWorkList.Count];
                m_NetWorkList.Keys.CopyTo(keyArr,0);
                for (int i = 0; i < keyArr.Length; i++)
                {
                    int key = keyArr[i];
                    if(m_NetWorkList.ContainsKey(key) 
                        && m_NetWorkList[key]!=null && m_NetWorkList[key].IsConnected())
                    {
                        m_NetWorkList[key].Update();
                    }
                }


                // pingTime starts at 0, so the first heartbeat goes out once 30 seconds have
                // passed since startup, then about every 30 seconds. One serialized stream with no
                // body is shared by all recipients.
                if (Time.realtimeSinceStartup - pingTime >= DefaultHeartbeatsTime)
                {
                    pingTime = Time.realtimeSinceStartup;
                    lastPingTime = Time.realtimeSinceStartup;
                    MemoryStream stream = Singleton<CNetSendMsgBuilder>.Instance.Serialize<object>((uint)HeartbeatsMsgID, null);
                    for (int i = 0; i < keyArr.Length; i++)
                    {
                        int key = keyArr[i];
                        if (m_NetWorkList.ContainsKey(key) && m_NetWorkList[key] != null)
                        {
                            // Only these two keys get heartbeats, and StartPing excludes them, so
                            // other servers rely on the ping cycle instead.
                            if (key == 1 || key == 2)
                            {
                                if(m_NetWorkList[key] != null && m_NetWorkList[key].IsConnected())
                                    m_NetWorkList[key].SendNetMessage(stream);
                            }
                        }
                    }
                }
            }


            // Each queued key gets its own Reconnect coroutine, and the queue is emptied in the
            // same frame. A key queued again later, for example after a failed Connect, starts a
            // fresh coroutine on the next pass.
            if (NeedReconnectServers.Count > 0)
            {
                for (int i = 0; i < NeedReconnectServers.Count; i++)
                {
                    StartCoroutine(Reconnect(NeedReconnectServers[i]));
                }
                NeedReconnectServers.Clear();
            }

            // A reconnect cycle that has not seen ConnectSuccessMsg within DefaultReconnectTimeout
            // (30 s after it began) is given up through ReconnectServerFail.
            if (NowReconnectServers.Count > 0)
            {
                int[] keyArr = new int[NowReconnectServers.Count];
                NowReconnectServers.Keys.CopyTo(keyArr, 0);
                for (int i = 0; i < keyArr.Length; i++)
                {
                    int key = keyArr[i];
                    
                    if (Time.realtimeSinceStartup - NowReconnectServers[key] >= DefaultReconnectTimeout)
                    {
                        ReconnectServerFail(key);
                    }
                }
                
            }

            // A first connect that is not confirmed within DefaultConnectTimeout (2 s) is handed
            // over to the reconnect path.
            if (WaitConnectServers.Count > 0)
            {
                int[] keyArr = new int[WaitConnectServers.Count];
                WaitConnectServers.Keys.CopyTo(keyArr, 0);
                for (int i = 0; i < keyArr.Length; i++)
                {
                    int key = keyArr[i];
                    if (Time.realtimeSinceStartup - WaitConnectServers[key] >= DefaultConnectTimeout)
                    {
                        Debug.Log("服务器" + key + "首次连接超时,尝试等待重新连接");
                        AddWaitReconnectServer(key);
                        WaitConnectServers.Remove(key);
                    }
                }
            }

            // The ContainsKey check is needed because a timed-out entry clears the whole map, so
            // later keys in the snapshot may already be gone.
            if (WaitMsgList.Count > 0)
            {
                int[] keyArr = new int[WaitMsgList.Count];
                WaitMsgList.Keys.CopyTo(keyArr, 0);
                for (int i = 0; i < keyArr.Length; i++)
                {
                    if (!WaitMsgList.ContainsKey(keyArr[i]))
                    {
                        continue;
                    }
                    WaitMsgData waitData = WaitMsgList[keyArr[i]];
                    if (Time.realtimeSinceStartup - waitData.SendTime >= DefaultTimeout)
                    {
                        int serverID = waitData.ServerID;
                        // Clearing drops the pending waits of all servers before the timed-out
                        // server is sent to reconnect.
                        WaitMsgList.Clear();
                        if (m_NetWorkList.ContainsKey(serverID))
                        {
                            Debug.Log("服务器" + serverID + "消息发送超时,尝试等待重新连接");
                            AddWaitReconnectServer(serverID);
                            WaitMsgList.Remove(serverID);
                        }
                    }
                }
            }

            PingUpdate(Time.deltaTime);
        }

        /// <summary>
        /// Common entry for every failure. It stops any running ping timeout and forgets a pending
        /// first connect and awaited reply. Then, unless the key is already queued, it disconnects
        /// the server, sets its entry to null and queues it for Update. A key not in m_NetWorkList
        /// goes through only the first three steps.
        /// </summary>
        void AddWaitReconnectServer(int serverID)
        {
            m_isPing = false;
            WaitConnectServers.Remove(serverID);
            WaitMsgList.Remove(serverID);

            if (NeedReconnectServers.Contains(serverID))
            {
                DebugConsole.Log("服务器" + serverID + "正在等待重连,不需要添加到等待重连队列");
                return;
            }

            if (m_NetWorkList.ContainsKey(serverID))
            {
                DebugConsole.Log("服务器" + serverID + "添加到等待重连队列,同时断开之前的连接等待重连");
                if (m_NetWorkList[serverID] != null)
                {
                    m_NetWorkList[serverID].DisConnect();
                }
                // The null entry is what Reconnect checks before it builds a new connection, and
                // what SendMessage and PingUpdate treat as unavailable.
                m_NetWorkList[serverID] = null;
                NeedReconnectServers.Add(serverID);
                
            }


        }

        /// <summary>
        /// Runs one reconnect attempt. The first attempt of a cycle tells Lua the reconnect window
        /// and records the cycle's start time; later attempts in the same cycle wait one second
        /// first. The attempt then proceeds only while the server is still registered, the cycle is
        /// still open and no newer connection exists. It builds a new CNetWorkGlobal, and a false
        /// Connect queues the next attempt. Example: a cycle begun at time 100 allows attempts up
        /// to time 130.
        /// </summary>
        IEnumerator Reconnect(int key)
        {
            if (m_NetWorkList.ContainsKey(key) && m_LinkMap.ContainsKey(key))
            {
                if (!NowReconnectServers.ContainsKey(key))
                {
                    Util.CallMethod("LuaNetManager", "BeginReconnect", DefaultReconnectTimeout);
                    NowReconnectServers.Add(key, Time.realtimeSinceStartup);
                    DebugConsole.Log("服务器" + key + "开始第一次重新连接");
                }
                else
                {
                    yield return new WaitForSeconds(1f);
                }

                if (m_NetWorkList.ContainsKey(key) && m_LinkMap.ContainsKey(key) 
                    && NowReconnectServers.ContainsKey(key) 
                    && Time.realtimeSinceStartup - NowReconnectServers[key] <= DefaultReconnectTimeout)
                {
                    if (m_NetWorkList[key] != null)
                    {
                        DebugConsole.Log("服务器" + key + "正在重新连接,本次不再次重连");
                        yield break;
                    }
                    string ip = m_LinkMap[key].Ip;
                    ushort port = m_LinkMap[key].Port;
                    m_NetWorkList[key] = new CNetWorkGlobal();
                    // Reusing m_Logic[key] keeps the dispatcher set up by AddServer, including its
                    // link to GetMessage.
                    m_NetWorkList[key].RegisterHandleMessageClient(m_Logic[key]);
                    m_NetWorkList[key].RegisterNetWorkStateLister(NetWorkStateCallBack);
                    Debug.Log("重连服务器" + key + ",Ip:" + ip + "Port:" + port);
                    if (!m_NetWorkList[key].Connect(ip, port))
                    {
                        Debug.Log("服务器" + key + "连接失败,开始重新连接");
                        AddWaitReconnectServer(key);
                    }
                    
                }
            }
            yield return null;
        }

        /// <summary>
        /// Ends the reconnect cycle; this is reached only from GetMessage when the server's
        /// ConnectSuccessMsg arrives.
        /// </summary>
        void ReconnectServerSuccess(int key)
        {
            Debug.Log("服务器重连成功,服务器" + key);
            NowReconnectServers.Remove(key);
            Util.CallMethod("LuaNetManager", "ReconnectSuccess");
        }

        /// <summary>
        /// Gives up on the server. It drops the server's timers and pending wait and leaves its
        /// entry null, but keeps the key in m_NetWorkList, m_LinkMap and m_Logic, so RemoveServer
        /// or AddServer can still act on it. Lua is told which key failed.
        /// </summary>
        void ReconnectServerFail(int key)
        {
            Debug.Log("服务器重连超时，彻底失败,服务器" + key);
            NowReconnectServers.Remove(key);
            WaitConnectServers.Remove(key);
            WaitMsgList.Remove(key);
            if (m_NetWorkList.ContainsKey(key))
            {
                if (m_NetWorkList[key] != null)
                {
                    m_NetWorkList[key].DisConnect();
                }
                m_NetWorkList[key] = null;
                
                
            }
            Util.CallMethod("LuaNetManager", "ReconnectFail",key);
        }

        /// <summary>
        /// Starts a ping countdown of DefaultPingTime for serverID and cancels any running reply
        /// timeout; keys 1 and 2 are never pinged. Only one server is pinged at a time, and the
        /// most recent caller replaces the previous target.
        /// </summary>
        void StartPing(int serverID)
        {
            if (serverID == 1 || serverID == 2)
            {
                return;
            }
            PingServerID = serverID;
            PingLeftTime = DefaultPingTime;
            m_startPing = true;
            m_isPing = false;
        }

        /// <summary>
        /// Advances the two ping countdowns by the frame time. When the pause runs out and the
        /// target is usable and not reconnecting, Lua is asked to query the server and the reply
        /// timeout starts; the CheckLoseMsgID reply in GetMessage restarts the cycle. If the
        /// timeout runs out first, the delay is recorded (clamped to 5000) and the server is sent
        /// to reconnect.
        /// </summary>
        void PingUpdate(float deltaTime)
        {
            if (m_startPing)
            {
                PingLeftTime -= deltaTime;
                if (PingLeftTime < 0)
                {
                    m_startPing = false;
                    
                    if (m_NetWorkList.ContainsKey(PingServerID) && m_NetWorkList[PingServerID] != null
                        && !NeedReconnectServers.Contains(PingServerID)
                        && !NowReconnectServers.ContainsKey(PingServerID))
                    {
                        PingTimeOutLeft = DefaultTimeout;
                        m_isPing = true;
                        Util.CallMethod("LuaNetManager", "AskServerMsgCount", PingServerID);
                        
                    }
                    else
                    {
                        Debug.Log("服务器不存在或者正在重连，不需要Ping了");
                    }
                }
            }

            if (m_isPing)
            {
                PingTimeOutLeft -= deltaTime;
                if (PingTimeOutLeft < 0)
                {
                    m_isPing = false;
                    SetPingDelay();
                    AddWaitReconnectServer(PingServerID);
                }
            }
        }

        /// <summary>
        /// The delay is the part of the timeout used up, in milliseconds, clamped to 0..5000 and
        /// truncated. Example: a reply with 4.75 s left gives (5 - 4.75) * 1000 = 250; a timeout
        /// with -0.01 s left gives about 5010, which is clamped to 5000.
        /// </summary>
        void SetPingDelay()
        {
            PingDelay = (DefaultTimeout - PingTimeOutLeft) * 1000;
            if (PingDelay < 0)
            {
                PingDelay = 0;

            }
            else if (PingDelay > 5000)
            {
                PingDelay = 5000;
            }
            PingDelay =(int)PingDelay;
        }

        void CheckPingServers()
        {
        }

        IEnumerator LogicPingServerSuccess(int serverID)
        {
            yield return null;
        }

        /// <summary>
        /// On resume, restarts the ping countdown for the last ping target, which also cancels a
        /// reply timeout that was running before the pause.
        /// </summary>
        protected void OnApplicationPause(bool paused)
        {
            if (!paused && PingServerID !=0)
            {
                StartPing(PingServerID);
            }
        }

        /// <summary>
        /// Shows the ping delay in milliseconds at the top right while the debug console is enabled
        /// and a delay has been measured; below 50 ms it is green, otherwise red.
        /// </summary>
        void OnGUI()
        {
            if (DebugConsole.Instance.enabled && PingDelay > 0)
            {
                
                if (PingDelay < 50)
                {
                    GUI.color = Color.green;
                }
                else
                {
                    GUI.color = Color.red;
                }
                GUI.Label(new Rect(Screen.width-100, 4f, 100f, 20f), PingDelay.ToString() + "ms");
            }
        }

        /// <summary>
        /// Disconnects every live connection; null entries are those already dropped for
        /// reconnection.
        /// </summary>
        void OnDestroy()
        {
            foreach (int key in m_NetWorkList.Keys)
            {
                if (m_NetWorkList[key] != null)
                {
                    m_NetWorkList[key].DisConnect();
                }
            }
            
        }
    }
}
