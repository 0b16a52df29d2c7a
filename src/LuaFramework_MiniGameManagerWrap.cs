/*
 * Exposes LuaFramework.MiniGameManager to Lua with three scene methods and an equality operator.
 * No New entry is registered, so Lua can only use instances handed to it from C#. Members not
 * found here resolve through the Manager binding named as the base type. Each scene callback takes
 * only self and pushes nothing.
 */
using System;

public class LuaFramework_MiniGameManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.MiniGameManager), typeof(Manager));
		L.RegFunction("InitScene", InitScene);
		L.RegFunction("DestoryScene", DestoryScene);
		L.RegFunction("ShowShenHe", ShowShenHe);
		// Binding __eq lets Lua's == operator on these objects run op_Equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitScene(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.MiniGameManager obj = (LuaFramework.MiniGameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.MiniGameManager));
			obj.InitScene();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DestoryScene(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.MiniGameManager obj = (LuaFramework.MiniGameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.MiniGameManager));
			obj.DestoryScene();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowShenHe(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.MiniGameManager obj = (LuaFramework.MiniGameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.MiniGameManager));
			obj.ShowShenHe();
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
			// ToObject is used here instead of CheckObject, so any value is accepted and a value
			// that is not a UnityEngine.Object fails in the cast and is reported through the catch
			// below.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The operands are typed as UnityEngine.Object, so Unity's overloaded == decides the
			// result, not plain reference identity.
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
