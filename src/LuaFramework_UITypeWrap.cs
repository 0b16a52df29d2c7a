/*
 * Exposes the UIType enum to Lua through the LuaState binding. Register opens an enum table, binds
 * each named value to a getter, and adds IntToEnum before closing the table. Each getter pushes
 * one value and returns 1, the count of Lua results.
 */
using System;
using LuaInterface;

public class LuaFramework_UITypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(LuaFramework.UIType));
		// Passing null as the setter leaves these values read-only from Lua.
		L.RegVar("UI_Background", get_UI_Background, null);
		L.RegVar("UI_FullScreen", get_UI_FullScreen, null);
		L.RegVar("UI_PopUp", get_UI_PopUp, null);
		L.RegVar("UI_Suspend", get_UI_Suspend, null);
		L.RegVar("UI_Loading", get_UI_Loading, null);
		L.RegVar("UI_Net", get_UI_Net, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UI_Background(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.UIType.UI_Background);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UI_FullScreen(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.UIType.UI_FullScreen);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UI_PopUp(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.UIType.UI_PopUp);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UI_Suspend(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.UIType.UI_Suspend);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UI_Loading(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.UIType.UI_Loading);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UI_Net(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.UIType.UI_Net);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The first Lua argument is read as a number, and the cast truncates it, so 2.7 becomes 2.
		// No range check follows, so numbers outside the named values still become a UIType.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		LuaFramework.UIType o = (LuaFramework.UIType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
