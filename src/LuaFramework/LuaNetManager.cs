/*
 * Gives Lua scripts a thin facade over the NetworkManager resolved by name from AppFacade on each
 * call. Each method forwards its arguments, and SendMessage first unwraps the ByteBuffer into its
 * stream.
 */
#define PRINT
using UnityEngine;
using GarlaNix;
using LuaInterface;
namespace LuaFramework
{
    //管理数据层,逻辑层之间的通讯。包括协议，数据处理等等
    public class LuaNetManager : Singleton<LuaNetManager>
    {
        private NetworkManager netManager { get { return AppFacade.Instance.GetManager<NetworkManager>("NetworkManager"); } }


        public float GetNetDelay()
        {
            return netManager.PingDelay;
        }

        /// <summary>
        /// @param key:服务器标记(一般这样使用enum{GATE_SERVER = 1, GAME_SERVER, LOBBY_SERVER,})
        ///         waitMsgID:响应的MsgID，当要往服务器发送业务逻辑的Msg时，需要等待所需要的MsgID返回，才能进行危险的业务逻辑操作。如果没有需要等待的Msg则设0.
        /// </summary>
        public bool AddServer(int key, string ip, ushort port, string filename, string classname, string functionname, int waitMsgID)
        {
            // The filename, classname and functionname parameters are forwarded unchanged and line
            // up with the parameters CClientHandleMessage.InitData uses to run a script and call
            // its setup function.
            return netManager.AddServer(key, ip, port, filename, classname , functionname, waitMsgID);
        }

        /// <summary>
        /// 发送Message
        /// @param  ID:服务器标记key,buffer:协议结构体,msgID:协议ID,waitMsgIDList:响应的MsgID，当要往服务器发送业务逻辑的Msg时，需要等待所需要的MsgID返回，才能进行危险的业务逻辑操作。如果没有需要等待的Msg则设null.
        /// </summary>
        public bool SendMessage(int ID, ByteBuffer buffer, int msgID, object[] waitMsgIDList)
        {
            // Only the buffer's stream is handed on, so whatever was written into the ByteBuffer
            // is what the network manager receives.
            return netManager.SendMessage(ID, buffer.GetStream(), msgID, waitMsgIDList);
        }

        /// <summary>
        /// 移除服务器连接
        /// </summary>
        public void RemoveServer(int ID)
        {
            netManager.RemoveServer(ID);
        }
    }
}
