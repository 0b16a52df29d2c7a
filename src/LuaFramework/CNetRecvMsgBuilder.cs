/*
 * Unwraps each raw network frame. It deserializes the frame as a GameMessage envelope, copies the
 * envelope's type into a reused CNetRecvMsg and wraps its inner bytes in a stream. It then passes
 * the message to the logic handler given through LogicHandleMessage, which must be set before the
 * first frame arrives.
 */
using System.IO;
using ProtoBuf;
using GarlaNix;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class CNetRecvMsgBuilder : IReaderHandleMessage
    {
        /// <summary>
        /// One instance is reused for every frame, so a handler that keeps this object sees its
        /// fields cleared after dispatch.
        /// </summary>
        CNetRecvMsg clientNetMsg = new CNetRecvMsg();
        ILogicHandleMessage m_Logic;
        public CNetRecvMsgBuilder() { }
        public ILogicHandleMessage LogicHandleMessage { set { this.m_Logic = value; } }
        #region IReaderHandleMessage Members

        void IReaderHandleMessage.HandleMessage(int msgID, int dataType, System.IO.MemoryStream data)
        {
            // Rewinds so the envelope is read from the start whatever the stream's current
            // position.
            data.Seek(0, System.IO.SeekOrigin.Begin);
            login_message.GameMessage gameMsg = Serializer.Deserialize<login_message.GameMessage>(data);
            if (gameMsg.data.Length >= 0)
            {
                MemoryStream ms = new MemoryStream(gameMsg.data);
                clientNetMsg.m_nMsgID = gameMsg.type;
                clientNetMsg.m_DataMsg = ms;
                m_Logic.ClientHandleMessage(clientNetMsg);
                
                // Cleared after dispatch so the reused object carries no stale ID or payload into
                // the next frame.
                clientNetMsg.m_nMsgID = 0;
                //不需要释放 clientNetMsg_.m_DataMsg
                clientNetMsg.m_DataMsg = null;
                ms = null;
            }
            else
            {
                Util.Log("Game Message Deserialize Error!!");
            }
        }
        #endregion
    }
}
