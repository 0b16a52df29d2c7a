/*
 * Binds the C# class LuaFramework.DDZCardsInfo into Lua so scripts can create it with New, print
 * it through __tostring, and read and write its CardsType and CardsSize properties. Register
 * builds the binding once, and each static callback then runs when Lua makes the matching call. A
 * callback reads its arguments from the Lua stack and returns how many results it pushed. It turns
 * any .NET exception into a Lua error.
 */
using System;
using LuaInterface;

public class LuaFramework_DDZCardsInfoWrap
{
	
	public static void Register(LuaState L)
	{
		// Every registration must fall between BeginClass and EndClass, because they open and
		// close the class table that the calls fill.
		L.BeginClass(typeof(LuaFramework.DDZCardsInfo), typeof(System.Object));
		L.RegFunction("New", _CreateLuaFramework_DDZCardsInfo);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("CardsType", get_CardsType, set_CardsType);
		L.RegVar("CardsSize", get_CardsSize, set_CardsSize);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_DDZCardsInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object, so New(5) sees a count of 1 and
			// raises a Lua error.
			if (count == 0)
			{
				LuaFramework.DDZCardsInfo obj = new LuaFramework.DDZCardsInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.DDZCardsInfo.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CardsType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds nil, o stays null and the property read throws. The catch then
			// reports the nil-index message instead of the raw exception text.
			LuaFramework.DDZCardsInfo obj = (LuaFramework.DDZCardsInfo)o;
			LuaFramework.DDZCardsType ret = obj.CardsType;
			ToLua.Push(L, ret);
            return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CardsType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CardsSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.DDZCardsInfo obj = (LuaFramework.DDZCardsInfo)o;
			uint ret = obj.CardsSize;
			// A Lua number is a double, so every uint value arrives exact.
			LuaDLL.lua_pushnumber(L, ret);
            return 1;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CardsSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CardsType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.DDZCardsInfo obj = (LuaFramework.DDZCardsInfo)o;
			LuaFramework.DDZCardsType arg0 = (LuaFramework.DDZCardsType)ToLua.CheckObject(L, 2, typeof(LuaFramework.DDZCardsType));
			obj.CardsType = arg0;
            // A setter pushes nothing, so it returns 0.
            return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CardsType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CardsSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.DDZCardsInfo obj = (LuaFramework.DDZCardsInfo)o;
			// luaL_checknumber raises a Lua error when argument 2 is not a number. The cast to
			// uint drops any fraction, so 3.7 is stored as 3.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.CardsSize = arg0;
            return 0;
		}
		catch(Exception e)
		{			
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CardsSize on a nil value" : e.Message);
		}
	}
}
