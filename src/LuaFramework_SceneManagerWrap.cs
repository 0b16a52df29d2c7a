/*
 * Lua binding for SceneManager that binds CreateScene, CloseScene, equality and tostring on the
 * class. Each binding reads its arguments from the Lua stack, with the instance at index 1, and
 * calls the C# method. It returns how many values it pushed, and any exception becomes a Lua error
 * through toluaL_exception.
 */
using System;

/// <summary>
/// Exposes SceneManager to Lua, with Manager registered as its base type.
/// </summary>
public class LuaFramework_SceneManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.SceneManager), typeof(Manager));
		L.RegFunction("CreateScene", CreateScene);
		L.RegFunction("CloseScene", CloseScene);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateScene(IntPtr L)
	{
		try
		{
			// The callback and the script path are optional, as in C#.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The stack size picks the overload. 2 is the instance and the scene name, 3 adds the
			// callback, and 4 adds the script path. Any other count raises a Lua error.
			if (count == 2)
			{
				LuaFramework.SceneManager obj = (LuaFramework.SceneManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SceneManager));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.CreateScene(arg0);
				// This is the number of values pushed for Lua, and CreateScene pushes none.
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.SceneManager obj = (LuaFramework.SceneManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SceneManager));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				obj.CreateScene(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.SceneManager obj = (LuaFramework.SceneManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SceneManager));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				obj.CreateScene(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.SceneManager.CreateScene");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseScene(IntPtr L)
	{
		try
		{
			// The call takes exactly the instance and the scene name. The check throws on any
			// other count, and the catch passes that to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.SceneManager obj = (LuaFramework.SceneManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SceneManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.CloseScene(arg0);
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
			// This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object
			// as equal to null. An argument that is not a Unity object fails the cast above and is
			// reported to Lua as an error.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
