/*
 * Serializes an outgoing object, wraps the bytes in a GameMessage envelope tagged with the given
 * type ID, and writes that envelope into one shared buffer.
 */
using System.IO;
using ProtoBuf;
using GarlaNix;

namespace LuaFramework
{
    /// <summary>
    /// 简单的发送数据的序列化后
    /// </summary>
    public class CNetSendMsgBuilder  : Singleton<CNetSendMsgBuilder>
    {
        /// <summary>
        /// The same buffer is cleared and returned by every Serialize call, so a returned buffer's
        /// contents hold only until the next call.
        /// </summary>
        MemoryStreamEx m_streamBuff = new MemoryStreamEx();
        public CNetSendMsgBuilder(){ }
        public MemoryStreamEx Serialize<T>(uint msgID, T instance)
        {
            login_message.GameMessage gameMsg = new login_message.GameMessage();
            gameMsg.type = msgID;
            MemoryStream ms = new MemoryStream();
            Serializer.Serialize<T>(ms, instance);
            gameMsg.data = ms.ToArray();
            ms = null;
            //序列化发送的数据模板,MemoryStreamEx可以自己释放掉内存
            m_streamBuff.Clear();
            Serializer.Serialize<login_message.GameMessage>(m_streamBuff, gameMsg);
            return m_streamBuff;
        }
    }
}
