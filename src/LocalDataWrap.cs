/// <summary>
/// Lua binding for the LocalData class: Register publishes each method below, plus a read-only
/// Instance property, into the Lua class table. Each callback reads its arguments from fixed Lua
/// stack slots, with slot 1 holding the LocalData object, calls the matching instance method, and
/// pushes any result. The returned int is how many values were pushed. Any exception is caught and
/// passed to toluaL_exception, which turns it into a Lua-side error.
/// </summary>
public class LocalDataWrap {
	public LocalDataWrap() {}
	
	/// <summary>
	/// Must be called while the Lua state is open. Every RegFunction and RegVar call has to sit
	/// between BeginClass and EndClass so the names land in LocalData's table and not in some other
	/// class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		// Registers LocalData with System.Object as its base type, so lookups that find nothing in
		// this table fall through to that base.
		L.BeginClass(typeof(LocalData), typeof(System.Object));
		L.RegFunction("GetLocalData", new LuaInterface.LuaCSFunction(GetLocalData));
		L.RegFunction("SetLocalData", new LuaInterface.LuaCSFunction(SetLocalData));
		L.RegFunction("HasKey", new LuaInterface.LuaCSFunction(HasKey));
		L.RegFunction("ClearPlayerPrefs", new LuaInterface.LuaCSFunction(ClearPlayerPrefs));
		L.RegFunction("GetDeviceUniqueIdentifier", new LuaInterface.LuaCSFunction(GetDeviceUniqueIdentifier));
		L.RegFunction("TouchControl", new LuaInterface.LuaCSFunction(TouchControl));
		L.RegFunction("GetUrlData", new LuaInterface.LuaCSFunction(GetUrlData));
		L.RegFunction("PostUrlData", new LuaInterface.LuaCSFunction(PostUrlData));
		L.RegFunction("GetLocalJsonRoot", new LuaInterface.LuaCSFunction(GetLocalJsonRoot));
		L.RegFunction("RegClick", new LuaInterface.LuaCSFunction(RegClick));
		L.RegFunction("PickCallback", new LuaInterface.LuaCSFunction(PickCallback));
		L.RegFunction("DragCallback", new LuaInterface.LuaCSFunction(DragCallback));
		L.RegFunction("SetClickAction", new LuaInterface.LuaCSFunction(SetClickAction));
		L.RegFunction("SetDrugAction", new LuaInterface.LuaCSFunction(SetDrugAction));
		// Lets tostring() on a LocalData userdata use the shared ToLua helper instead of printing
		// a raw pointer.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The setter is null, so Lua can read LocalData.Instance but cannot assign it.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.EndClass();
	}
	
	/// <summary>
	/// Called from Lua as obj:GetLocalData(key) and returns one string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalData(System.IntPtr L) {
		try {
			// The count includes the object itself. With the colon syntax, obj:GetLocalData("k")
			// puts obj in slot 1 and "k" in slot 2, which makes 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string o = obj.GetLocalData(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			// Tells Lua that one value, the pushed string, is on the stack as the result.
			return 1;
		}
		catch(System.Exception e) {
			// Reports the exception to Lua as an error rather than letting it cross the native
			// boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalData(System.IntPtr L) {
		try {
			// Object, key and value make three slots. Both strings are type-checked, so passing a
			// number or nil raises an error before SetLocalData runs.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetLocalData(arg0, arg1);
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasKey(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.HasKey(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearPlayerPrefs(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			obj.ClearPlayerPrefs();
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceUniqueIdentifier(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			string o = obj.GetDeviceUniqueIdentifier();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TouchControl(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			// Only a Lua boolean is accepted here. Any other type raises an argument error instead
			// of being coerced.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.TouchControl(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetUrlData(System.IntPtr L) {
		try {
			// Reads the argument count without enforcing it, because the two overloads below are
			// told apart by the type in slot 3 rather than by the count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// The Action<string> overload is tested first, so a callback that can be turned into
			// that delegate never reaches the looser object overload below.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(LocalData), typeof(string), typeof(System.Action<System.String>))) {
				LocalData obj = (LocalData)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.Action<System.String> arg1 = null;
				LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 3);
				
				// If slot 3 is not a Lua function, the type check above has already matched it as
				// an existing Action<string> object, so it is cast directly.
				if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
					arg1 = (System.Action<System.String>)LuaInterface.ToLua.ToObject(L, 3);
				}
				else {
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
					// A Lua function is wrapped in a C# Action<string> that calls back into Lua
					// when GetUrlData invokes it.
					arg1 = DelegateFactory.CreateDelegate(typeof(System.Action<System.String>), func) as System.Action<System.String>;;
				}
				
				obj.GetUrlData(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(LocalData), typeof(string), typeof(object))) {
				LocalData obj = (LocalData)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.Object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				obj.GetUrlData(arg0, arg1);
				return 0;
			}
			
			// Reached when there are not exactly three arguments or the types match neither
			// overload, for example obj:GetUrlData("u") with no callback.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LocalData.GetUrlData");
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PostUrlData(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The third argument must be a Lua table and is handed over as a LuaTable reference,
			// not converted into a C# collection.
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			// The fourth argument is not type-checked. Whatever ToVarObject yields is passed
			// through as the last parameter.
			System.Object arg2 = LuaInterface.ToLua.ToVarObject(L, 4);
			obj.PostUrlData(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalJsonRoot(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			LitJson.JsonData o = obj.GetLocalJsonRoot();
			// Pushes the JsonData object as userdata, so Lua receives a wrapped C# object and not
			// a Lua table.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegClick(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			// Slot 2 must be a UnityEngine.GameObject, and slot 3 must be a Lua function, which is
			// passed through unchanged as a LuaFunction.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.RegClick(arg0, arg1);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PickCallback(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.PickCallback(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DragCallback(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			// The vector is read with ToVector3 rather than a Check call, so no explicit type
			// check is done on slot 2 before DragCallback receives it.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.DragCallback(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetClickAction(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			// The Lua function itself is stored by SetClickAction, with no delegate conversion,
			// unlike the GetUrlData path.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.SetClickAction(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDrugAction(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalData obj = (LocalData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LocalData));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.SetDrugAction(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L) {
		try {
			// No arguments are read, since Instance is static. The current LocalData.Instance is
			// pushed as the single result.
			LuaInterface.ToLua.PushObject(L, LocalData.Instance);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
