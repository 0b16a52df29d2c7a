/*
 * Lets Lua scripts drive an UpdateManager through the tolua binding layer. Register builds a Lua
 * class table for the type, with Manager as its base, and maps each Lua-visible name to one of the
 * static callbacks below. Each callback reads its arguments from the Lua stack at L, calls the
 * managed UpdateManager, pushes any result and returns how many values it pushed. Exceptions are
 * caught and turned into Lua errors with toluaL_exception, so they do not unwind across the native
 * call. Events are exposed as read/write fields: the getter hands Lua an EventObject naming the
 * event, and the setter accepts an EventObject carrying an Add or Sub operation and a Lua
 * function, which it subscribes or unsubscribes.
 */
using System;
using LuaInterface;

public class LuaFramework_UpdateManagerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they
	/// fill the class table that BeginClass opens. RegVar pairs a getter with a setter, so reading
	/// or assigning the field in Lua runs those callbacks.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing Manager as the base type means Lua lookups for members not registered here
		// continue into the bindings for Manager.
		L.BeginClass(typeof(LuaFramework.UpdateManager), typeof(Manager), null);
		L.RegFunction("InitScene", new LuaCSFunction(LuaFramework_UpdateManagerWrap.InitScene));
		L.RegFunction("DestoryScene", new LuaCSFunction(LuaFramework_UpdateManagerWrap.DestoryScene));
		L.RegFunction("CheckExtractResource", new LuaCSFunction(LuaFramework_UpdateManagerWrap.CheckExtractResource));
		L.RegFunction("Relogin", new LuaCSFunction(LuaFramework_UpdateManagerWrap.Relogin));
		L.RegFunction("SaveTexture", new LuaCSFunction(LuaFramework_UpdateManagerWrap.SaveTexture));
		// __eq is routed to op_Equality, which compares the operands as UnityEngine.Object, so
		// Unity's overloaded equality is applied rather than plain reference identity.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_UpdateManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("NowVersion", new LuaCSFunction(LuaFramework_UpdateManagerWrap.get_NowVersion), new LuaCSFunction(LuaFramework_UpdateManagerWrap.set_NowVersion));
		L.RegVar("ServerState", new LuaCSFunction(LuaFramework_UpdateManagerWrap.get_ServerState), new LuaCSFunction(LuaFramework_UpdateManagerWrap.set_ServerState));
		L.RegVar("Serverprompt", new LuaCSFunction(LuaFramework_UpdateManagerWrap.get_Serverprompt), new LuaCSFunction(LuaFramework_UpdateManagerWrap.set_Serverprompt));
		// The four events are registered as variables, not functions, so that reading and
		// assigning the field goes through the EventObject getter/setter pair.
		L.RegVar("ShowEvent", new LuaCSFunction(LuaFramework_UpdateManagerWrap.get_ShowEvent), new LuaCSFunction(LuaFramework_UpdateManagerWrap.set_ShowEvent));
		L.RegVar("UpdateBarEvent", new LuaCSFunction(LuaFramework_UpdateManagerWrap.get_UpdateBarEvent), new LuaCSFunction(LuaFramework_UpdateManagerWrap.set_UpdateBarEvent));
		L.RegVar("AppOldEvent", new LuaCSFunction(LuaFramework_UpdateManagerWrap.get_AppOldEvent), new LuaCSFunction(LuaFramework_UpdateManagerWrap.set_AppOldEvent));
		L.RegVar("CloseAppEvent", new LuaCSFunction(LuaFramework_UpdateManagerWrap.get_CloseAppEvent), new LuaCSFunction(LuaFramework_UpdateManagerWrap.set_CloseAppEvent));
		// Registered as a function so Lua can build an OnResInitedCallback delegate from a Lua
		// function, optionally bound to a self table.
		L.RegFunction("OnResInitedCallback", new LuaCSFunction(LuaFramework_UpdateManagerWrap.LuaFramework_UpdateManager_OnResInitedCallback));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitScene(IntPtr L)
	{
		int result;
		try
		{
			// One argument is expected: the instance itself, as supplied by colon-call syntax.
			// CheckArgsCount raises a Lua error for any other count.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if slot 1 is not an UpdateManager, so the call below
			// never runs on a value of the wrong type.
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			updateManager.InitScene();
			// Zero tells Lua that nothing was pushed, so the call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			// Turns the managed exception into a Lua error raised on this state, so it never
			// escapes the native callback.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestoryScene(IntPtr L)
	{
		int result;
		try
		{
			// Same shape as InitScene: takes only the instance and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			updateManager.DestoryScene();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckExtractResource(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			LuaFramework.UpdateManager.OnResInitedCallback func = null;
			// Slot 2 may hold a raw Lua function or an existing managed delegate. For example,
			// mgr:CheckExtractResource(function() end) has type LUA_TFUNCTION and takes the else
			// branch, where the function is wrapped into an OnResInitedCallback.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				// Any non-function value must already be an OnResInitedCallback object;
				// CheckObject raises a Lua error for anything else.
				func = (LuaFramework.UpdateManager.OnResInitedCallback)ToLua.CheckObject(L, 2, typeof(LuaFramework.UpdateManager.OnResInitedCallback));
			}
			else
			{
				LuaFunction func2 = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory produces a delegate that calls back into the Lua function when
				// the manager invokes it.
				func = (DelegateFactory.CreateDelegate(typeof(LuaFramework.UpdateManager.OnResInitedCallback), func2) as LuaFramework.UpdateManager.OnResInitedCallback);
			}
			updateManager.CheckExtractResource(func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Relogin(IntPtr L)
	{
		int result;
		try
		{
			// Only the instance is read, and nothing is pushed back.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			updateManager.Relogin();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveTexture(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments are expected: the instance, a Texture2D and a path string, each
			// type-checked before SaveTexture runs.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			// CheckUnityObject is used for slot 2 because Texture2D derives from
			// UnityEngine.Object.
			UnityEngine.Texture2D texture = (UnityEngine.Texture2D)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Texture2D));
			string path = ToLua.CheckString(L, 3);
			updateManager.SaveTexture(texture, path);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject performs no type check, so a non-Unity operand fails the cast. The
			// resulting InvalidCastException is caught and raised as a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The order of operands does not matter, because the comparison only asks whether the
			// two objects are equal.
			bool b = lhs == obj;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so the function returns 1.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NowVersion(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// ToObject is used instead of CheckObject. If slot 1 resolves to null, the property
			// access below throws, and the catch reports an "index on a nil value" message rather
			// than the raw exception text.
			obj = ToLua.ToObject(L, 1);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)obj;
			string nowVersion = updateManager.NowVersion;
			LuaDLL.lua_pushstring(L, nowVersion);
			result = 1;
		}
		catch (Exception e)
		{
			// obj is still null only when the instance lookup gave nothing, which separates a nil
			// receiver from a failure inside the getter.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index NowVersion on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ServerState(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)obj;
			// The value is pushed as a Lua boolean.
			bool serverState = updateManager.ServerState;
			LuaDLL.lua_pushboolean(L, serverState);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ServerState on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Serverprompt(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)obj;
			// Lua receives the string through lua_pushstring.
			string serverprompt = updateManager.Serverprompt;
			LuaDLL.lua_pushstring(L, serverprompt);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Serverprompt on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ShowEvent(IntPtr L)
	{
		// The current handlers are never read. Each access pushes a new EventObject that carries
		// only the event's full name, which Lua combines with a function before assigning it back.
		ToLua.Push(L, new EventObject("LuaFramework.UpdateManager.ShowEvent"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UpdateBarEvent(IntPtr L)
	{
		// Same placeholder pattern as ShowEvent, keyed by the UpdateBarEvent name.
		ToLua.Push(L, new EventObject("LuaFramework.UpdateManager.UpdateBarEvent"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AppOldEvent(IntPtr L)
	{
		// Same placeholder pattern as ShowEvent, keyed by the AppOldEvent name.
		ToLua.Push(L, new EventObject("LuaFramework.UpdateManager.AppOldEvent"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CloseAppEvent(IntPtr L)
	{
		// Same placeholder pattern as ShowEvent, keyed by the CloseAppEvent name.
		ToLua.Push(L, new EventObject("LuaFramework.UpdateManager.CloseAppEvent"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NowVersion(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)obj;
			// CheckString raises a Lua error if slot 2 is not a string, leaving NowVersion
			// unchanged.
			string nowVersion = ToLua.CheckString(L, 2);
			updateManager.NowVersion = nowVersion;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index NowVersion on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ServerState(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)obj;
			// luaL_checkboolean validates slot 2 before the property is assigned.
			bool serverState = LuaDLL.luaL_checkboolean(L, 2);
			updateManager.ServerState = serverState;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ServerState on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Serverprompt(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)obj;
			// The value is validated with CheckString before Serverprompt is assigned.
			string serverprompt = ToLua.CheckString(L, 2);
			updateManager.Serverprompt = serverprompt;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Serverprompt on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ShowEvent(IntPtr L)
	{
		int result;
		try
		{
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			EventObject arg0 = null;
			// Only userdata is accepted here, meaning the EventObject produced by the getter. A
			// direct assignment such as mgr.ShowEvent = fn reaches the luaL_throw branch, which
			// returns at once without setting result.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.UpdateManager.ShowEvent' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.UpdateManager'");
			}
			// For Add, the Lua function is wrapped in a new Action<string>. Adding the same
			// function twice therefore subscribes it twice.
			if (arg0.op == EventOp.Add)
			{
				Action<string> action = (Action<string>)DelegateFactory.CreateDelegate(typeof(Action<string>), arg0.func);
				updateManager.ShowEvent += action;
			}
			else if (arg0.op == EventOp.Sub)
			{
				// For Sub, the current combined handler is fetched through
				// LuaMisc.GetEventHandler, and its invocation list is searched for the matching
				// Lua function.
				Action<string> action = (Action<string>)LuaMisc.GetEventHandler(updateManager, typeof(LuaFramework.UpdateManager), "ShowEvent");
				Delegate[] invocationList = action.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				// Scanning stops at the first handler whose LuaDelegate target wraps the same Lua
				// function. A function added twice therefore loses only one subscription per
				// removal. Handlers without a LuaDelegate target are skipped.
				for (int i = 0; i < invocationList.Length; i++)
				{
					action = (Action<string>)invocationList[i];
					LuaDelegate luaDelegate = action.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == arg0.func)
					{
						updateManager.ShowEvent -= action;
						// The function held by the removed delegate is disposed with DelayDispose,
						// on the deferred path, rather than immediately.
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				// The EventObject's own function reference is disposed on every Sub, whether or
				// not a handler matched.
				arg0.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UpdateBarEvent(IntPtr L)
	{
		int result;
		try
		{
			// Same add/remove protocol as set_ShowEvent, with handlers typed as
			// Action<UpdateBarInfo>.
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			EventObject arg0 = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.UpdateManager.UpdateBarEvent' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.UpdateManager'");
			}
			if (arg0.op == EventOp.Add)
			{
				// Add wraps the Lua function so that it receives each UpdateBarInfo the manager
				// raises.
				Action<LuaFramework.UpdateBarInfo> action = (Action<LuaFramework.UpdateBarInfo>)DelegateFactory.CreateDelegate(typeof(Action<LuaFramework.UpdateBarInfo>), arg0.func);
				updateManager.UpdateBarEvent += action;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Action<LuaFramework.UpdateBarInfo> action = (Action<LuaFramework.UpdateBarInfo>)LuaMisc.GetEventHandler(updateManager, typeof(LuaFramework.UpdateManager), "UpdateBarEvent");
				Delegate[] invocationList = action.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					action = (Action<LuaFramework.UpdateBarInfo>)invocationList[i];
					LuaDelegate luaDelegate = action.Target as LuaDelegate;
					// Only the first handler wrapping this Lua function is removed.
					if (luaDelegate != null && luaDelegate.func == arg0.func)
					{
						updateManager.UpdateBarEvent -= action;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				arg0.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AppOldEvent(IntPtr L)
	{
		int result;
		try
		{
			// Same protocol again, with parameterless Action handlers.
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			EventObject arg0 = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.UpdateManager.AppOldEvent' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.UpdateManager'");
			}
			if (arg0.op == EventOp.Add)
			{
				Action action = (Action)DelegateFactory.CreateDelegate(typeof(Action), arg0.func);
				updateManager.AppOldEvent += action;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Action action = (Action)LuaMisc.GetEventHandler(updateManager, typeof(LuaFramework.UpdateManager), "AppOldEvent");
				Delegate[] invocationList = action.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					action = (Action)invocationList[i];
					LuaDelegate luaDelegate = action.Target as LuaDelegate;
					// The match is made on the wrapped Lua function, so Lua needs no handle to the
					// delegate in order to remove it.
					if (luaDelegate != null && luaDelegate.func == arg0.func)
					{
						updateManager.AppOldEvent -= action;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				arg0.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CloseAppEvent(IntPtr L)
	{
		int result;
		try
		{
			// Same protocol again, with Action<string> handlers, matching ShowEvent's delegate
			// type.
			LuaFramework.UpdateManager updateManager = (LuaFramework.UpdateManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.UpdateManager));
			EventObject arg0 = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.UpdateManager.CloseAppEvent' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.UpdateManager'");
			}
			if (arg0.op == EventOp.Add)
			{
				Action<string> action = (Action<string>)DelegateFactory.CreateDelegate(typeof(Action<string>), arg0.func);
				updateManager.CloseAppEvent += action;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Action<string> action = (Action<string>)LuaMisc.GetEventHandler(updateManager, typeof(LuaFramework.UpdateManager), "CloseAppEvent");
				Delegate[] invocationList = action.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					action = (Action<string>)invocationList[i];
					LuaDelegate luaDelegate = action.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == arg0.func)
					{
						// Removes the first handler that wraps this Lua function.
						updateManager.CloseAppEvent -= action;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				// The function reference carried by the EventObject is released on every Sub,
				// matched or not.
				arg0.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaFramework_UpdateManager_OnResInitedCallback(IntPtr L)
	{
		int result;
		try
		{
			// The argument count picks the overload. OnResInitedCallback(fn) gives 1 and builds a
			// plain delegate. OnResInitedCallback(fn, tbl) gives 2 or more, so tbl is bound as
			// self. With no arguments, CheckLuaFunction on slot 1 raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				LuaFunction func = ToLua.CheckLuaFunction(L, 1);
				Delegate func2 = DelegateFactory.CreateDelegate(typeof(LuaFramework.UpdateManager.OnResInitedCallback), func);
				ToLua.Push(L, func2);
			}
			else
			{
				LuaFunction func = ToLua.CheckLuaFunction(L, 1);
				// Only slots 1 and 2 are read in this branch, so any further arguments are
				// ignored.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate func3 = DelegateFactory.CreateDelegate(typeof(LuaFramework.UpdateManager.OnResInitedCallback), func, self);
				ToLua.Push(L, func3);
			}
			// Exactly one value, the new delegate, is left on the stack for Lua.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
