/*
 * Hands one Lua state to each wrap class's Register method in turn. LuaManager.InitStart calls
 * Bind on each new state right after Start, so every restart of the state binds again.
 */
using LuaInterface;

/// <summary>
/// Registers every Lua binding in the build with a Lua state.
/// </summary>
public static class LuaBinder
{
    /// <summary>
    /// L must already be started, as InitStart does before calling here; every call below works on
    /// this same state, in the order listed.
    /// </summary>
    public static void Bind(LuaState L)
    {
        InterFaceWrap.Register(L);
        LocalDataWrap.Register(L);
        LuaDebugToolWrap.Register(L);
        LuaFramework_ByteBufferWrap.Register(L);
        LuaFramework_CClientHandleMessageWrap.Register(L);
        LuaFramework_DDZ_AlgorithmsWrap.Register(L);
        LuaFramework_DDZCardsInfoWrap.Register(L);
        LuaFramework_DDZCardsTypeWrap.Register(L);
        LuaFramework_LuaNetManagerWrap.Register(L);
        LuaFramework_MiniGameManagerWrap.Register(L);
        LuaFramework_PanelManagerWrap.Register(L);
        LuaFramework_SceneManagerWrap.Register(L);
        LuaFramework_UITypeWrap.Register(L);
        LuaFramework_UpdateManagerWrap.Register(L);
        LuaFramework_UtilWrap.Register(L);
        LuaFramework_VoiceManagerWrap.Register(L);
        Singleton_LuaFramework_LuaNetManagerWrap.Register(L);
        SymjCtrlWrap.Register(L);
        TimerToolWrap.Register(L);
        UIEmojiLabelWrap.Register(L);
        UnityEngine_GameObjectWrap.Register(L);
    }
}
