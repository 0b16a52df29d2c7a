// Stand-in for tolua's LuaInterface.LuaDLL (the raw Lua calls the wraps make), LuaTypes,
// LuaCSFunction and MonoPInvokeCallbackAttribute, on KeraLua. luaL_throw and toluaL_exception do
// not longjmp: they return the sentinel and the message, which the Lua wrapper raises.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)Lua.FromIntPtr(L).Type(idx);
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return Lua.FromIntPtr(L).ToNumber(idx);
        }

        /// <summary>Whole numbers go to Lua as integers, so 3 prints as "3", not "3.0".</summary>
        public static void lua_pushnumber(IntPtr L, double n)
        {
            Lua l = Lua.FromIntPtr(L);
            if (n == Math.Floor(n) && Math.Abs(n) < 9.2e18)
            {
                l.PushInteger((long)n);
            }
            else
            {
                l.PushNumber(n);
            }
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        public static void tolua_pushint64(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            Lua.FromIntPtr(L).PushString(s);
        }

        /// <summary>The first size bytes as a Lua string, byte for byte (ByteBuffer wrap).</summary>
        public static void lua_pushlstring(IntPtr L, byte[] str, int size)
        {
            Lua.FromIntPtr(L).PushBuffer(size == str.Length ? str : str[..size]);
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            Lua.FromIntPtr(L).PushBoolean(b);
        }

        public static int lua_isuserdata(IntPtr L, int idx)
        {
            return Lua.FromIntPtr(L).IsUserData(idx) ? 1 : 0;
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            double? n = Lua.FromIntPtr(L).ToNumberX(idx);
            if (n == null)
            {
                // Where tolua's luaL_checknumber raises a Lua error, this throws a C# exception
                // instead. The catch that LuaState.PushWrapped puts around each registered
                // function turns that exception into the sentinel and the message.
                throw ToLua.ArgError(L, idx, "number");
            }
            return n.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(idx) != LuaType.Boolean)
            {
                throw ToLua.ArgError(L, idx, "boolean");
            }
            return l.ToBoolean(idx);
        }

        public static int luaL_throw(IntPtr L, string msg)
        {
            Lua l = Lua.FromIntPtr(L);
            l.PushLightUserData(LuaState.Sentinel);
            l.PushString(msg);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            return luaL_throw(L, msg ?? e.Message);
        }
    }
}
