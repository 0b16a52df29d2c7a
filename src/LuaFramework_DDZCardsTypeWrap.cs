/*
 * Exposes the LuaFramework.DDZCardsType enum to Lua as a table of named, read-only values plus an
 * IntToEnum converter. Register opens the enum table and adds one getter per member. Each getter
 * pushes its fixed enum value onto the Lua stack. IntToEnum covers the other direction, turning a
 * plain number from Lua into the enum type. Lua code can then compare card types against named
 * members rather than raw integers.
 */
using System;
using LuaInterface;

public class LuaFramework_DDZCardsTypeWrap
{
	
	public static void Register(LuaState L)
	{
		// Enum members must be registered between BeginEnum and EndEnum, which open and close the
		// enum's table.
		L.BeginEnum(typeof(LuaFramework.DDZCardsType));
		// A null setter makes the member read-only, so Lua code cannot assign to DDZCardsType.NULL
		// or to any other member.
		L.RegVar("NULL", get_NULL, null);
		L.RegVar("ONE", get_ONE, null);
		L.RegVar("TWO", get_TWO, null);
		L.RegVar("THREE", get_THREE, null);
		L.RegVar("BOMB", get_BOMB, null);
		L.RegVar("ROCKET", get_ROCKET, null);
		L.RegVar("THREE_AND_ONE", get_THREE_AND_ONE, null);
		L.RegVar("THREE_AND_TWO", get_THREE_AND_TWO, null);
		L.RegVar("FOUR_AND_ONES", get_FOUR_AND_ONES, null);
		L.RegVar("FOUR_AND_TWOS", get_FOUR_AND_TWOS, null);
		L.RegVar("JUNKO", get_JUNKO, null);
		L.RegVar("JUNKO_TWO", get_JUNKO_TWO, null);
		L.RegVar("JUNKO_THREE", get_JUNKO_THREE, null);
		L.RegVar("AIRPLANE_ONE", get_AIRPLANE_ONE, null);
		L.RegVar("AIRPLANE_TWO", get_AIRPLANE_TWO, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NULL(IntPtr L)
	{
		// Each getter pushes exactly one enum value and returns 1 to report that single result.
		ToLua.Push(L, LuaFramework.DDZCardsType.NULL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ONE(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.ONE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TWO(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.TWO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_THREE(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.THREE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BOMB(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.BOMB);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ROCKET(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.ROCKET);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_THREE_AND_ONE(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.THREE_AND_ONE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_THREE_AND_TWO(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.THREE_AND_TWO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FOUR_AND_ONES(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.FOUR_AND_ONES);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FOUR_AND_TWOS(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.FOUR_AND_TWOS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JUNKO(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.JUNKO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JUNKO_TWO(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.JUNKO_TWO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JUNKO_THREE(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.JUNKO_THREE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AIRPLANE_ONE(IntPtr L)
	{
		ToLua.Push(L, LuaFramework.DDZCardsType.AIRPLANE_ONE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AIRPLANE_TWO(IntPtr L)
	{
		// The last member is handled like every other one, and a new enum member needs both a
		// getter here and a RegVar call in Register.
		ToLua.Push(L, LuaFramework.DDZCardsType.AIRPLANE_TWO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for an argument that is not a number, and the int cast drops any
		// fraction, so 2.9 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// C# enum casts do not check the value, so any integer passes through even when no named
		// member matches it.
		LuaFramework.DDZCardsType o = (LuaFramework.DDZCardsType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
