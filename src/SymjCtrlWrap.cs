/*
 * Exposes the SymjCtrl component to Lua through ToLua. Register builds a Lua class table bound to
 * SymjCtrl, with one C# callback per method and a getter/setter pair per field. Each method
 * callback checks the Lua stack (argument count, self at index 1, then numbers, strings, booleans
 * or Unity objects), forwards to the matching SymjCtrl member, pushes any result and returns how
 * many values it left for Lua. Field accessors read self with no type check and report a nil self
 * with an "attempt to index" message. An exception thrown inside any callback is turned into a Lua
 * error by toluaL_exception instead of propagating out of the callback.
 */
using System;
using LuaInterface;

/// <summary>
/// Static holder for the registration routine and its callbacks; it keeps no state of its own, so
/// each callback works only on the SymjCtrl instance and values handed in on the Lua stack.
/// </summary>
public class SymjCtrlWrap
{
	/// <summary>
	/// BeginClass opens the SymjCtrl table and EndClass closes it; every RegFunction and RegVar
	/// call has to sit between the two so the member is attached to this class and not to whatever
	/// table is open next.
	/// </summary>
	public static void Register(LuaState L)
	{
		// SymjCtrl is registered with MonoBehaviour as its base type, so members of the base
		// registration are reachable from Lua on a SymjCtrl value alongside the ones added here.
		L.BeginClass(typeof(SymjCtrl), typeof(UnityEngine.MonoBehaviour), null);
		// The string is the name Lua code calls; here each string matches its C# callback, so
		// renaming a SymjCtrl method means changing the string, the callback and the forwarded
		// call together.
		L.RegFunction("CreateWallTiles", new LuaCSFunction(SymjCtrlWrap.CreateWallTiles));
		L.RegFunction("GetActiveGameObject", new LuaCSFunction(SymjCtrlWrap.GetActiveGameObject));
		L.RegFunction("SetFrontCamera", new LuaCSFunction(SymjCtrlWrap.SetFrontCamera));
		L.RegFunction("SetAnimSpeed", new LuaCSFunction(SymjCtrlWrap.SetAnimSpeed));
		L.RegFunction("SetDeskText", new LuaCSFunction(SymjCtrlWrap.SetDeskText));
		L.RegFunction("SetMaoText", new LuaCSFunction(SymjCtrlWrap.SetMaoText));
		L.RegFunction("GetMaoText", new LuaCSFunction(SymjCtrlWrap.GetMaoText));
		L.RegFunction("SetCountDown", new LuaCSFunction(SymjCtrlWrap.SetCountDown));
		L.RegFunction("Reset", new LuaCSFunction(SymjCtrlWrap.Reset));
		L.RegFunction("DestroyAllTiles", new LuaCSFunction(SymjCtrlWrap.DestroyAllTiles));
		L.RegFunction("DestroyHand", new LuaCSFunction(SymjCtrlWrap.DestroyHand));
		L.RegFunction("GetHand", new LuaCSFunction(SymjCtrlWrap.GetHand));
		L.RegFunction("GetDirectionButton", new LuaCSFunction(SymjCtrlWrap.GetDirectionButton));
		L.RegFunction("SetDirectionButton", new LuaCSFunction(SymjCtrlWrap.SetDirectionButton));
		L.RegFunction("PressDirectionButton", new LuaCSFunction(SymjCtrlWrap.PressDirectionButton));
		L.RegFunction("SetActSeat", new LuaCSFunction(SymjCtrlWrap.SetActSeat));
		L.RegFunction("SpawnTile", new LuaCSFunction(SymjCtrlWrap.SpawnTile));
		L.RegFunction("ChangeTile", new LuaCSFunction(SymjCtrlWrap.ChangeTile));
		L.RegFunction("ChangeTileGo", new LuaCSFunction(SymjCtrlWrap.ChangeTileGo));
		L.RegFunction("CreateWalls", new LuaCSFunction(SymjCtrlWrap.CreateWalls));
		L.RegFunction("RunDice", new LuaCSFunction(SymjCtrlWrap.RunDice));
		L.RegFunction("GameStartDrawTile", new LuaCSFunction(SymjCtrlWrap.GameStartDrawTile));
		L.RegFunction("RemoveFormWall", new LuaCSFunction(SymjCtrlWrap.RemoveFormWall));
		L.RegFunction("LastTileFromWall", new LuaCSFunction(SymjCtrlWrap.LastTileFromWall));
		L.RegFunction("SetTilePos", new LuaCSFunction(SymjCtrlWrap.SetTilePos));
		L.RegFunction("GetTileRootTrans", new LuaCSFunction(SymjCtrlWrap.GetTileRootTrans));
		L.RegFunction("TileTransformSetting", new LuaCSFunction(SymjCtrlWrap.TileTransformSetting));
		L.RegFunction("GetTileValue", new LuaCSFunction(SymjCtrlWrap.GetTileValue));
		L.RegFunction("InsertTile", new LuaCSFunction(SymjCtrlWrap.InsertTile));
		L.RegFunction("SetDiceValue", new LuaCSFunction(SymjCtrlWrap.SetDiceValue));
		L.RegFunction("SetPlayersNum", new LuaCSFunction(SymjCtrlWrap.SetPlayersNum));
		L.RegFunction("SetDice", new LuaCSFunction(SymjCtrlWrap.SetDice));
		L.RegFunction("Set2ndDice", new LuaCSFunction(SymjCtrlWrap.Set2ndDice));
		L.RegFunction("ChangeTileTexture", new LuaCSFunction(SymjCtrlWrap.ChangeTileTexture));
		L.RegFunction("PullDown", new LuaCSFunction(SymjCtrlWrap.PullDown));
		L.RegFunction("BlueTiles", new LuaCSFunction(SymjCtrlWrap.BlueTiles));
		L.RegFunction("DarkHandTile", new LuaCSFunction(SymjCtrlWrap.DarkHandTile));
		L.RegFunction("YellowTile", new LuaCSFunction(SymjCtrlWrap.YellowTile));
		L.RegFunction("ShowPoint", new LuaCSFunction(SymjCtrlWrap.ShowPoint));
		L.RegFunction("DrawDropTile", new LuaCSFunction(SymjCtrlWrap.DrawDropTile));
		L.RegFunction("SetUntouchable", new LuaCSFunction(SymjCtrlWrap.SetUntouchable));
		L.RegFunction("ClearDrag", new LuaCSFunction(SymjCtrlWrap.ClearDrag));
		L.RegFunction("StringToIntArray", new LuaCSFunction(SymjCtrlWrap.StringToIntArray));
		// __eq is the Lua equality metamethod, so comparing two wrapped values with == in Lua runs
		// op_Equality below rather than a raw identity test.
		L.RegFunction("__eq", new LuaCSFunction(SymjCtrlWrap.op_Equality));
		// __tostring reuses ToLua's shared handler instead of a SymjCtrl-specific one.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar binds a Lua field name to a getter and a setter: reading ctrl.tileWidth in
		// Lua runs get_tileWidth and assigning ctrl.tileWidth runs set_tileWidth. Lua scripts must
		// use these names exactly, including the spelling tileHeigth on the next line.
		L.RegVar("tileWidth", new LuaCSFunction(SymjCtrlWrap.get_tileWidth), new LuaCSFunction(SymjCtrlWrap.set_tileWidth));
		L.RegVar("tileHeigth", new LuaCSFunction(SymjCtrlWrap.get_tileHeigth), new LuaCSFunction(SymjCtrlWrap.set_tileHeigth));
		L.RegVar("tileLength", new LuaCSFunction(SymjCtrlWrap.get_tileLength), new LuaCSFunction(SymjCtrlWrap.set_tileLength));
		// Array fields such as tileTextures and the roots and pools below are read and written as
		// a whole; the setters take a full array at once rather than one element.
		L.RegVar("tileTextures", new LuaCSFunction(SymjCtrlWrap.get_tileTextures), new LuaCSFunction(SymjCtrlWrap.set_tileTextures));
		L.RegVar("table", new LuaCSFunction(SymjCtrlWrap.get_table), new LuaCSFunction(SymjCtrlWrap.set_table));
		L.RegVar("wallRoots", new LuaCSFunction(SymjCtrlWrap.get_wallRoots), new LuaCSFunction(SymjCtrlWrap.set_wallRoots));
		L.RegVar("discardRoots", new LuaCSFunction(SymjCtrlWrap.get_discardRoots), new LuaCSFunction(SymjCtrlWrap.set_discardRoots));
		L.RegVar("handTileRoots", new LuaCSFunction(SymjCtrlWrap.get_handTileRoots), new LuaCSFunction(SymjCtrlWrap.set_handTileRoots));
		L.RegVar("doorRoots", new LuaCSFunction(SymjCtrlWrap.get_doorRoots), new LuaCSFunction(SymjCtrlWrap.set_doorRoots));
		L.RegVar("poolWan", new LuaCSFunction(SymjCtrlWrap.get_poolWan), new LuaCSFunction(SymjCtrlWrap.set_poolWan));
		L.RegVar("poolTong", new LuaCSFunction(SymjCtrlWrap.get_poolTong), new LuaCSFunction(SymjCtrlWrap.set_poolTong));
		L.RegVar("poolTiao", new LuaCSFunction(SymjCtrlWrap.get_poolTiao), new LuaCSFunction(SymjCtrlWrap.set_poolTiao));
		L.RegVar("poolZi", new LuaCSFunction(SymjCtrlWrap.get_poolZi), new LuaCSFunction(SymjCtrlWrap.set_poolZi));
		L.RegVar("frontMaterial", new LuaCSFunction(SymjCtrlWrap.get_frontMaterial), new LuaCSFunction(SymjCtrlWrap.set_frontMaterial));
		L.RegVar("backMaterial", new LuaCSFunction(SymjCtrlWrap.get_backMaterial), new LuaCSFunction(SymjCtrlWrap.set_backMaterial));
		L.RegVar("directionButtons", new LuaCSFunction(SymjCtrlWrap.get_directionButtons), new LuaCSFunction(SymjCtrlWrap.set_directionButtons));
		L.RegVar("directionTextures", new LuaCSFunction(SymjCtrlWrap.get_directionTextures), new LuaCSFunction(SymjCtrlWrap.set_directionTextures));
		L.RegVar("diceRoot", new LuaCSFunction(SymjCtrlWrap.get_diceRoot), new LuaCSFunction(SymjCtrlWrap.set_diceRoot));
		L.RegVar("diceA", new LuaCSFunction(SymjCtrlWrap.get_diceA), new LuaCSFunction(SymjCtrlWrap.set_diceA));
		L.RegVar("diceB", new LuaCSFunction(SymjCtrlWrap.get_diceB), new LuaCSFunction(SymjCtrlWrap.set_diceB));
		L.RegVar("point", new LuaCSFunction(SymjCtrlWrap.get_point), new LuaCSFunction(SymjCtrlWrap.set_point));
		L.RegVar("room", new LuaCSFunction(SymjCtrlWrap.get_room), new LuaCSFunction(SymjCtrlWrap.set_room));
		L.RegVar("score", new LuaCSFunction(SymjCtrlWrap.get_score), new LuaCSFunction(SymjCtrlWrap.set_score));
		L.RegVar("mao", new LuaCSFunction(SymjCtrlWrap.get_mao), new LuaCSFunction(SymjCtrlWrap.set_mao));
		L.RegVar("blueTens", new LuaCSFunction(SymjCtrlWrap.get_blueTens), new LuaCSFunction(SymjCtrlWrap.set_blueTens));
		L.RegVar("blueUnits", new LuaCSFunction(SymjCtrlWrap.get_blueUnits), new LuaCSFunction(SymjCtrlWrap.set_blueUnits));
		L.RegVar("yellowTens", new LuaCSFunction(SymjCtrlWrap.get_yellowTens), new LuaCSFunction(SymjCtrlWrap.set_yellowTens));
		L.RegVar("yellowUnits", new LuaCSFunction(SymjCtrlWrap.get_yellowUnits), new LuaCSFunction(SymjCtrlWrap.set_yellowUnits));
		L.RegVar("dragSize", new LuaCSFunction(SymjCtrlWrap.get_dragSize), new LuaCSFunction(SymjCtrlWrap.set_dragSize));
		L.RegVar("dragShowDis", new LuaCSFunction(SymjCtrlWrap.get_dragShowDis), new LuaCSFunction(SymjCtrlWrap.set_dragShowDis));
		L.RegVar("dragDeviation", new LuaCSFunction(SymjCtrlWrap.get_dragDeviation), new LuaCSFunction(SymjCtrlWrap.set_dragDeviation));
		L.RegVar("dragTime", new LuaCSFunction(SymjCtrlWrap.get_dragTime), new LuaCSFunction(SymjCtrlWrap.set_dragTime));
		L.RegVar("dtTime", new LuaCSFunction(SymjCtrlWrap.get_dtTime), new LuaCSFunction(SymjCtrlWrap.set_dtTime));
		L.RegVar("handRoot", new LuaCSFunction(SymjCtrlWrap.get_handRoot), new LuaCSFunction(SymjCtrlWrap.set_handRoot));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable Lua callback for ahead-of-time compiled
	/// platforms; every callback in this class carries it, and a newly added one needs it too.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateWallTiles(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:CreateWallTiles(player, colorID): three stack slots with self first,
			// since a colon call passes the instance as argument 1. Any other count raises a Lua
			// error before SymjCtrl is touched.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			// luaL_checknumber returns a double and the cast truncates toward zero, so 2.9 becomes
			// player 2 and -0.5 becomes 0.
			int player = (int)LuaDLL.luaL_checknumber(L, 2);
			int colorID = (int)LuaDLL.luaL_checknumber(L, 3);
			symjCtrl.CreateWallTiles(player, colorID);
			// Returning 0 tells Lua the call produced no values.
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception raises the caught exception as a Lua error; the null third argument
			// leaves the text to the exception, unlike the field accessors below, which pass their
			// own message for a nil self.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetActiveGameObject(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and an index truncated to int.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject activeGameObject = symjCtrl.GetActiveGameObject(index);
			// ToLua.Push wraps the returned GameObject for Lua, and the 1 below tells Lua one
			// value is on the stack.
			ToLua.Push(L, activeGameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFrontCamera(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			// CheckUnityObject verifies that argument 2 is a Camera; a wrapped object of another
			// type raises a Lua error.
			UnityEngine.Camera fronCamera = (UnityEngine.Camera)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Camera));
			symjCtrl.SetFrontCamera(fronCamera);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAnimSpeed(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts every argument including self, so ctrl:SetAnimSpeed(1, 0.5, 2)
			// gives num = 4 and the next line reads three speeds from stack index 2 onward.
			int num = LuaDLL.lua_gettop(L);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			// Unlike the fixed-arity callbacks there is no CheckArgsCount here; the number of
			// speeds is whatever Lua passes (num - 1), and each one must be a number, narrowed to
			// float.
			float[] speed = ToLua.CheckParamsNumber<float>(L, 2, num - 1);
			symjCtrl.SetAnimSpeed(speed);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDeskText(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:SetDeskText(round, turn) with both values checked as strings and
			// forwarded in that order.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			string round = ToLua.CheckString(L, 2);
			string turn = ToLua.CheckString(L, 3);
			symjCtrl.SetDeskText(round, turn);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaoText(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and the string forwarded as maoType.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			string maoType = ToLua.CheckString(L, 2);
			symjCtrl.SetMaoText(maoType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMaoText(IntPtr L)
	{
		int result;
		try
		{
			// Self only; the text comes back as the call's single result.
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			string maoText = symjCtrl.GetMaoText();
			// lua_pushstring hands the C# string to Lua as a Lua string value.
			LuaDLL.lua_pushstring(L, maoText);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCountDown(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:SetCountDown(sec, turn).
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			// Both numbers go through an int cast, so fractional seconds are dropped: 9.8 arrives
			// as 9.
			int sec = (int)LuaDLL.luaL_checknumber(L, 2);
			int turn = (int)LuaDLL.luaL_checknumber(L, 3);
			symjCtrl.SetCountDown(sec, turn);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		int result;
		try
		{
			// Self is the only argument; Reset, DestroyAllTiles, DestroyHand, CreateWalls,
			// PullDown, ShowPoint and ClearDrag share this self-only form and return nothing.
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			symjCtrl.Reset();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyAllTiles(IntPtr L)
	{
		int result;
		try
		{
			// Passing any extra argument, even nil, makes the count check fail.
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			symjCtrl.DestroyAllTiles();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyHand(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			symjCtrl.DestroyHand();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHand(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and a player number truncated to int before the lookup.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int player = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject hand = symjCtrl.GetHand(player);
			// The hand GameObject returned by SymjCtrl is pushed as the single Lua result.
			ToLua.Push(L, hand);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDirectionButton(IntPtr L)
	{
		int result;
		try
		{
			// Index is truncated toward zero, so 1.7 selects index 1.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject directionButton = symjCtrl.GetDirectionButton(index);
			ToLua.Push(L, directionButton);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDirectionButton(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: self, player, serial and isEnable. The first two are truncated ints;
			// isEnable is read with luaL_checkboolean, so the caller passes a Lua boolean, not a
			// number such as 1.
			ToLua.CheckArgsCount(L, 4);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int player = (int)LuaDLL.luaL_checknumber(L, 2);
			int serial = (int)LuaDLL.luaL_checknumber(L, 3);
			bool isEnable = LuaDLL.luaL_checkboolean(L, 4);
			symjCtrl.SetDirectionButton(player, serial, isEnable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PressDirectionButton(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and the player whose direction button is pressed.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int player = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.PressDirectionButton(player);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetActSeat(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:SetActSeat(actSeat, anim) with anim as a Lua boolean.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int actSeat = (int)LuaDLL.luaL_checknumber(L, 2);
			bool anim = LuaDLL.luaL_checkboolean(L, 3);
			symjCtrl.SetActSeat(actSeat, anim);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SpawnTile(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and the tile value forwarded as c_value.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int c_value = (int)LuaDLL.luaL_checknumber(L, 2);
			int i = symjCtrl.SpawnTile(c_value);
			// The int returned by SpawnTile is pushed as a Lua integer and is the caller's only
			// result.
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeTile(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:ChangeTile(hand_index, draw_value); both are truncated to int in that
			// order.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int hand_index = (int)LuaDLL.luaL_checknumber(L, 2);
			int draw_value = (int)LuaDLL.luaL_checknumber(L, 3);
			symjCtrl.ChangeTile(hand_index, draw_value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeTileGo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			// ChangeTileGo takes the target as a GameObject instead of a hand index; argument 2
			// must be a GameObject or the check raises a Lua error.
			UnityEngine.GameObject targetTileGo = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			int drawValue = (int)LuaDLL.luaL_checknumber(L, 3);
			symjCtrl.ChangeTileGo(targetTileGo, drawValue);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateWalls(IntPtr L)
	{
		int result;
		try
		{
			// Self-only call; it takes no arguments from Lua.
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			symjCtrl.CreateWalls();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RunDice(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and the total forwarded to RunDice.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int total = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.RunDice(total);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameStartDrawTile(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:GameStartDrawTile(c_Index, isNeedReverse) and returns one integer.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int c_Index = (int)LuaDLL.luaL_checknumber(L, 2);
			// isNeedReverse is read as a number, not a boolean, so Lua passes a numeric flag;
			// passing true fails luaL_checknumber and raises a Lua error.
			int isNeedReverse = (int)LuaDLL.luaL_checknumber(L, 3);
			int c_value = symjCtrl.GameStartDrawTile(c_Index, isNeedReverse);
			// The int from GameStartDrawTile goes back to Lua as the single integer result.
			LuaDLL.lua_pushinteger(L, c_value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveFormWall(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:RemoveFormWall(tile_index, pausecolor_chg), with the second argument a
			// Lua boolean.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int tile_index = (int)LuaDLL.luaL_checknumber(L, 2);
			bool pausecolor_chg = LuaDLL.luaL_checkboolean(L, 3);
			UnityEngine.GameObject go = symjCtrl.RemoveFormWall(tile_index, pausecolor_chg);
			// The GameObject returned by RemoveFormWall is pushed as the one result.
			ToLua.Push(L, go);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LastTileFromWall(IntPtr L)
	{
		int result;
		try
		{
			// Self only; the result is the GameObject returned by LastTileFromWall.
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			UnityEngine.GameObject go = symjCtrl.LastTileFromWall();
			ToLua.Push(L, go);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTilePos(IntPtr L)
	{
		int result;
		try
		{
			// Seven slots: self, three ints (player, room, wallIndex) and the x, y, z coordinates.
			// Forgetting one coordinate gives six slots and raises an argument-count error.
			ToLua.CheckArgsCount(L, 7);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int player = (int)LuaDLL.luaL_checknumber(L, 2);
			int room = (int)LuaDLL.luaL_checknumber(L, 3);
			int wallIndex = (int)LuaDLL.luaL_checknumber(L, 4);
			// Coordinates are narrowed from Lua's double to float, so Lua values with more
			// precision than float holds lose digits, while the three ints above are truncated
			// toward zero.
			float x = (float)LuaDLL.luaL_checknumber(L, 5);
			float y = (float)LuaDLL.luaL_checknumber(L, 6);
			float z = (float)LuaDLL.luaL_checknumber(L, 7);
			symjCtrl.SetTilePos(player, room, wallIndex, x, y, z);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTileRootTrans(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:GetTileRootTrans(player, room), both truncated to int.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int player = (int)LuaDLL.luaL_checknumber(L, 2);
			int room = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Transform tileRootTrans = symjCtrl.GetTileRootTrans(player, room);
			// The Transform from SymjCtrl is pushed as the single Lua result.
			ToLua.Push(L, tileRootTrans);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TileTransformSetting(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: self, player, room and dir, all three numbers truncated to int in that
			// order.
			ToLua.CheckArgsCount(L, 4);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int player = (int)LuaDLL.luaL_checknumber(L, 2);
			int room = (int)LuaDLL.luaL_checknumber(L, 3);
			int dir = (int)LuaDLL.luaL_checknumber(L, 4);
			symjCtrl.TileTransformSetting(player, room, dir);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTileValue(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and the index whose tile value is returned.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			int tileValuebyIndex = symjCtrl.GetTileValue(index);
			// The int from GetTileValue is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, tileValuebyIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InsertTile(IntPtr L)
	{
		int result;
		try
		{
			// Five slots: self, targetID, draw_value, tileCount and act_index, forwarded in
			// exactly that order; swapping two numbers in Lua raises no error, since all four are
			// plain ints.
			ToLua.CheckArgsCount(L, 5);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int targetID = (int)LuaDLL.luaL_checknumber(L, 2);
			int draw_value = (int)LuaDLL.luaL_checknumber(L, 3);
			int tileCount = (int)LuaDLL.luaL_checknumber(L, 4);
			int act_index = (int)LuaDLL.luaL_checknumber(L, 5);
			symjCtrl.InsertTile(targetID, draw_value, tileCount, act_index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDiceValue(IntPtr L)
	{
		int result;
		try
		{
			// SetDiceValue, SetPlayersNum, SetDice and Set2ndDice all take self plus one number
			// truncated to int.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int total = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.SetDiceValue(total);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlayersNum(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and the player count forwarded as total.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int total = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.SetPlayersNum(total);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDice(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and one value, truncated toward zero.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.SetDice(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Set2ndDice(IntPtr L)
	{
		int result;
		try
		{
			// Same shape as SetDice; the value is forwarded to Set2ndDice.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.Set2ndDice(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeTileTexture(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and colorID, the same kind of truncated int that CreateWallTiles
			// takes as its second number.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int colorID = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.ChangeTileTexture(colorID);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PullDown(IntPtr L)
	{
		int result;
		try
		{
			// Self-only call; no values are returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			symjCtrl.PullDown();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BlueTiles(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:BlueTiles(start, isTransparent), with start truncated to int and
			// isTransparent a Lua boolean.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int start = (int)LuaDLL.luaL_checknumber(L, 2);
			bool isTransparent = LuaDLL.luaL_checkboolean(L, 3);
			symjCtrl.BlueTiles(start, isTransparent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DarkHandTile(IntPtr L)
	{
		int result;
		try
		{
			// Expects ctrl:DarkHandTile(handTileIndex, isDark), with isDark a Lua boolean.
			ToLua.CheckArgsCount(L, 3);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int handTileIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			bool isDark = LuaDLL.luaL_checkboolean(L, 3);
			symjCtrl.DarkHandTile(handTileIndex, isDark);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int YellowTile(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and one index forwarded as i.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int i = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.YellowTile(i);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowPoint(IntPtr L)
	{
		int result;
		try
		{
			// Self-only call with no return value.
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			symjCtrl.ShowPoint();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DrawDropTile(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and the index forwarded to DrawDropTile.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.DrawDropTile(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUntouchable(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: self and a Lua boolean forwarded as untouchable.
			ToLua.CheckArgsCount(L, 2);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			bool untouchable = LuaDLL.luaL_checkboolean(L, 2);
			symjCtrl.SetUntouchable(untouchable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearDrag(IntPtr L)
	{
		int result;
		try
		{
			// Self-only call with no return value.
			ToLua.CheckArgsCount(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)ToLua.CheckObject(L, 1, typeof(SymjCtrl));
			symjCtrl.ClearDrag();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StringToIntArray(IntPtr L)
	{
		int result;
		try
		{
			// StringToIntArray is static on SymjCtrl, so there is no self: the string sits at
			// index 1 and Lua calls it with a dot, as SymjCtrl.StringToIntArray(s). A colon call
			// on an instance passes two arguments and fails this count check.
			ToLua.CheckArgsCount(L, 1);
			string str = ToLua.CheckString(L, 1);
			int[] o = SymjCtrl.StringToIntArray(str);
			// ToLua.Push sends the resulting int[] to Lua as one value.
			ToLua.Push(L, o);
			result = 1;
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
			// Both operands are read with ToObject and cast to UnityEngine.Object; a value that is
			// not a Unity object makes the cast throw, which the catch reports as a Lua error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object overloads ==, so a destroyed object compares equal to null here
			// rather than being compared only by reference.
			bool b = obj == obj2;
			// The comparison result goes back as a Lua boolean, the only return value.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tileWidth(IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a nil self apart from other
		// failures.
		object obj = null;
		int result;
		try
		{
			// ToObject reads self with no type check; a nil self leaves obj null and the field
			// access below throws, while a value of another type fails the cast with its own
			// message.
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// The float is pushed as a Lua number, so 0.1f reaches Lua as the double nearest that
			// float, about 0.100000001, not exactly 0.1.
			float result2 = symjCtrl.tileWidth;
			LuaDLL.lua_pushnumber(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			// A null obj selects the fixed nil-index message; otherwise the exception's own
			// message is used.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tileWidth on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tileHeigth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same float-to-number path as tileWidth; the field name keeps the spelling tileHeigth
			// in both C# and Lua.
			float result2 = symjCtrl.tileHeigth;
			LuaDLL.lua_pushnumber(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tileHeigth on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tileLength(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Pushed as a Lua number widened from float.
			float result2 = symjCtrl.tileLength;
			LuaDLL.lua_pushnumber(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tileLength on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tileTextures(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// The Texture2D array is pushed as one Lua value; Lua does not get a separate value
			// per texture.
			UnityEngine.Texture2D[] o = symjCtrl.tileTextures;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tileTextures on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_table(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// The table GameObject is pushed as a single wrapped object.
			UnityEngine.GameObject o = symjCtrl.table;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index table on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_wallRoots(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// wallRoots, discardRoots, handTileRoots and doorRoots are GameObject arrays, each
			// pushed whole as one Lua value.
			UnityEngine.GameObject[] o = symjCtrl.wallRoots;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index wallRoots on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_discardRoots(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Pushed whole, the same way as wallRoots.
			UnityEngine.GameObject[] o = symjCtrl.discardRoots;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index discardRoots on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_handTileRoots(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Pushed whole as one Lua value.
			UnityEngine.GameObject[] o = symjCtrl.handTileRoots;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index handTileRoots on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_doorRoots(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Pushed whole as one Lua value.
			UnityEngine.GameObject[] o = symjCtrl.doorRoots;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index doorRoots on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_poolWan(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// poolWan, poolTong, poolTiao and poolZi are separate GameObject arrays with the same
			// getter shape.
			UnityEngine.GameObject[] o = symjCtrl.poolWan;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index poolWan on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_poolTong(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as poolWan.
			UnityEngine.GameObject[] o = symjCtrl.poolTong;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index poolTong on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_poolTiao(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as poolWan.
			UnityEngine.GameObject[] o = symjCtrl.poolTiao;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index poolTiao on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_poolZi(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as poolWan.
			UnityEngine.GameObject[] o = symjCtrl.poolZi;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index poolZi on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_frontMaterial(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// frontMaterial and backMaterial are single Material references, pushed as wrapped
			// objects.
			UnityEngine.Material o = symjCtrl.frontMaterial;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index frontMaterial on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_backMaterial(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as frontMaterial.
			UnityEngine.Material o = symjCtrl.backMaterial;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index backMaterial on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_directionButtons(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// The directionButtons array as a whole; GetDirectionButton above returns a single
			// entry through SymjCtrl instead.
			UnityEngine.GameObject[] o = symjCtrl.directionButtons;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index directionButtons on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_directionTextures(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// A Texture2D array, pushed the same way as tileTextures.
			UnityEngine.Texture2D[] o = symjCtrl.directionTextures;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index directionTextures on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_diceRoot(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// diceRoot, diceA, diceB and point are single GameObject references.
			UnityEngine.GameObject o = symjCtrl.diceRoot;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index diceRoot on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_diceA(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as diceRoot.
			UnityEngine.GameObject o = symjCtrl.diceA;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index diceA on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_diceB(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as diceRoot.
			UnityEngine.GameObject o = symjCtrl.diceB;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index diceB on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_point(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as diceRoot.
			UnityEngine.GameObject o = symjCtrl.point;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index point on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_room(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// room, score, mao and the four blue/yellow fields are TextMesh references; Lua
			// receives the component, not its text.
			UnityEngine.TextMesh o = symjCtrl.room;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index room on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_score(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh shape as room.
			UnityEngine.TextMesh o = symjCtrl.score;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index score on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mao(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// A TextMesh reference; GetMaoText above returns a string through SymjCtrl instead.
			UnityEngine.TextMesh o = symjCtrl.mao;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index mao on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_blueTens(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh shape as room.
			UnityEngine.TextMesh o = symjCtrl.blueTens;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index blueTens on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_blueUnits(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh shape as room.
			UnityEngine.TextMesh o = symjCtrl.blueUnits;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index blueUnits on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_yellowTens(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh shape as room.
			UnityEngine.TextMesh o = symjCtrl.yellowTens;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index yellowTens on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_yellowUnits(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh shape as room.
			UnityEngine.TextMesh o = symjCtrl.yellowUnits;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index yellowUnits on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dragSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// dragSize, dragShowDis, dragDeviation, dragTime and dtTime are floats pushed as Lua
			// numbers.
			float result2 = symjCtrl.dragSize;
			LuaDLL.lua_pushnumber(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dragSize on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dragShowDis(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Float pushed as a Lua number.
			float result2 = symjCtrl.dragShowDis;
			LuaDLL.lua_pushnumber(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dragShowDis on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dragDeviation(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Float pushed as a Lua number.
			float result2 = symjCtrl.dragDeviation;
			LuaDLL.lua_pushnumber(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dragDeviation on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dragTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Float pushed as a Lua number.
			float result2 = symjCtrl.dragTime;
			LuaDLL.lua_pushnumber(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dragTime on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dtTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Float pushed as a Lua number.
			float result2 = symjCtrl.dtTime;
			LuaDLL.lua_pushnumber(L, result2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dtTime on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_handRoot(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// A Transform reference, unlike the GameObject-typed roots above.
			UnityEngine.Transform o = symjCtrl.handRoot;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index handRoot on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tileWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Setters read self the same unchecked way as the getters, so a nil self yields the
			// fixed nil-index message in the catch.
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// luaL_checknumber requires a number at index 2 and the double is narrowed to float
			// before storing; assigning a string such as "1" raises a Lua error instead.
			float tileWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.tileWidth = tileWidth;
			// An assignment returns nothing to Lua, hence 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tileWidth on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tileHeigth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Narrowed to float the same way as tileWidth.
			float tileHeigth = (float)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.tileHeigth = tileHeigth;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tileHeigth on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tileLength(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Narrowed to float before storing.
			float tileLength = (float)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.tileLength = tileLength;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tileLength on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tileTextures(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// CheckObjectArray reads the Lua value at index 2 as a Texture2D array; a value of
			// another kind raises an error that the catch reports with the exception's own
			// message.
			UnityEngine.Texture2D[] tileTextures = ToLua.CheckObjectArray<UnityEngine.Texture2D>(L, 2);
			symjCtrl.tileTextures = tileTextures;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tileTextures on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_table(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// CheckUnityObject checks that the value is a GameObject before it replaces the table
			// reference.
			UnityEngine.GameObject table = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			symjCtrl.table = table;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index table on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_wallRoots(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// The whole wallRoots array is replaced by the one read from Lua; existing entries are
			// not merged.
			UnityEngine.GameObject[] wallRoots = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.wallRoots = wallRoots;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index wallRoots on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_discardRoots(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Replaces the whole array, like wallRoots.
			UnityEngine.GameObject[] discardRoots = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.discardRoots = discardRoots;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index discardRoots on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_handTileRoots(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Replaces the whole array, like wallRoots.
			UnityEngine.GameObject[] handTileRoots = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.handTileRoots = handTileRoots;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index handTileRoots on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_doorRoots(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Replaces the whole array, like wallRoots.
			UnityEngine.GameObject[] doorRoots = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.doorRoots = doorRoots;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index doorRoots on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_poolWan(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// The four pool setters each replace their whole GameObject array.
			UnityEngine.GameObject[] poolWan = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.poolWan = poolWan;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index poolWan on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_poolTong(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as set_poolWan.
			UnityEngine.GameObject[] poolTong = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.poolTong = poolTong;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index poolTong on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_poolTiao(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as set_poolWan.
			UnityEngine.GameObject[] poolTiao = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.poolTiao = poolTiao;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index poolTiao on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_poolZi(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same shape as set_poolWan.
			UnityEngine.GameObject[] poolZi = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.poolZi = poolZi;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index poolZi on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_frontMaterial(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// The value must be a Material; a GameObject or Texture2D is rejected by the check.
			UnityEngine.Material frontMaterial = (UnityEngine.Material)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Material));
			symjCtrl.frontMaterial = frontMaterial;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index frontMaterial on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_backMaterial(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same Material check as set_frontMaterial.
			UnityEngine.Material backMaterial = (UnityEngine.Material)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Material));
			symjCtrl.backMaterial = backMaterial;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index backMaterial on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_directionButtons(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Replaces the whole button array; GetDirectionButton and SetDirectionButton then work
			// on whatever SymjCtrl holds.
			UnityEngine.GameObject[] directionButtons = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			symjCtrl.directionButtons = directionButtons;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index directionButtons on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_directionTextures(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Read as a Texture2D array, like tileTextures.
			UnityEngine.Texture2D[] directionTextures = ToLua.CheckObjectArray<UnityEngine.Texture2D>(L, 2);
			symjCtrl.directionTextures = directionTextures;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index directionTextures on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_diceRoot(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Must be a GameObject; the same check guards diceA, diceB and point below.
			UnityEngine.GameObject diceRoot = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			symjCtrl.diceRoot = diceRoot;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index diceRoot on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_diceA(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same GameObject check as diceRoot.
			UnityEngine.GameObject diceA = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			symjCtrl.diceA = diceA;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index diceA on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_diceB(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same GameObject check as diceRoot.
			UnityEngine.GameObject diceB = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			symjCtrl.diceB = diceB;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index diceB on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_point(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same GameObject check as diceRoot.
			UnityEngine.GameObject point = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			symjCtrl.point = point;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index point on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_room(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Must be a TextMesh component; passing the GameObject that holds it fails the type
			// check.
			UnityEngine.TextMesh room = (UnityEngine.TextMesh)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.TextMesh));
			symjCtrl.room = room;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index room on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_score(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh check as room.
			UnityEngine.TextMesh score = (UnityEngine.TextMesh)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.TextMesh));
			symjCtrl.score = score;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index score on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mao(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh check as room.
			UnityEngine.TextMesh mao = (UnityEngine.TextMesh)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.TextMesh));
			symjCtrl.mao = mao;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index mao on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_blueTens(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh check as room.
			UnityEngine.TextMesh blueTens = (UnityEngine.TextMesh)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.TextMesh));
			symjCtrl.blueTens = blueTens;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index blueTens on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_blueUnits(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh check as room.
			UnityEngine.TextMesh blueUnits = (UnityEngine.TextMesh)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.TextMesh));
			symjCtrl.blueUnits = blueUnits;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index blueUnits on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_yellowTens(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh check as room.
			UnityEngine.TextMesh yellowTens = (UnityEngine.TextMesh)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.TextMesh));
			symjCtrl.yellowTens = yellowTens;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index yellowTens on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_yellowUnits(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Same TextMesh check as room.
			UnityEngine.TextMesh yellowUnits = (UnityEngine.TextMesh)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.TextMesh));
			symjCtrl.yellowUnits = yellowUnits;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index yellowUnits on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dragSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// The number is narrowed to float; the other drag fields and dtTime follow the same
			// path.
			float dragSize = (float)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.dragSize = dragSize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dragSize on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dragShowDis(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Narrowed to float before storing.
			float dragShowDis = (float)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.dragShowDis = dragShowDis;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dragShowDis on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dragDeviation(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Narrowed to float before storing.
			float dragDeviation = (float)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.dragDeviation = dragDeviation;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dragDeviation on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dragTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Narrowed to float before storing.
			float dragTime = (float)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.dragTime = dragTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dragTime on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dtTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Narrowed to float before storing.
			float dtTime = (float)LuaDLL.luaL_checknumber(L, 2);
			symjCtrl.dtTime = dtTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dtTime on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_handRoot(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymjCtrl symjCtrl = (SymjCtrl)obj;
			// Must be a Transform; a GameObject is rejected, unlike the GameObject-typed setters
			// above.
			UnityEngine.Transform handRoot = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			symjCtrl.handRoot = handRoot;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index handRoot on a nil value" : e.Message);
		}
		return result;
	}
}
