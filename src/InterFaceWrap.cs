/*
 * Exposes the InterFace component to Lua through the tolua runtime by registering one static C
 * function per Lua-visible member under the InterFace class table. Every call from Lua arrives
 * with its arguments on the Lua stack, is checked for count and type, is converted to C# values,
 * and is forwarded to the InterFace instance in slot 1 (or, for GetScreenRect, to a static
 * method). Any result is pushed back and counted in the return value. Exceptions are turned into
 * Lua errors instead of crossing the native boundary, and Register must run on a LuaState before
 * Lua code can reach any of these entries.
 */
using LuaInterface;

public class InterFaceWrap
{
	/// <summary>
	/// Builds the Lua class table for InterFace; the string keys given here are the names Lua
	/// scripts call, so renaming a key breaks every script that uses the old name, while renaming
	/// the C# method only needs this table updated.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing MonoBehaviour as the base type links this class table to the base class's table,
		// so members registered for the base stay reachable from InterFace objects; every
		// registration up to EndClass lands in this class.
		L.BeginClass(typeof(InterFace), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("InitPush", InitPush);
		L.RegFunction("AddPush", AddPush);
		L.RegFunction("GetIPv6", GetIPv6);
		L.RegFunction("needRoomId", needRoomId);
		L.RegFunction("GetRoomID", GetRoomID);
		L.RegFunction("JoinRoom", JoinRoom);
		L.RegFunction("SetWXJoinCallBack", SetWXJoinCallBack);
		L.RegFunction("WeChatInstalled", WeChatInstalled);
		L.RegFunction("WXLogin", WXLogin);
		L.RegFunction("XLLogin", XLLogin);
		L.RegFunction("GetPlatformIconUrl", GetPlatformIconUrl);
		L.RegFunction("WXLoginOpenId", WXLoginOpenId);
		L.RegFunction("WXLoginToken", WXLoginToken);
		L.RegFunction("WXLoginUnionid", WXLoginUnionid);
		L.RegFunction("WXLoginNickNmame", WXLoginNickNmame);
		L.RegFunction("WXLoginSex", WXLoginSex);
		L.RegFunction("WXLoginCallback", WXLoginCallback);
		L.RegFunction("XLLoginOpenId", XLLoginOpenId);
		L.RegFunction("XLLoginToken", XLLoginToken);
		L.RegFunction("XLLoginNickNmame", XLLoginNickNmame);
		L.RegFunction("XLLoginSex", XLLoginSex);
		L.RegFunction("XLLoginCallback", XLLoginCallback);
		L.RegFunction("LoginErro", LoginErro);
		L.RegFunction("OnShareImage", OnShareImage);
		L.RegFunction("OnSendImage", OnSendImage);
		L.RegFunction("TakeScreenShotAndShare", TakeScreenShotAndShare);
		L.RegFunction("GetScreenRect", GetScreenRect);
		L.RegFunction("OnSendWeb", OnSendWeb);
		L.RegFunction("OnSendMiniProgram", OnSendMiniProgram);
		L.RegFunction("testShare", testShare);
		L.RegFunction("WXSendCallback", WXSendCallback);
		L.RegFunction("WXPayStart", WXPayStart);
		L.RegFunction("PayCallBack", PayCallBack);
		L.RegFunction("CopyToClipboard", CopyToClipboard);
		L.RegFunction("CrashCheck", CrashCheck);
		L.RegFunction("StartGetLocationInfo", StartGetLocationInfo);
		L.RegFunction("XLSendCallback", XLSendCallback);
		L.RegFunction("OnSendXianLiaoDo", OnSendXianLiaoDo);
		L.RegFunction("StartLocation", StartLocation);
		L.RegFunction("LocationCallback", LocationCallback);
		L.RegFunction("Locationend", Locationend);
		// Installed as the __eq metamethod, so Lua's == on two wrapped objects runs op_Equality
		// instead of comparing the userdata references.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses the shared tolua helper rather than a class-specific function, so
		// tostring() on an InterFace gives the generic object text.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The null setter makes Instance read-only from Lua; assigning to it from a script raises
		// an error instead of changing the C# value.
		L.RegVar("Instance", get_Instance, null);
		// Closes the class opened by BeginClass; another BeginClass without this call would leave
		// registrations nested in the wrong table.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native-callable Lua C function, which
	/// ahead-of-time compiled builds need in order to hand it to the Lua runtime; every wrapper
	/// below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitPush(System.IntPtr L)
	{
		// Each wrapper wraps its body so that a C# exception, including the ones thrown by the
		// Check helpers, becomes a Lua error rather than unwinding through native Lua frames.
		try
		{
			// The expected count includes the self argument, so a colon call obj:InitPush() passes
			// exactly one value; a dot call without obj fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error when slot 1 is not an InterFace, so the cast after it
			// cannot fail on a wrong type.
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			obj.InitPush();
			// Returning 0 tells Lua that no result values were pushed, so the Lua call yields
			// nothing.
			return 0;
		}
		catch(System.Exception e)
		{
			// toluaL_exception reports the exception to the Lua side as an error; its return value
			// is handed back as the function result because the Lua runtime expects an int here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddPush(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and the cast drops the fraction, so a Lua value of
			// 2.9 arrives as 2 and -1.5 as -1; a non-number in slot 3 raises an error before
			// AddPush runs.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.AddPush(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetIPv6(System.IntPtr L)
	{
		try
		{
			// Three slots: the instance followed by two strings, which are read positionally as
			// the two arguments in the same order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string o = obj.GetIPv6(arg0,arg1);
			// The returned string is pushed as the single Lua result, so the Lua caller receives
			// it directly as the call's value.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int needRoomId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			// CheckLuaFunction wraps the Lua function in a LuaFunction reference object, which
			// lets the C# side invoke it after this wrapper has returned; a non-function in slot 2
			// raises an error.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.needRoomId(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRoomID(System.IntPtr L)
	{
		try
		{
			// One string after self; GetRoomID, JoinRoom and the single-string methods further
			// down all share this two-slot shape.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.GetRoomID(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int JoinRoom(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.JoinRoom(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetWXJoinCallBack(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.SetWXJoinCallBack(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WeChatInstalled(System.IntPtr L)
	{
		try
		{
			// Takes only the instance and returns one boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			bool o = obj.WeChatInstalled();
			// The C# bool becomes a Lua boolean, so scripts can test the result directly in an if.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXLogin(System.IntPtr L)
	{
		try
		{
			// Four slots: the instance plus three Lua functions taken in positional order, so
			// swapping them in the script swaps which function the C# method receives as each
			// argument.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			// The boolean returned by the instance method is the only value sent back; the three
			// functions go in as references.
			bool o = obj.WXLogin(arg0,arg1,arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XLLogin(System.IntPtr L)
	{
		try
		{
			// Same shape as the WXLogin wrapper: the instance, three functions and one boolean
			// result.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			bool o = obj.XLLogin(arg0,arg1,arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPlatformIconUrl(System.IntPtr L)
	{
		try
		{
			// A string followed by a function; the function is checked as slot 3, so passing nil
			// there is an error rather than an omitted argument.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.GetPlatformIconUrl(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXLoginOpenId(System.IntPtr L)
	{
		try
		{
			// These string-taking entries forward one checked string to the same-named instance
			// method and push nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WXLoginOpenId(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXLoginToken(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WXLoginToken(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXLoginUnionid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WXLoginUnionid(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXLoginNickNmame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WXLoginNickNmame(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXLoginSex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WXLoginSex(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXLoginCallback(System.IntPtr L)
	{
		try
		{
			// Also a single string after self; Lua scripts can call this directly with a string as
			// well.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WXLoginCallback(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XLLoginOpenId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.XLLoginOpenId(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XLLoginToken(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.XLLoginToken(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XLLoginNickNmame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.XLLoginNickNmame(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XLLoginSex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.XLLoginSex(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XLLoginCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.XLLoginCallback(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoginErro(System.IntPtr L)
	{
		try
		{
			// Two slots, a string after self; a number in slot 2 is accepted only if CheckString
			// converts it, otherwise an error is raised.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.LoginErro(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnShareImage(System.IntPtr L)
	{
		try
		{
			// Five slots: two strings, then two functions, with no return value.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 5);
			obj.OnShareImage(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSendImage(System.IntPtr L)
	{
		try
		{
			// Six slots; the trailing string sits after the two functions, so scripts must pass it
			// last, for example obj:OnSendImage(a, b, f1, f2, s).
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			// Forwards all five converted values and returns the method's boolean as the single
			// Lua result.
			bool o = obj.OnSendImage(arg0,arg1,arg2,arg3,arg4);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TakeScreenShotAndShare(System.IntPtr L)
	{
		try
		{
			// Seven slots: a UIWidget, a string, three functions and a final string, read in that
			// order.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			// CheckUnityObject requires slot 2 to hold a UIWidget wrapper; any other object or nil
			// raises an error.
			UIWidget arg0 = (UIWidget)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UIWidget));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 5);
			LuaInterface.LuaFunction arg4 = LuaInterface.ToLua.CheckLuaFunction(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			obj.TakeScreenShotAndShare(arg0,arg1,arg2,arg3,arg4,arg5);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetScreenRect(System.IntPtr L)
	{
		try
		{
			// GetScreenRect is static on InterFace, so there is no self slot and the widget is
			// slot 1; Lua calls it as InterFace.GetScreenRect(widget).
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIWidget arg0 = (UIWidget)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UIWidget));
			UnityEngine.Rect o = InterFace.GetScreenRect(arg0);
			// PushValue sends the Rect to Lua as a value type conversion rather than a reference
			// to the C# struct.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSendWeb(System.IntPtr L)
	{
		try
		{
			// OnSendWeb is overloaded, so the wrapper reads the raw argument count instead of
			// demanding a fixed one and picks an overload by count and slot types.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Five slots select the four-argument overload; CheckTypes tests every slot from 1
			// onward against the listed types before anything is converted.
			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(InterFace), typeof(string), typeof(string), typeof(LuaInterface.LuaFunction), typeof(LuaInterface.LuaFunction)))
			{
				// The unchecked To* readers are used here because CheckTypes has already matched
				// every slot's type.
				InterFace obj = (InterFace)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.ToLuaFunction(L, 5);
				bool o = obj.OnSendWeb(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(InterFace), typeof(string), typeof(string), typeof(LuaInterface.LuaFunction), typeof(LuaInterface.LuaFunction), typeof(LuaInterface.LuaTable)))
			{
				// Six slots whose last value is a table select the LuaTable overload; this test
				// runs before the string variant, so a six-argument call with a table in slot 6
				// always lands here.
				InterFace obj = (InterFace)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.ToLuaFunction(L, 5);
				LuaInterface.LuaTable arg4 = LuaInterface.ToLua.ToLuaTable(L, 6);
				bool o = obj.OnSendWeb(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(InterFace), typeof(string), typeof(string), typeof(LuaInterface.LuaFunction), typeof(LuaInterface.LuaFunction), typeof(string)))
			{
				// Six slots ending in a string select the string overload; with count 6, any
				// slot-6 type other than table or string falls through to the error branch.
				InterFace obj = (InterFace)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.ToLuaFunction(L, 5);
				string arg4 = LuaInterface.ToLua.ToString(L, 6);
				bool o = obj.OnSendWeb(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(InterFace), typeof(string), typeof(string), typeof(LuaInterface.LuaFunction), typeof(LuaInterface.LuaFunction), typeof(string), typeof(string)))
			{
				// Seven slots: both trailing values must be strings for this overload.
				InterFace obj = (InterFace)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.ToLuaFunction(L, 5);
				string arg4 = LuaInterface.ToLua.ToString(L, 6);
				string arg5 = LuaInterface.ToLua.ToString(L, 7);
				bool o = obj.OnSendWeb(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 8 && TypeChecker.CheckTypes(L, 1, typeof(InterFace), typeof(string), typeof(string), typeof(LuaInterface.LuaFunction), typeof(LuaInterface.LuaFunction), typeof(System.Int32), typeof(string), typeof(string)))
			{
				// Eight slots, where slot 6 must pass the Int32 check and is followed by two
				// strings.
				InterFace obj = (InterFace)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.ToLuaFunction(L, 5);
				// lua_tonumber returns a double and the cast truncates, so 3.7 in slot 6 is passed
				// as 3.
				int arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				string arg5 = LuaInterface.ToLua.ToString(L, 7);
				string arg6 = LuaInterface.ToLua.ToString(L, 8);
				bool o = obj.OnSendWeb(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Reached when no count-and-type combination matches, for example four arguments
				// or a number where a string is expected; the call fails with this message.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: InterFace.OnSendWeb");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSendMiniProgram(System.IntPtr L)
	{
		try
		{
			// Six slots: a string, two functions, a table, then a string, with the boolean result
			// pushed back.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			// CheckLuaTable requires slot 5 to be a table and wraps it as a LuaTable reference for
			// the C# method.
			LuaInterface.LuaTable arg3 = LuaInterface.ToLua.CheckLuaTable(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			bool o = obj.OnSendMiniProgram(arg0,arg1,arg2,arg3,arg4);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int testShare(System.IntPtr L)
	{
		try
		{
			// Takes only the instance; no values go in or come back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			obj.testShare();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXSendCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WXSendCallback(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WXPayStart(System.IntPtr L)
	{
		try
		{
			// Five slots: three strings, then one function, in that positional order.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 5);
			obj.WXPayStart(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PayCallBack(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PayCallBack(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CopyToClipboard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.CopyToClipboard(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CrashCheck(System.IntPtr L)
	{
		try
		{
			// Takes only the instance and pushes nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			obj.CrashCheck();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartGetLocationInfo(System.IntPtr L)
	{
		try
		{
			// One function after self, passed on as a LuaFunction reference.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.StartGetLocationInfo(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XLSendCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.XLSendCallback(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSendXianLiaoDo(System.IntPtr L)
	{
		try
		{
			// Six slots, mirroring the table form of OnSendWeb but checked strictly, so there is
			// no overload fallback here.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 5);
			// The table in slot 6 is required; a missing or non-table value raises an error
			// instead of selecting another form.
			LuaInterface.LuaTable arg4 = LuaInterface.ToLua.CheckLuaTable(L, 6);
			bool o = obj.OnSendXianLiaoDo(arg0,arg1,arg2,arg3,arg4);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartLocation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.StartLocation(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LocationCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.LocationCallback(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Locationend(System.IntPtr L)
	{
		try
		{
			// Takes only the instance and returns nothing.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			InterFace obj = (InterFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(InterFace));
			obj.Locationend();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Exactly two slots, which is how Lua always invokes __eq.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here; a value that is not a UnityEngine.Object makes the
			// cast throw, which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == operator, which also treats a destroyed object as
			// equal to null, so the result can differ from plain reference equality.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// Pushes the static Instance value each time the property is read, so Lua always sees
			// the current value rather than a copy taken when Register ran.
			LuaInterface.ToLua.Push(L, InterFace.Instance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
