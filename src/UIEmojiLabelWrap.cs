/// <summary>
/// Exposes UIEmojiLabel to Lua through ToLua bindings: Register declares the class with UILabel as
/// its base and binds three methods, equality, tostring and the emAtlas property to the static
/// callbacks below. Each callback reads its arguments from the Lua stack at L, calls the label,
/// pushes any return value, and returns how many values it pushed. Exceptions are caught and handed
/// to toluaL_exception, so no managed exception reaches the native Lua caller.
/// </summary>
public class UIEmojiLabelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must come after BeginClass and before EndClass.
		L.BeginClass(typeof(UIEmojiLabel), typeof(UILabel), null);
		L.RegFunction("OnFill", new LuaInterface.LuaCSFunction(UIEmojiLabelWrap.OnFill));
		L.RegFunction("SetText", new LuaInterface.LuaCSFunction(UIEmojiLabelWrap.SetText));
		L.RegFunction("SetUITextThatHasEmoji", new LuaInterface.LuaCSFunction(UIEmojiLabelWrap.SetUITextThatHasEmoji));
		// Lua's == on two wrapped labels is routed to op_Equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIEmojiLabelWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("emAtlas", new LuaInterface.LuaCSFunction(UIEmojiLabelWrap.get_emAtlas), new LuaInterface.LuaCSFunction(UIEmojiLabelWrap.set_emAtlas));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnFill(System.IntPtr L)
	{
		int result;
		try
		{
			// The count includes the label as argument 1, so a call passes the label plus the
			// three lists.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UIEmojiLabel uIEmojiLabel = (UIEmojiLabel)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIEmojiLabel));
			BetterList<UnityEngine.Vector3> arg = (BetterList<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(BetterList<UnityEngine.Vector3>));
			BetterList<UnityEngine.Vector2> arg2 = (BetterList<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 3, typeof(BetterList<UnityEngine.Vector2>));
			BetterList<UnityEngine.Color32> arg3 = (BetterList<UnityEngine.Color32>)LuaInterface.ToLua.CheckObject(L, 4, typeof(BetterList<UnityEngine.Color32>));
			uIEmojiLabel.OnFill(arg, arg2, arg3);
			// Zero tells Lua that no return values were pushed.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetText(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIEmojiLabel uIEmojiLabel = (UIEmojiLabel)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIEmojiLabel));
			string text = LuaInterface.ToLua.CheckString(L, 2);
			uIEmojiLabel.SetText(text);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetUITextThatHasEmoji(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIEmojiLabel uIEmojiLabel = (UIEmojiLabel)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIEmojiLabel));
			string text = LuaInterface.ToLua.CheckString(L, 2);
			// The returned IEnumerator is only pushed as an object; nothing here advances it, so
			// the Lua side must drive it, for example as a coroutine.
			System.Collections.IEnumerator o = uIEmojiLabel.SetUITextThatHasEmoji(text);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of a type check, so nil on either side casts to null and
			// two nils compare equal.
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == applies and
			// a destroyed object equals nil.
			bool flag = lhs == obj;
			LuaInterface.LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_emAtlas(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can tell whether self was nil.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// If argument 1 was nil, the cast yields null and the next line throws, which the
			// catch reports as indexing emAtlas on nil.
			UIEmojiLabel uIEmojiLabel = (UIEmojiLabel)obj;
			UIAtlas emAtlas = uIEmojiLabel.emAtlas;
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)emAtlas);
			result = 1;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index emAtlas on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_emAtlas(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UIEmojiLabel uIEmojiLabel = (UIEmojiLabel)obj;
			// Argument 2 is the new atlas and must be a UIAtlas; argument 1 is the label being
			// changed.
			UIAtlas emAtlas = (UIAtlas)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UIAtlas));
			uIEmojiLabel.emAtlas = emAtlas;
			result = 0;
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index emAtlas on a nil value");
		}
		return result;
	}
}
