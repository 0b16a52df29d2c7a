namespace GarlaNix
{
    /// <summary>
    /// Receives each decoded message on the thread that pumps CNetWorkGlobal.Update.
    /// </summary>
    public interface ILogicHandleMessage
    {
        void ClientHandleMessage(CNetRecvMsg msg);
    }
}
