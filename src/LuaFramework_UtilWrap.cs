/// <summary>
/// Exposes the static helpers and two static string properties of LuaFramework.Util to Lua scripts
/// through the ToLua binding layer. Register opens a Lua class table for Util, binds each
/// Lua-visible name to one of the static callbacks below, and then closes the table; Lua code can
/// reach Util only after it has run against a LuaState. Each callback reads its arguments from the
/// calling state's stack, converts them to .NET values, calls the matching Util member, pushes any
/// result back and returns how many values it pushed. Every callback catches .NET exceptions and
/// passes them to toluaL_exception rather than letting them escape into native Lua code. Overloaded
/// members are chosen by argument count and the runtime Lua types of the arguments.
/// </summary>
public class LuaFramework_UtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call between here and EndClass adds an entry to Util's
		// class table, with System.Object given as its base type.
		L.BeginClass(typeof(LuaFramework.Util), typeof(System.Object), null);
		L.RegFunction("Int", new LuaInterface.LuaCSFunction(Int));
		L.RegFunction("Float", new LuaInterface.LuaCSFunction(Float));
		L.RegFunction("Long", new LuaInterface.LuaCSFunction(Long));
		L.RegFunction("Random", new LuaInterface.LuaCSFunction(Random));
		L.RegFunction("Uid", new LuaInterface.LuaCSFunction(Uid));
		L.RegFunction("GetTime", new LuaInterface.LuaCSFunction(GetTime));
		L.RegFunction("Child", new LuaInterface.LuaCSFunction(Child));
		L.RegFunction("FindChildInAll", new LuaInterface.LuaCSFunction(FindChildInAll));
		L.RegFunction("Peer", new LuaInterface.LuaCSFunction(Peer));
		L.RegFunction("LuaTableToUintList", new LuaInterface.LuaCSFunction(LuaTableToUintList));
		L.RegFunction("md5", new LuaInterface.LuaCSFunction(md5));
		L.RegFunction("md5file", new LuaInterface.LuaCSFunction(md5file));
		L.RegFunction("GetUTF8String", new LuaInterface.LuaCSFunction(GetUTF8String));
		L.RegFunction("ClearChild", new LuaInterface.LuaCSFunction(ClearChild));
		L.RegFunction("ClearMemory", new LuaInterface.LuaCSFunction(ClearMemory));
		L.RegFunction("AppContentPath", new LuaInterface.LuaCSFunction(AppContentPath));
		L.RegFunction("AddClick", new LuaInterface.LuaCSFunction(AddClick));
		L.RegFunction("Log", new LuaInterface.LuaCSFunction(Log));
		L.RegFunction("LogWarning", new LuaInterface.LuaCSFunction(LogWarning));
		L.RegFunction("LogError", new LuaInterface.LuaCSFunction(LogError));
		L.RegFunction("LoadAsset", new LuaInterface.LuaCSFunction(LoadAsset));
		L.RegFunction("AddComponent", new LuaInterface.LuaCSFunction(AddComponent));
		L.RegFunction("LoadPrefab", new LuaInterface.LuaCSFunction(LoadPrefab));
		L.RegFunction("CallMethod", new LuaInterface.LuaCSFunction(CallMethod));
		L.RegFunction("CheckEnvironment", new LuaInterface.LuaCSFunction(CheckEnvironment));
		L.RegFunction("GetGameType", new LuaInterface.LuaCSFunction(GetGameType));
		L.RegFunction("GetGameLoginServerIp", new LuaInterface.LuaCSFunction(GetGameLoginServerIp));
		L.RegFunction("GetGameLoginServerPort", new LuaInterface.LuaCSFunction(GetGameLoginServerPort));
		L.RegFunction("GetServerDataHttpUrl", new LuaInterface.LuaCSFunction(GetServerDataHttpUrl));
		L.RegFunction("GetPlatformUrl", new LuaInterface.LuaCSFunction(GetPlatformUrl));
		L.RegFunction("GetAbridgeName", new LuaInterface.LuaCSFunction(GetAbridgeName));
		// Lua builds an instance with Util.New(), which is routed to the constructor wrapper
		// rather than to a member named New.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateLuaFramework_Util));
		// Installing __tostring as a metamethod lets Lua's tostring() describe a pushed Util
		// instance through ToLua.op_ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The setter slot is null, so this registration lets Lua read WebUrl but gives it no way
		// to assign the property; DataPath below works the same way.
		L.RegVar("WebUrl", new LuaInterface.LuaCSFunction(get_WebUrl), null);
		L.RegVar("DataPath", new LuaInterface.LuaCSFunction(get_DataPath), null);
		// Closes the class table that BeginClass opened, so the two calls must stay paired around
		// the registrations.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the callback as invocable from native Lua code under ahead-of-time
	/// compilation, where managed methods handed to native code need this marking.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLuaFramework_Util(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which here equals the number of
			// arguments Lua passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is bound: Util.New() yields count 0, while
			// Util.New(x) yields 1 and falls through to the error branch.
			if (count == 0)
			{
				LuaFramework.Util obj = new LuaFramework.Util();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message; its return value is only there
				// to satisfy the int signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.Util.New");
			}
		}
		catch (System.Exception e)
		{
			// Converts any .NET exception thrown above into a Lua error, keeping it from unwinding
			// through the native caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Int(System.IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly one argument was passed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// ToVarObject accepts any Lua value without a type check, so deciding how that value
			// becomes an int is left entirely to Util.Int.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			int o = LuaFramework.Util.Int(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Float(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			float o = LuaFramework.Util.Float(arg0);
			// lua_pushnumber widens the float to a double, so for example 0.1f reaches Lua as
			// 0.10000000149011612 rather than 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Long(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			long o = LuaFramework.Util.Long(arg0);
			// The long goes through tolua's 64-bit push instead of lua_pushnumber, because a
			// double cannot hold every long exactly once values pass 2^53.
			LuaInterface.LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Random(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The float pair is tested before the int pair, so any two arguments that pass the
			// float check take the float overload even when both are whole numbers; the int branch
			// runs only when the float check rejects them.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(float), typeof(float)))
			{
				System.Single arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.Single arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Single o = LuaFramework.Util.Random(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int)))
			{
				// The C# cast truncates toward zero, so a Lua value of 3.7 becomes 3 and -3.7
				// becomes -3.
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Int32 o = LuaFramework.Util.Random(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Reached when the argument count is not 2 or neither type pair matches, for
				// example Random(1) or Random("a", "b").
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.Random");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Uid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckString raises a Lua error when argument 1 cannot be read as a string, so
			// Util.Uid never sees a value of the wrong type.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String o = LuaFramework.Util.Uid(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTime(System.IntPtr L)
	{
		try
		{
			// GetTime takes no arguments, so passing any argument from Lua raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Int64 o = LuaFramework.Util.GetTime();
			// The time value is pushed as a 64-bit integer, keeping large millisecond or tick
			// counts exact.
			LuaInterface.LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Child(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Child accepts either a Transform or a GameObject as its first argument; the runtime
			// type of the userdata picks the overload.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(string)))
			{
				// ToObject is unchecked here because CheckTypes has already confirmed that slot 1
				// holds a Transform and slot 2 a string.
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.GameObject o = LuaFramework.Util.Child(arg0, arg1);
				// Push hands the resulting GameObject to Lua, including the case where Util.Child
				// finds nothing and returns null.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string)))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.GameObject o = LuaFramework.Util.Child(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.Child");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindChildInAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckUnityObject verifies that argument 1 is a Transform and raises a Lua error
			// otherwise, unlike the Child and Peer wrappers, which test types first and then read
			// unchecked.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Transform));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Transform o = LuaFramework.Util.FindChildInAll(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Peer(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Mirrors Child: a Transform or a GameObject followed by a name string, with any other
			// shape rejected by the final branch.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(string)))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.GameObject o = LuaFramework.Util.Peer(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string)))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.GameObject o = LuaFramework.Util.Peer(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.Peer");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaTableToUintList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckLuaTable raises a Lua error unless argument 1 is a table.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 1);
			System.Collections.Generic.List<uint> o = LuaFramework.Util.LuaTableToUintList(arg0);
			// PushObject hands the List<uint> to Lua as a wrapped .NET object, so Lua code sees
			// the list object rather than a new Lua table.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int md5(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The input string is passed through unchanged, and the returned hash string is pushed
			// as a Lua string.
			System.String o = LuaFramework.Util.md5(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int md5file(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The argument is taken as a file path string; errors thrown while Util.md5file reads
			// the file reach Lua through the catch below.
			System.String o = LuaFramework.Util.md5file(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetUTF8String(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Converts the checked string through Util.GetUTF8String and pushes the result back as
			// a Lua string.
			System.String o = LuaFramework.Util.GetUTF8String(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearChild(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Transform is checked before Util.ClearChild runs, so a wrong argument type
			// raises a Lua error before any child is touched.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Transform));
			LuaFramework.Util.ClearChild(arg0);
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearMemory(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and returns nothing to Lua; any exception it raises is reported
			// through the catch below.
			LuaFramework.Util.ClearMemory();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AppContentPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.String o = LuaFramework.Util.AppContentPath();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddClick(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// The second argument is read with ToVarObject, so any Lua value (a function, a table,
			// nil) is passed through unchecked; its validity is decided inside Util.AddClick.
			System.Object arg1 = LuaInterface.ToLua.ToVarObject(L, 2);
			LuaFramework.Util.AddClick(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Log(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A single string selects the one-argument Log overload, two strings select the
			// two-argument one, and any other count, such as three strings, raises an error.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				LuaFramework.Util.Log(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string)))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				LuaFramework.Util.Log(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.Log");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LogWarning(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same dispatch rule as Log: one string or two strings, nothing else.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				LuaFramework.Util.LogWarning(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string)))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				LuaFramework.Util.LogWarning(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.LogWarning");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LogError(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same dispatch rule as Log and LogWarning, forwarded to Util.LogError.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				LuaFramework.Util.LogError(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string)))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				LuaFramework.Util.LogError(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.LogError");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Argument 1 must be an AssetBundle userdata; argument 2 is the asset name, checked as
			// a string.
			UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.AssetBundle));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = LuaFramework.Util.LoadAsset(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddComponent(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments are required: the target GameObject and two strings
			// forwarded to Util.AddComponent as they are.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Component o = LuaFramework.Util.AddComponent(arg0, arg1, arg2);
			// The added Component is pushed as a single result, including the null case if
			// Util.AddComponent returns null.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadPrefab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The prefab name is the only argument, and the resulting GameObject is pushed back as
			// a single result.
			UnityEngine.GameObject o = LuaFramework.Util.LoadPrefab(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CallMethod(System.IntPtr L)
	{
		try
		{
			// No fixed argument count is checked here, because everything after the first two
			// arguments is variadic.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Arguments 1 and 2 must be strings; with fewer than two arguments, CheckString on the
			// missing index raises a Lua error.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// Collects the arguments from index 3 onward into an object array of length count - 2;
			// for CallMethod("A", "B", 1, true) count is 4 and the array holds 2 values, and with
			// exactly two arguments it is empty.
			System.Object[] arg2 = LuaInterface.ToLua.ToParamsObject(L, 3, count - 2);
			System.Object[] o = LuaFramework.Util.CallMethod(arg0, arg1, arg2);
			// The returned object array is pushed as one value rather than spread into several Lua
			// results.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckEnvironment(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Boolean o = LuaFramework.Util.CheckEnvironment();
			// Pushed as a native Lua boolean, so Lua tests it directly with if.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetGameType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Int32 o = LuaFramework.Util.GetGameType();
			// The game type integer is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetGameLoginServerIp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.String o = LuaFramework.Util.GetGameLoginServerIp();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetGameLoginServerPort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The port comes back as a string, not a number, so Lua code comparing it to a numeric
			// literal must convert it first.
			System.String o = LuaFramework.Util.GetGameLoginServerPort();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetServerDataHttpUrl(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and returns the string from Util.GetServerDataHttpUrl to Lua
			// unchanged.
			System.String o = LuaFramework.Util.GetServerDataHttpUrl();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPlatformUrl(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and returns the string from Util.GetPlatformUrl to Lua unchanged.
			System.String o = LuaFramework.Util.GetPlatformUrl();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAbridgeName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// luaL_checknumber raises a Lua error for a non-number, and the int cast truncates, so
			// 5.9 is passed to Util.GetAbridgeName as 5.
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String o = LuaFramework.Util.GetAbridgeName(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WebUrl(System.IntPtr L)
	{
		try
		{
			// Property getter bound through RegVar; it reads the static value on every access from
			// Lua, so later changes to WebUrl are visible.
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.Util.WebUrl);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DataPath(System.IntPtr L)
	{
		try
		{
			// Reads DataPath on every access, so Lua always sees whatever value Util.DataPath
			// holds at that moment.
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.Util.DataPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
