namespace GarlaNix
{
    /// <summary>
    /// Receives each frame read from the socket: data holds one serialized
    /// login_message.GameMessage.
    /// </summary>
    public interface IReaderHandleMessage
    {
        void HandleMessage(int msgID, int dataType, System.IO.MemoryStream data);
    }
}
