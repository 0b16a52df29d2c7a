/*
 * Lua binding for VoiceManager that binds StartRecord, StopRecord, CancelRecord, PlaySoundFromUrl,
 * equality and tostring on the class. Each binding checks the argument count, takes the instance
 * from stack index 1 and forwards to the C# method. It returns how many values it pushed, and any
 * exception becomes a Lua error via toluaL_exception.
 */
using System;

/// <summary>
/// Exposes VoiceManager to Lua, with Manager registered as its base type.
/// </summary>
public class LuaFramework_VoiceManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.VoiceManager), typeof(Manager));
		L.RegFunction("StartRecord", StartRecord);
		L.RegFunction("StopRecord", StopRecord);
		L.RegFunction("CancelRecord", CancelRecord);
		L.RegFunction("PlaySoundFromUrl", PlaySoundFromUrl);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartRecord(IntPtr L)
	{
		try
		{
			// The callback that gets the uploaded clip's URL is optional, as in C#.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A count of 1 is the instance alone, and 2 adds the callback, which CheckLuaFunction
			// requires to be a function. Any other count raises a Lua error.
			if (count == 1)
			{
				LuaFramework.VoiceManager obj = (LuaFramework.VoiceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.VoiceManager));
				obj.StartRecord();
				return 0;
			}
			else if (count == 2)
			{
				LuaFramework.VoiceManager obj = (LuaFramework.VoiceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.VoiceManager));
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
				obj.StartRecord(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.VoiceManager.StartRecord");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopRecord(IntPtr L)
	{
		try
		{
			// Only the instance is accepted, so any extra argument from Lua fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.VoiceManager obj = (LuaFramework.VoiceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.VoiceManager));
			obj.StopRecord();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CancelRecord(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.VoiceManager obj = (LuaFramework.VoiceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.VoiceManager));
			obj.CancelRecord();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlaySoundFromUrl(IntPtr L)
	{
		try
		{
			// The instance, the URL string and the callback are all required here, unlike
			// StartRecord's optional callback.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.VoiceManager obj = (LuaFramework.VoiceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.VoiceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.PlaySoundFromUrl(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object is treated as
			// equal to null. A non-Unity argument fails the cast above and is reported to Lua.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One value, the boolean, is left on the stack for Lua.
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
