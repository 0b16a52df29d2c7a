/*
 * Exposes LuaFramework.LuaNetManager to Lua through ToLua. Register binds each static callback to
 * a Lua-side name between BeginClass and EndClass. Every callback reads self from stack slot 1 and
 * its arguments from the slots after it, calls the managed method, and pushes any result. It
 * returns how many values it pushed, and a C# exception is handed to toluaL_exception instead of
 * escaping into native Lua code.
 */
using System;

public class LuaFramework_LuaNetManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The second type makes Lua look up members it does not find here in the
		// Singleton<LuaNetManager> binding.
		L.BeginClass(typeof(LuaFramework.LuaNetManager), typeof(Singleton<LuaFramework.LuaNetManager>));
		L.RegFunction("GetNetDelay", GetNetDelay);
		L.RegFunction("AddServer", AddServer);
		L.RegFunction("SendMessage", SendMessage);
		L.RegFunction("RemoveServer", RemoveServer);
		// Lua calls the constructor as LuaNetManager.New(), which maps to the callback below.
		L.RegFunction("New", _CreateLuaFramework_LuaNetManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLuaFramework_LuaNetManager(IntPtr L)
	{
		try
		{
				int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only an empty argument list is accepted, so New(x) with any argument raises a Lua
			// error instead of building an object.
			if (count == 0)
			{
				LuaFramework.LuaNetManager obj = new LuaFramework.LuaNetManager();
				LuaInterface.ToLua.PushObject(L, obj);
				// The return value tells Lua that one value, the new object, was pushed.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.LuaNetManager.New");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNetDelay(IntPtr L)
	{
		try
		{
			// One slot holds only self, so this is called with colon syntax and no arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaNetManager obj = (LuaFramework.LuaNetManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaNetManager));
			System.Single o = obj.GetNetDelay();
			// The float is widened to a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddServer(IntPtr L)
	{
		try
		{
			// The eight slots are self plus the seven arguments passed to AddServer.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			LuaFramework.LuaNetManager obj = (LuaFramework.LuaNetManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaNetManager));
			// The cast truncates toward zero, so a Lua value of 3.7 arrives as 3.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.UInt16 arg2 = (System.UInt16)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
			System.String arg5 = LuaInterface.ToLua.CheckString(L, 7);
			System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			System.Boolean o = obj.AddServer(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			LuaFramework.LuaNetManager obj = (LuaFramework.LuaNetManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaNetManager));
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckObject rejects a slot that does not hold a ByteBuffer before the call is made.
			LuaFramework.ByteBuffer arg1 = (LuaFramework.ByteBuffer)LuaInterface.ToLua.CheckObject(L, 3, typeof(LuaFramework.ByteBuffer));
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Object[] arg3 = LuaInterface.ToLua.CheckObjectArray(L, 5);
			System.Boolean o = obj.SendMessage(arg0,arg1,arg2,arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveServer(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaNetManager obj = (LuaFramework.LuaNetManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaNetManager));
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveServer(arg0);
			// Zero results, because RemoveServer returns nothing to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
