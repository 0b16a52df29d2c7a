/*
 * Exposes the static card routines, the two static uint fields SuitMask and SizeMask, and a
 * parameterless constructor of LuaFramework.DDZ_Algorithms to Lua through ToLua. Register must run
 * first: it binds each Lua-visible name to one static callback in this class. After that, every
 * Lua call lands in a callback that checks the argument count, reads each argument from its stack
 * slot in C# parameter order, calls the matching C# member and pushes back a single result, or
 * nothing for a field assignment. Numbers arrive as Lua numbers cast to uint, lists and results
 * cross as wrapped C# objects, and any C# exception is turned into a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Declares no fields of its own, and every member is static. Nothing here carries state between
/// calls; the only shared state reachable from Lua is the pair of static fields on DDZ_Algorithms.
/// </summary>
public class LuaFramework_DDZ_AlgorithmsWrap
{
	/// <summary>
	/// Run this once against a LuaState before any Lua code touches the class. BeginClass and
	/// EndClass bracket every registration, so each RegFunction and RegVar call must stay between
	/// them. The Lua names must match what scripts call; the delegates must match the callbacks
	/// below.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class entry for DDZ_Algorithms with System.Object as its named base type.
		// Every registration that follows, up to EndClass, is attached to this entry.
		L.BeginClass(typeof(LuaFramework.DDZ_Algorithms), typeof(System.Object));
		// Each string is the name Lua looks up, and the delegate is the callback that runs. They
		// are kept identical to the C# method names, so Lua scripts use the same names and
		// positional argument order as the C# signatures.
		L.RegFunction("GetCardSuit", new LuaInterface.LuaCSFunction(GetCardSuit));
		L.RegFunction("GetCardSize", new LuaInterface.LuaCSFunction(GetCardSize));
		L.RegFunction("CompareCards", new LuaInterface.LuaCSFunction(CompareCards));
		L.RegFunction("CheckPackerhands", new LuaInterface.LuaCSFunction(CheckPackerhands));
		L.RegFunction("IsRocket", new LuaInterface.LuaCSFunction(IsRocket));
		L.RegFunction("IsBomb", new LuaInterface.LuaCSFunction(IsBomb));
		L.RegFunction("IsTwo", new LuaInterface.LuaCSFunction(IsTwo));
		L.RegFunction("IsThree", new LuaInterface.LuaCSFunction(IsThree));
		L.RegFunction("IsThreeAndOne", new LuaInterface.LuaCSFunction(IsThreeAndOne));
		L.RegFunction("IsThreeAndTwo", new LuaInterface.LuaCSFunction(IsThreeAndTwo));
		L.RegFunction("IsFourAndOnes", new LuaInterface.LuaCSFunction(IsFourAndOnes));
		L.RegFunction("IsFourAndTwos", new LuaInterface.LuaCSFunction(IsFourAndTwos));
		// The Is* names continue here and are registered exactly as the C# methods spell them.
		// Renaming only the string or only the C# method breaks the Lua lookup for that entry.
		L.RegFunction("IsJunko", new LuaInterface.LuaCSFunction(IsJunko));
		L.RegFunction("IsJunkoTwo", new LuaInterface.LuaCSFunction(IsJunkoTwo));
		L.RegFunction("IsJunkoThree", new LuaInterface.LuaCSFunction(IsJunkoThree));
		L.RegFunction("IsAirplane", new LuaInterface.LuaCSFunction(IsAirplane));
		L.RegFunction("GetAllBombCards", new LuaInterface.LuaCSFunction(GetAllBombCards));
		L.RegFunction("GetAllTwos", new LuaInterface.LuaCSFunction(GetAllTwos));
		L.RegFunction("GetAllThrees", new LuaInterface.LuaCSFunction(GetAllThrees));
		L.RegFunction("GetOnes", new LuaInterface.LuaCSFunction(GetOnes));
		L.RegFunction("GetTwos", new LuaInterface.LuaCSFunction(GetTwos));
		// The hint group starts here. Its callbacks differ in argument count, from one to six
		// slots, so a Lua caller must match each wrapper's exact layout, documented on the
		// callbacks below.
		L.RegFunction("GetCardsHint", new LuaInterface.LuaCSFunction(GetCardsHint));
		L.RegFunction("GetHintRocket", new LuaInterface.LuaCSFunction(GetHintRocket));
		L.RegFunction("GetHintBombs", new LuaInterface.LuaCSFunction(GetHintBombs));
		L.RegFunction("GetHintOnes", new LuaInterface.LuaCSFunction(GetHintOnes));
		L.RegFunction("GetHintTwos", new LuaInterface.LuaCSFunction(GetHintTwos));
		L.RegFunction("GetHintThrees", new LuaInterface.LuaCSFunction(GetHintThrees));
		L.RegFunction("GetHintJunkos", new LuaInterface.LuaCSFunction(GetHintJunkos));
		L.RegFunction("GetHintJunkoTwos", new LuaInterface.LuaCSFunction(GetHintJunkoTwos));
		L.RegFunction("GetHintJunkoThrees", new LuaInterface.LuaCSFunction(GetHintJunkoThrees));
		L.RegFunction("GetHintThreeAndOnes", new LuaInterface.LuaCSFunction(GetHintThreeAndOnes));
		L.RegFunction("GetHintThreeAndTwos", new LuaInterface.LuaCSFunction(GetHintThreeAndTwos));
		L.RegFunction("GetHintAirplanes", new LuaInterface.LuaCSFunction(GetHintAirplanes));
		// The associate group. Like the hint group, each entry has its own fixed argument count,
		// which CheckArgsCount enforces.
		L.RegFunction("GetCardsAssociate", new LuaInterface.LuaCSFunction(GetCardsAssociate));
		L.RegFunction("GetAssociateTwos", new LuaInterface.LuaCSFunction(GetAssociateTwos));
		L.RegFunction("GetAssociateThrees", new LuaInterface.LuaCSFunction(GetAssociateThrees));
		L.RegFunction("GetAssociateThreeAndOnes", new LuaInterface.LuaCSFunction(GetAssociateThreeAndOnes));
		L.RegFunction("GetAssociateThreeAndTwos", new LuaInterface.LuaCSFunction(GetAssociateThreeAndTwos));
		L.RegFunction("GetAssociateJunkos", new LuaInterface.LuaCSFunction(GetAssociateJunkos));
		L.RegFunction("GetAssociateJunkoTwos", new LuaInterface.LuaCSFunction(GetAssociateJunkoTwos));
		L.RegFunction("GetAssociateJunkoThrees", new LuaInterface.LuaCSFunction(GetAssociateJunkoThrees));
		L.RegFunction("GetAssociateAirplanes", new LuaInterface.LuaCSFunction(GetAssociateAirplanes));
		L.RegFunction("GetAssociateBombs", new LuaInterface.LuaCSFunction(GetAssociateBombs));
		L.RegFunction("GetOwnAssociateJunkos", new LuaInterface.LuaCSFunction(GetOwnAssociateJunkos));
		L.RegFunction("GetOwnAssociateJunkoTwos", new LuaInterface.LuaCSFunction(GetOwnAssociateJunkoTwos));
		// New is the only way to build an instance from Lua, and its callback accepts an empty
		// argument list only.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateLuaFramework_DDZ_Algorithms));
		// Lets tostring() on a wrapped DDZ_Algorithms instance in Lua go through ToLua's shared
		// op_ToString helper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Registers SuitMask and SizeMask as fields with a getter and a setter. A Lua read calls
		// get_SuitMask, and a Lua assignment calls set_SuitMask, which writes the static field on
		// DDZ_Algorithms itself. Such an assignment therefore changes the value seen by C# callers
		// too.
		L.RegVar("SuitMask", new LuaInterface.LuaCSFunction(get_SuitMask), new LuaInterface.LuaCSFunction(set_SuitMask));
		L.RegVar("SizeMask", new LuaInterface.LuaCSFunction(get_SizeMask), new LuaInterface.LuaCSFunction(set_SizeMask));
		// Closes the entry opened by BeginClass. Anything meant for this class has to be
		// registered before this call.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as callable from native code, which AOT platforms
	/// need for a function pointer handed to the Lua library. The callback builds a DDZ_Algorithms
	/// for Lua's New(). For example, New() returns one wrapped object, while New(1) raises the
	/// invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLuaFramework_DDZ_Algorithms(IntPtr L)
	{
		try
		{
			// In a fresh callback frame the stack holds only the arguments Lua passed, so
			// lua_gettop gives their count.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.DDZ_Algorithms obj = new LuaFramework.DDZ_Algorithms();
				// The return value 1 tells Lua how many results sit on the stack, here the new
				// wrapped object.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message. Its return value is handed
				// back only to satisfy the int signature of the callback.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.DDZ_Algorithms.New");
			}
		}
		catch (Exception e)
		{
			// Catching here keeps a C# exception from unwinding through the native Lua frames.
			// toluaL_exception reports the exception to Lua as an error, and every callback below
			// ends the same way.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, passes it to DDZ_Algorithms.GetCardSuit as a uint, and returns the uint
	/// result to Lua as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCardSuit(IntPtr L)
	{
		try
		{
			// Requires exactly one argument, so a call with none or with extras fails here before
			// any conversion.
			ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber rejects nil and non-numeric values and yields a double. The cast to
			// uint drops any fraction, so 33.9 reaches C# as 33. Negative or oversized values have
			// no meaningful uint result.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 1);
			uint o = LuaFramework.DDZ_Algorithms.GetCardSuit(arg0);
			// Every uint fits exactly in a Lua double, so the result reaches Lua unchanged.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetCardSuit: one numeric argument in, one uint out, through
	/// DDZ_Algorithms.GetCardSize. The same truncating cast applies to the argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCardSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 1);
			uint o = LuaFramework.DDZ_Algorithms.GetCardSize(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two List&lt;uint&gt; objects in slots 1 and 2 and returns a Lua boolean. The slots map
	/// to the C# parameters in order, so swapping the arguments in Lua swaps them in the C# call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CompareCards(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject validates slot 1 against List<uint> and raises a Lua error on a
			// mismatch. The cast then only restates the checked type.
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> arg1 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<uint>));
			bool o = LuaFramework.DDZ_Algorithms.CompareCards(arg0, arg1);
			// The bool result is pushed as a true Lua boolean, not as 0 or 1, so Lua tests it
			// directly.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Sends one List&lt;uint&gt; from slot 1 to DDZ_Algorithms.CheckPackerhands. The DDZCardsInfo
	/// result is handed to Lua as a wrapped object, so Lua can use it only as far as DDZCardsInfo
	/// is itself exposed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CheckPackerhands(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.CheckPackerhands(arg0);
			// PushObject wraps the returned reference as a Lua value; it does not copy the
			// object's fields into a Lua table.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// IsRocket and the Is* wrappers after it share one contract: exactly one List&lt;uint&gt; in
	/// slot 1 and one DDZCardsInfo pushed back. Only the C# method they forward to differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsRocket(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsRocket(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsBomb and returns its DDZCardsInfo, following the
	/// IsRocket contract.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsBomb(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsBomb(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsTwo; the argument count and result type are the same as
	/// for IsRocket.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsTwo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsTwo(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsThree with the shared one-list, one-DDZCardsInfo layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsThree(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsThree(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsThreeAndOne; a second argument from Lua is refused by
	/// CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsThreeAndOne(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsThreeAndOne(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsThreeAndTwo with the same single-list layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsThreeAndTwo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsThreeAndTwo(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsFourAndOnes and pushes its DDZCardsInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsFourAndOnes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsFourAndOnes(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsFourAndTwos and pushes its DDZCardsInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsFourAndTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsFourAndTwos(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsJunko. IsJunkoTwo and IsJunkoThree below differ only in
	/// the C# method they call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsJunko(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsJunko(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsJunkoTwo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsJunkoTwo(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards slot 1 to DDZ_Algorithms.IsJunkoThree and pushes its DDZCardsInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsJunkoThree(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsJunkoThree(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Last of the Is* group: forwards slot 1 to DDZ_Algorithms.IsAirplane and pushes its
	/// DDZCardsInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsAirplane(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			LuaFramework.DDZCardsInfo o = LuaFramework.DDZ_Algorithms.IsAirplane(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The only wrapper whose input is a nested List&lt;List&lt;uint&gt;&gt; and whose output is a
	/// flat List&lt;uint&gt;. Slot 1 must hold that exact nested list type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllBombCards(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg0 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAllBombCards(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GetAllTwos, GetAllThrees, GetOnes and GetTwos share a layout: a List&lt;uint&gt; in slot 1
	/// and a number in slot 2. Each returns a List&lt;List&lt;uint&gt;&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			// Slot 2 goes through the same double-to-uint cast as GetCardSuit, so 2.5 arrives as
			// 2. A nil or non-numeric value raises the luaL_checknumber error before the C# method
			// runs.
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetAllTwos(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as GetAllTwos, forwarding to DDZ_Algorithms.GetAllThrees.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllThrees(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetAllThrees(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same list-plus-number layout, forwarding to DDZ_Algorithms.GetOnes and pushing back its list
	/// of lists.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetOnes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetOnes(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same list-plus-number layout, forwarding to DDZ_Algorithms.GetTwos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetTwos(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two List&lt;uint&gt; objects and returns a List&lt;List&lt;uint&gt;&gt; from
	/// DDZ_Algorithms.GetCardsHint. Slot 1 maps to the first C# parameter and slot 2 to the second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCardsHint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> arg1 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetCardsHint(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Single-list form. Unlike the other GetHint* wrappers, it returns a flat List&lt;uint&gt;
	/// rather than a list of lists.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintRocket(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetHintRocket(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A List&lt;uint&gt; in slot 1 and a number in slot 2 produce a List&lt;List&lt;uint&gt;&gt;.
	/// The number is truncated to uint as elsewhere.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintBombs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintBombs(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GetHintOnes, GetHintTwos, GetHintThrees, GetHintThreeAndOnes and GetHintThreeAndTwos share
	/// one layout. Slot 1 holds a List&lt;uint&gt;, slot 2 a number, slot 3 a
	/// List&lt;List&lt;uint&gt;&gt; and slot 4 a List&lt;uint&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintOnes(IntPtr L)
	{
		try
		{
			// All four arguments are required. If Lua leaves a trailing one off, the call fails
			// here instead of passing null.
			ToLua.CheckArgsCount(L, 4);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 is checked against List<List<uint>> as a whole, so a flat List<uint> here is
			// a type mismatch.
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg2 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg3 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintOnes(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the four-slot hint layout and forwards to DDZ_Algorithms.GetHintTwos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg2 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg3 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintTwos(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the four-slot hint layout and forwards to DDZ_Algorithms.GetHintThrees.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintThrees(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg2 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg3 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintThrees(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five slots: a List&lt;uint&gt;, two numbers, a List&lt;List&lt;uint&gt;&gt; and a
	/// List&lt;uint&gt;. GetHintJunkoTwos and GetHintJunkoThrees use the same layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintJunkos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// Each numeric slot is cast on its own, and order matters: slot 2 feeds the second C#
			// parameter and slot 3 the third.
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg3 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg4 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintJunkos(arg0, arg1, arg2, arg3, arg4);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the five-slot layout of GetHintJunkos and forwards to DDZ_Algorithms.GetHintJunkoTwos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintJunkoTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg3 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg4 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintJunkoTwos(arg0, arg1, arg2, arg3, arg4);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the five-slot layout of GetHintJunkos and forwards to
	/// DDZ_Algorithms.GetHintJunkoThrees.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintJunkoThrees(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg3 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg4 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintJunkoThrees(arg0, arg1, arg2, arg3, arg4);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the four-slot hint layout of GetHintOnes and forwards to
	/// DDZ_Algorithms.GetHintThreeAndOnes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintThreeAndOnes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg2 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg3 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintThreeAndOnes(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the four-slot hint layout and forwards to DDZ_Algorithms.GetHintThreeAndTwos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintThreeAndTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg2 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg3 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintThreeAndTwos(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The widest wrapper, with six slots. Slot 1 holds a List&lt;uint&gt;, slots 2 and 3 numbers,
	/// slot 4 a boolean, slot 5 a List&lt;List&lt;uint&gt;&gt; and slot 6 a List&lt;uint&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHintAirplanes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 3);
			// Slot 4 is read as a bool for the fourth C# parameter, so a Lua caller places true or
			// false between the two numbers and the two lists.
			bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> arg4 = (System.Collections.Generic.List<System.Collections.Generic.List<uint>>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<System.Collections.Generic.List<uint>>));
			System.Collections.Generic.List<uint> arg5 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 6, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<System.Collections.Generic.List<uint>> o = LuaFramework.DDZ_Algorithms.GetHintAirplanes(arg0, arg1, arg2, arg3, arg4, arg5);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three List&lt;uint&gt; objects in slots 1 to 3, passed in that order to
	/// DDZ_Algorithms.GetCardsAssociate. The result is a flat List&lt;uint&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCardsAssociate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> arg1 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> arg2 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetCardsAssociate(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GetAssociateTwos, Threes, ThreeAndOnes, ThreeAndTwos and Bombs share a layout: a
	/// List&lt;uint&gt;, a number, then a List&lt;uint&gt;. Each returns a flat List&lt;uint&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<uint> arg2 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateTwos(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the list, number, list layout and forwards to DDZ_Algorithms.GetAssociateThrees.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateThrees(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<uint> arg2 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateThrees(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the list, number, list layout and forwards to DDZ_Algorithms.GetAssociateThreeAndOnes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateThreeAndOnes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<uint> arg2 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateThreeAndOnes(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the list, number, list layout and forwards to DDZ_Algorithms.GetAssociateThreeAndTwos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateThreeAndTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<uint> arg2 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateThreeAndTwos(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GetAssociateJunkos, JunkoTwos and JunkoThrees take four slots: a List&lt;uint&gt;, two
	/// numbers, then a List&lt;uint&gt;. Each returns a flat List&lt;uint&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateJunkos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<uint> arg3 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateJunkos(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the four-slot layout of GetAssociateJunkos and forwards to
	/// DDZ_Algorithms.GetAssociateJunkoTwos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateJunkoTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<uint> arg3 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateJunkoTwos(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the four-slot layout of GetAssociateJunkos and forwards to
	/// DDZ_Algorithms.GetAssociateJunkoThrees.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateJunkoThrees(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<uint> arg3 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateJunkoThrees(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five slots: a List&lt;uint&gt;, two numbers, a boolean and a List&lt;uint&gt;. It matches
	/// GetHintAirplanes without the nested list, and it returns a flat List&lt;uint&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateAirplanes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 3);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
			System.Collections.Generic.List<uint> arg4 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateAirplanes(arg0, arg1, arg2, arg3, arg4);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the list, number, list layout of GetAssociateTwos and forwards to
	/// DDZ_Algorithms.GetAssociateBombs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssociateBombs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<uint> arg2 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetAssociateBombs(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two List&lt;uint&gt; objects in, one flat List&lt;uint&gt; out, via
	/// DDZ_Algorithms.GetOwnAssociateJunkos. This group takes no numeric argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetOwnAssociateJunkos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> arg1 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetOwnAssociateJunkos(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-list layout as GetOwnAssociateJunkos, forwarding to
	/// DDZ_Algorithms.GetOwnAssociateJunkoTwos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetOwnAssociateJunkoTwos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> arg1 = (System.Collections.Generic.List<uint>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<uint>));
			System.Collections.Generic.List<uint> o = LuaFramework.DDZ_Algorithms.GetOwnAssociateJunkoTwos(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads nothing from the stack and pushes the current static value on each call. A change made
	/// from C# or through set_SuitMask shows up at the next read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SuitMask(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, LuaFramework.DDZ_Algorithms.SuitMask);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the current DDZ_Algorithms.SizeMask as a Lua number on every read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SizeMask(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, LuaFramework.DDZ_Algorithms.SizeMask);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the new value from slot 2 and leaves slot 1 unread. The value is truncated to uint
	/// like every other numeric argument. It returns 0 because an assignment pushes no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SuitMask(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.DDZ_Algorithms.SuitMask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Writes DDZ_Algorithms.SizeMask directly from slot 2, so the new value is what all later
	/// readers of the field see, in C# or in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SizeMask(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.DDZ_Algorithms.SizeMask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
