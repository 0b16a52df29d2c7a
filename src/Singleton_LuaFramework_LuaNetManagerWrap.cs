/*
 * Exposes Singleton<LuaNetManager> to Lua through tolua as a class with a read-only Instance
 * property that pushes the shared instance.
 */
using System;
using LuaInterface;
using LuaFramework;

public class Singleton_LuaFramework_LuaNetManagerWrap
{
	public Singleton_LuaFramework_LuaNetManagerWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<LuaNetManager>), typeof(System.Object), "Singleton_LuaFramework_LuaNetManager");

		L.RegFunction("__tostring", ToLua.op_ToString);

		L.RegVar("Instance", get_Instance, null);

		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {
		try
		{
			ToLua.PushObject(L, Singleton<LuaNetManager>.Instance);
            // One value was pushed onto the Lua stack.
            return 1;
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
    }
}
