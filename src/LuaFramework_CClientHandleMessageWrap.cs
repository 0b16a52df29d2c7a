/// <summary>
/// Binds LuaFramework.CClientHandleMessage into a Lua state. Scripts can create an instance,
/// initialise it with a message callback, register Lua functions through AddLuaHandle,
/// AddReconnectHandle and AddDisconnectHandle, trigger the reconnect and disconnect paths, and feed
/// it CNetRecvMsg objects. Every instance-method wrapper takes the object in stack slot 1 as self,
/// checks for an exact argument count, converts the remaining slots to C# types, calls the method
/// and returns 0 because it pushes nothing back. New and OnGetMessageCallback instead push one
/// value and return 1. Any exception thrown during conversion or the call becomes a Lua error.
/// </summary>
public class LuaFramework_CClientHandleMessageWrap {
    public LuaFramework_CClientHandleMessageWrap() {}
    /// <summary>
    /// Functions are registered between BeginClass and EndClass so they land in the
    /// CClientHandleMessage class table. OnGetMessageCallback is exposed there as a factory that
    /// turns Lua functions into the nested delegate type.
    /// </summary>
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(LuaFramework.CClientHandleMessage), typeof(object), null);
        L.RegFunction("InitData", new LuaInterface.LuaCSFunction(InitData));
        L.RegFunction("AddLuaHandle", new LuaInterface.LuaCSFunction(AddLuaHandle));
        L.RegFunction("AddReconnectHandle", new LuaInterface.LuaCSFunction(AddReconnectHandle));
        L.RegFunction("ReconnectHandle", new LuaInterface.LuaCSFunction(ReconnectHandle));
        L.RegFunction("AddDisconnectHandle", new LuaInterface.LuaCSFunction(AddDisconnectHandle));
        L.RegFunction("DisconnectHandle", new LuaInterface.LuaCSFunction(DisconnectHandle));
        L.RegFunction("ClientHandleMessage", new LuaInterface.LuaCSFunction(ClientHandleMessage));
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateLuaFramework_CClientHandleMessage));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.RegFunction("OnGetMessageCallback", new LuaInterface.LuaCSFunction(LuaFramework_CClientHandleMessage_OnGetMessageCallback));
        L.EndClass();
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateLuaFramework_CClientHandleMessage(System.IntPtr L) {
        try {
            // Only zero-argument calls construct. A call such as New(1) gets a count of 1 and
            // raises a Lua error that names the constructor.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 0) {
                LuaFramework.CClientHandleMessage obj = new LuaFramework.CClientHandleMessage();
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            else {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CClientHandleMessage.New");
            }
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int InitData(System.IntPtr L) {
        int result;
        try {
            // Six slots are required: the instance as self plus five method arguments. A Lua call
            // written obj:InitData(a, b, c, d, f) therefore passes exactly six.
            LuaInterface.ToLua.CheckArgsCount(L, 6);
            LuaFramework.CClientHandleMessage obj = (LuaFramework.CClientHandleMessage)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.CClientHandleMessage));
            // The Lua number is read as a double and cast to int, which drops any fraction, so 3.9
            // becomes 3.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            string arg1 = LuaInterface.ToLua.CheckString(L, 3);
            string arg2 = LuaInterface.ToLua.CheckString(L, 4);
            string arg3 = LuaInterface.ToLua.CheckString(L, 5);
            LuaFramework.CClientHandleMessage.OnGetMessageCallback arg4 = null;
            // Slot 6 may hold a plain Lua function, which DelegateFactory wraps into an
            // OnGetMessageCallback. It may also hold a value that CheckObject accepts as that
            // delegate type, such as one returned by the OnGetMessageCallback factory below.
            // Anything else fails the check and becomes a Lua error.
            LuaInterface.LuaTypes funcType7 = LuaInterface.LuaDLL.lua_type(L, 6);
            if(funcType7 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                 arg4 = (LuaFramework.CClientHandleMessage.OnGetMessageCallback)LuaInterface.ToLua.CheckObject(L, 6, typeof(LuaFramework.CClientHandleMessage.OnGetMessageCallback));
            }
            else {
                LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 6);
                arg4 = DelegateFactory.CreateDelegate(typeof(LuaFramework.CClientHandleMessage.OnGetMessageCallback), func) as LuaFramework.CClientHandleMessage.OnGetMessageCallback;
            }
            obj.InitData(arg0, arg1, arg2, arg3, arg4);
            result = 0;
        }
        catch(System.Exception e) {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AddLuaHandle(System.IntPtr L) {
        int result;
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            LuaFramework.CClientHandleMessage obj = (LuaFramework.CClientHandleMessage)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.CClientHandleMessage));
            // The number is truncated into a uint, so 7.5 becomes 7. It is passed together with
            // the value in slot 3, which must be a Lua function.
            uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
            obj.AddLuaHandle(arg0, arg1);
            result = 0;
        }
        catch(System.Exception e) {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AddReconnectHandle(System.IntPtr L) {
        int result;
        try {
            // Takes self plus one Lua function, and the LuaFunction object is handed to the
            // instance unchanged.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.CClientHandleMessage obj = (LuaFramework.CClientHandleMessage)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.CClientHandleMessage));
            LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
            obj.AddReconnectHandle(arg0);
            result = 0;
        }
        catch(System.Exception e) {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ReconnectHandle(System.IntPtr L) {
        int result;
        try {
            // Only self is expected, so any extra argument makes CheckArgsCount fail before the
            // method runs.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CClientHandleMessage obj = (LuaFramework.CClientHandleMessage)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.CClientHandleMessage));
            obj.ReconnectHandle();
            result = 0;
        }
        catch(System.Exception e) {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AddDisconnectHandle(System.IntPtr L) {
        int result;
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.CClientHandleMessage obj = (LuaFramework.CClientHandleMessage)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.CClientHandleMessage));
            LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
            obj.AddDisconnectHandle(arg0);
            result = 0;
        }
        catch(System.Exception e) {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int DisconnectHandle(System.IntPtr L) {
        int result;
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            LuaFramework.CClientHandleMessage obj = (LuaFramework.CClientHandleMessage)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.CClientHandleMessage));
            obj.DisconnectHandle();
            result = 0;
        }
        catch(System.Exception e) {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ClientHandleMessage(System.IntPtr L) {
        int result;
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LuaFramework.CClientHandleMessage obj = (LuaFramework.CClientHandleMessage)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.CClientHandleMessage));
            // Slot 2 must hold an existing GarlaNix.CNetRecvMsg object on the C# side, so a Lua
            // table cannot stand in for it.
            GarlaNix.CNetRecvMsg arg0 = (GarlaNix.CNetRecvMsg)LuaInterface.ToLua.CheckObject(L, 2, typeof(GarlaNix.CNetRecvMsg));
            obj.ClientHandleMessage(arg0);
            result = 0;
        }
        catch(System.Exception e) {
            result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int LuaFramework_CClientHandleMessage_OnGetMessageCallback(System.IntPtr L) {
        try {
            // There are two call forms. With one argument, the Lua function alone backs the
            // delegate. With more arguments, slot 2 must be a table that DelegateFactory binds
            // alongside the function, and any slots after 2 are ignored. A call with no arguments
            // fails at the function check first.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
            if(count == 1) {
                System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(LuaFramework.CClientHandleMessage.OnGetMessageCallback), func);
                // The delegate is pushed as the single result, so it can then be passed as the
                // last argument of InitData.
                LuaInterface.ToLua.Push(L, arg0);
            }
            else {
                LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
                System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(LuaFramework.CClientHandleMessage.OnGetMessageCallback), func, self);
                LuaInterface.ToLua.Push(L, arg0);
            }
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
