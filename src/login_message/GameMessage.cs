using ProtoBuf;

namespace login_message
{
    /// <summary>
    /// The envelope of every message on the socket: its type and its serialized payload.
    /// </summary>
    [ProtoContract]
    public class GameMessage
    {
        [ProtoMember(1)]
        public uint type;
        [ProtoMember(2)]
        public byte[] data;
    }
}
