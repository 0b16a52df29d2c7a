namespace LuaFramework
{
    /// <summary>
    /// The layer a panel belongs to; Lua turns numbers into these with IntToEnum, so the values
    /// stay 0..5 in this order.
    /// </summary>
    public enum UIType
    {
        UI_Background,
        UI_FullScreen,
        UI_PopUp,
        UI_Suspend,
        UI_Loading,
        UI_Net,
    }
}
