/// <summary>
/// Exposes TimerTool to Lua through the ToLua binding: Register declares the class as a
/// MonoBehaviour subtype and maps each Lua name to a static callback. Each callback checks the
/// stack size, takes the TimerTool instance from slot 1 and its arguments from later slots, calls
/// the matching instance method, then pushes any result and returns how many values it pushed.
/// Exceptions are passed to toluaL_exception, and its result is returned.
/// </summary>
public class TimerToolWrap {
	public TimerToolWrap() {
	}
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(TimerTool), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetTimer", new LuaInterface.LuaCSFunction(SetTimer));
		L.RegFunction("GetRemainTime", new LuaInterface.LuaCSFunction(GetRemainTime));
		L.RegFunction("WorkingStaus", new LuaInterface.LuaCSFunction(WorkingStaus));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// The shared ToLua op_ToString handler is registered directly, with no wrapper in this
		// class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTimer(System.IntPtr L) {
		try {
			// Five stack values: the instance in slot 1, as a colon-syntax call supplies it, plus
			// four arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			TimerTool obj = (TimerTool)LuaInterface.ToLua.CheckObject(L, 1, typeof(TimerTool));
			// Lua numbers come in as doubles, so the cast truncates; 3.7 becomes 3.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 5);
			obj.SetTimer(arg0, arg1, arg2, arg3);
			// Nothing was pushed, so the Lua call returns no values.
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRemainTime(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			TimerTool obj = (TimerTool)LuaInterface.ToLua.CheckObject(L, 1, typeof(TimerTool));
			float o = obj.GetRemainTime();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WorkingStaus(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			TimerTool obj = (TimerTool)LuaInterface.ToLua.CheckObject(L, 1, typeof(TimerTool));
			bool o = obj.WorkingStaus();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so Unity's overloaded == applies and a
			// destroyed object compares equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
