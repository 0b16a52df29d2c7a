namespace GarlaNix
{
    /// <summary>
    /// What a CNetWorkGlobal reports to its state listener, with the ip and port given to Connect.
    /// </summary>
    public enum EClientNetWorkState
    {
        E_CNWS_ON_CONNECTED_FAILED,
        E_CNWS_ON_DISCONNECTED,
    }
}
