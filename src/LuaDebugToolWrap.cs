/// <summary>
/// Exposes LuaDebugTool to Lua scripts. Register installs a class table with two entry points: New
/// builds an instance, and getUserDataInfo passes any Lua value to LuaDebugTool.getUserDataInfo and
/// pushes the returned list back. Each callback returns how many values it left on the Lua stack,
/// and turns any C# exception into a Lua error through toluaL_exception.
/// </summary>
public class LuaDebugToolWrap {
    public LuaDebugToolWrap() {}
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(LuaDebugTool), typeof(object), null);
        L.RegFunction("getUserDataInfo", new LuaInterface.LuaCSFunction(getUserDataInfo));
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateLuaDebugTool));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.EndClass();
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateLuaDebugTool(System.IntPtr L) {
        try {
            // Only a call with no arguments constructs. Any argument, even an explicit nil, makes
            // the count nonzero and raises a Lua error instead.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 0) {
                LuaDebugTool obj = new LuaDebugTool();
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            else {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaDebugTool.New");
            }
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int getUserDataInfo(System.IntPtr L) {
        object obj;
        System.Collections.Generic.List<LuaValueInfo> o;
        int result;
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // ToVarObject converts whatever sits in slot 1 rather than checking for one type, so a
            // value of any Lua type is forwarded.
            obj = LuaInterface.ToLua.ToVarObject(L, 1);
            o = LuaDebugTool.getUserDataInfo(obj);
            LuaInterface.ToLua.PushObject(L, o);
            result = 1;
        }
        catch(System.Exception e) {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
}
