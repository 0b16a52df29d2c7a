/// <summary>
/// Exposes LuaFramework.PanelManager to Lua scripts: Register declares the class to the Lua state
/// with Manager as its base, then binds every callback below under a Lua name, plus equality,
/// string conversion and seven property accessors. Each callback reads its arguments from the Lua
/// stack, calls the matching PanelManager member and pushes any result back. Static members take
/// their arguments from stack slot 1 onward, while instance members expect the PanelManager in slot
/// 1 and their arguments from slot 2. Every callback catches all exceptions and reports them to Lua
/// instead of letting them escape.
/// </summary>
public class LuaFramework_PanelManagerWrap
{
	/// <summary>
	/// Must run between the state's own setup and any Lua code that touches PanelManager, because
	/// the names only exist once EndClass has closed the class table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing Manager as the base type lets Lua look up members that PanelManager inherits;
		// the null third argument registers no extra base table.
		L.BeginClass(typeof(LuaFramework.PanelManager), typeof(Manager), null);
		// Each RegFunction ties a Lua-visible name to a static callback; renaming a string here
		// changes the name Lua scripts must call.
		L.RegFunction("SetTargetMinPanel", SetTargetMinPanel);
		L.RegFunction("GetMinTargetDepth", GetMinTargetDepth);
		L.RegFunction("GetMaxTargetDepth", GetMaxTargetDepth);
		L.RegFunction("GetPanelDepthMaxMin", GetPanelDepthMaxMin);
		L.RegFunction("SetLayer", SetLayer);
		L.RegFunction("OpenUI", OpenUI);
		L.RegFunction("CreatePanel", CreatePanel);
		L.RegFunction("ClosePanel", ClosePanel);
		L.RegFunction("CloseAllPanel", CloseAllPanel);
		L.RegFunction("SendUIMsg", SendUIMsg);
		L.RegFunction("HideAllPanel", HideAllPanel);
		L.RegFunction("ShowAllPanel", ShowAllPanel);
		L.RegFunction("HavePanel", HavePanel);
		L.RegFunction("AddTweenAlpha", AddTweenAlpha);
		// Binding __eq makes Lua's == on two PanelManager values go through op_Equality instead of
		// raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses the shared ToLua string conversion, so tostring(panelManager) needs no
		// callback of its own.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter and a setter, making UI_Background_Root readable and writable as a
		// plain field from Lua, e.g. mgr.UI_Background_Root = someTransform.
		L.RegVar("UI_Background_Root", get_UI_Background_Root, set_UI_Background_Root);
		L.RegVar("UI_FullScreen_Root", get_UI_FullScreen_Root, set_UI_FullScreen_Root);
		L.RegVar("UI_PopUp_Root", get_UI_PopUp_Root, set_UI_PopUp_Root);
		L.RegVar("UI_Suspend_Root", get_UI_Suspend_Root, set_UI_Suspend_Root);
		L.RegVar("UI_Loading_Root", get_UI_Loading_Root, set_UI_Loading_Root);
		L.RegVar("UI_Net_Root", get_UI_Net_Root, set_UI_Net_Root);
		// Unlike the six UI roots, which are Transforms, GameSenceRoot is a GameObject, so its
		// setter checks for that type instead.
		L.RegVar("GameSenceRoot", get_GameSenceRoot, set_GameSenceRoot);
		// Closes the class table opened by BeginClass; every RegFunction and RegVar must come
		// before this call.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction callback so it can be handed to native Lua
	/// code, including in ahead-of-time builds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetTargetMinPanel(System.IntPtr L)
	{
		try
		{
			// Rejects any call whose stack does not hold exactly two values, before anything is
			// converted.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// luaL_checknumber yields a double, and the cast drops any fraction toward zero: 3.7
			// becomes 3 and -1.5 becomes -1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.PanelManager.SetTargetMinPanel(arg0, arg1);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any exception, including a failed argument check, is passed to toluaL_exception, and
			// its return value becomes this callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMinTargetDepth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// luaL_checkboolean requires a boolean in slot 2 and fails for other Lua types instead
			// of treating them as true or false.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			int o = LuaFramework.PanelManager.GetMinTargetDepth(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			// Returning 1 tells Lua that one value, the integer just pushed, is the call's result.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMaxTargetDepth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			int o = LuaFramework.PanelManager.GetMaxTargetDepth(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPanelDepthMaxMin(System.IntPtr L)
	{
		try
		{
			// GetPanelDepthMaxMin takes three values: the GameObject and two booleans in slots 2
			// and 3, read in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			UnityEngine.GameObject o = LuaFramework.PanelManager.GetPanelDepthMaxMin(arg0, arg1, arg2);
			// ToLua.Push wraps the returned GameObject for Lua; the caller receives it as the
			// single return value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.PanelManager.SetLayer(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// Instance calls are written mgr:OpenUI(name, flag) in Lua, so the PanelManager itself
			// sits in slot 1 and counts toward the three checked arguments.
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.OpenUI(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreatePanel(System.IntPtr L)
	{
		try
		{
			// Five values in all: the PanelManager, the panel name, the UIType, a Lua callback and
			// a second string.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The UIType enum value is fetched with CheckObject and unboxed by the cast, so slot 3
			// must hold a value ToLua recognizes as that type.
			LuaFramework.UIType arg1 = (LuaFramework.UIType)LuaInterface.ToLua.CheckObject(L, 3, typeof(LuaFramework.UIType));
			// CheckLuaFunction requires a Lua function in slot 4 and wraps it as a LuaFunction
			// that PanelManager can invoke later.
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			obj.CreatePanel(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClosePanel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ClosePanel(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CloseAllPanel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			obj.CloseAllPanel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SendUIMsg(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			// ToVarObject converts whatever Lua value sits in slot 2 with no type check, so the
			// message can be a number, string, table or object.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.SendUIMsg(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HideAllPanel(System.IntPtr L)
	{
		try
		{
			// HideAllPanel takes one string beyond the PanelManager, whereas ShowAllPanel takes
			// none, so the two calls are not symmetric in Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.HideAllPanel(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowAllPanel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			obj.ShowAllPanel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HavePanel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.HavePanel(arg0);
			// The bool result goes back as a Lua boolean, so Lua code can test it directly in an
			// if.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddTweenAlpha(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			// AddTweenAlpha returns the TweenAlpha it produced for the given GameObject, and Push
			// hands that component to Lua as the result.
			TweenAlpha o = obj.AddTweenAlpha(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used without a type check, so a value that is not a UnityEngine.Object
			// fails the cast and lands in the catch block.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null, unlike a plain reference test.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UI_Background_Root(System.IntPtr L)
	{
		// Declared before the try so the catch can see whether the instance was found at all.
		object o = null;

		try
		{
			// Getters skip the argument-count check; slot 1 is the object being indexed, as in
			// mgr.UI_Background_Root.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			// If slot 1 held nil, obj is null and this access throws, which the catch reports in
			// Lua's own wording.
			UnityEngine.Transform ret = obj.UI_Background_Root;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When o is null the message reads like Lua's native nil-index error; otherwise the
			// exception's own message is kept.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_Background_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UI_FullScreen_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform ret = obj.UI_FullScreen_Root;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_FullScreen_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UI_PopUp_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform ret = obj.UI_PopUp_Root;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_PopUp_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UI_Suspend_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform ret = obj.UI_Suspend_Root;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_Suspend_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UI_Loading_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform ret = obj.UI_Loading_Root;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_Loading_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UI_Net_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform ret = obj.UI_Net_Root;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_Net_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameSenceRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			// The only getter whose value is a GameObject rather than a Transform; Push wraps
			// either kind the same way.
			UnityEngine.GameObject ret = obj.GameSenceRoot;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameSenceRoot on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UI_Background_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Setters receive the instance in slot 1 and the new value in slot 2, matching Lua's
			// mgr.Field = value form.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			// CheckUnityObject rejects a value in slot 2 that is not a Transform, so a wrong type
			// fails before the field changes.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			// The assignment happens only after both slots convert, so a failed conversion leaves
			// the field as it was.
			obj.UI_Background_Root = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_Background_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UI_FullScreen_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.UI_FullScreen_Root = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_FullScreen_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UI_PopUp_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.UI_PopUp_Root = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_PopUp_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UI_Suspend_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.UI_Suspend_Root = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_Suspend_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UI_Loading_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.UI_Loading_Root = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_Loading_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UI_Net_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.UI_Net_Root = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UI_Net_Root on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_GameSenceRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)o;
			// GameSenceRoot takes a GameObject, so passing a Transform here fails the check even
			// though the UI root setters accept one.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.GameSenceRoot = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// As with the other accessors, a nil instance yields the nil-index message and any
			// other failure keeps the exception's text.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameSenceRoot on a nil value" : e.Message);
		}
	}
}
