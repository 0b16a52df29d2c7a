/*
 * Holds one received message as a numeric type ID plus its payload stream, and deserializes that
 * payload into a protobuf-net type on request.
 */
using System.IO;
using ProtoBuf;

namespace GarlaNix
{
    public class CNetRecvMsg
    {
        //IN login_message.GameMessage
        public uint m_nMsgID;
        /// <summary>
        /// 注意：字节流当中的数据是小端格式数据，（对应Server大小端的结构格式，不用做变换）
        /// 在客户端进行读取网络消息时
        /// 需要使用ByteBuffer,或者MemoryStreamEx类进行封装，方便操作
        /// </summary>
        public System.IO.MemoryStream m_DataMsg;

        public CNetRecvMsg() { }
        public T DeSerializeProtocol<T>()
        {
            // Rewinds first, so the payload can be deserialized again after an earlier read left
            // the position at the end.
            m_DataMsg.Position = 0;
            return Serializer.Deserialize<T>(m_DataMsg);
        }

    }
}
