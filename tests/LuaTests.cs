/*
 * Calls the DDZ rules and the Lua debug tool from Lua scripts in a started game, through the
 * bindings. xUnit makes a new LuaTests for each test, so each test gets its own GameHost, started
 * in the constructor and disposed afterwards.
 */
using System;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using Xunit;

// The DDZ rules and the debug tool from Lua: the bindings registered by LuaBinder, called from
// scripts in the game's Lua state.
public class LuaTests : IDisposable
{
    readonly GameHost host = new GameHost();

    public LuaTests()
    {
        host.StartGame();
    }

    public void Dispose()
    {
        host.Dispose();
    }

    [Fact]
    public void LuaClassifiesAHandSetsItsPropertiesAndReadsTheHints()
    {
        List<uint> hand = new List<uint> { 0x07, 0x17, 0x27, 0x37 };
        // The C# list comes in as "...". Enum values are compared and set through DDZCardsType and
        // IntToEnum.
        object[] r = host.Lua(@"local hand = ...
            local A, U = LuaFramework.DDZ_Algorithms, LuaFramework.Util
            local info = A.CheckPackerhands(hand)
            local bomb, size = info.CardsType == LuaFramework.DDZCardsType.BOMB, info.CardsSize
            info.CardsSize = size + 1
            info.CardsType = LuaFramework.DDZCardsType.IntToEnum(5)
            local hints = A.GetCardsHint(U.LuaTableToUintList({ 0x05 }), U.LuaTableToUintList({ 0x04, 0x06, 0x17 }))
            return bomb, size, info, LuaFramework.UIType.IntToEnum(2), hints.Count, #hints, hints[1][0]", hand);

        // Lua numbers come back as double, so the bomb's CardsSize is 6.0.
        Assert.Equal(true, r[0]);
        Assert.Equal(6.0, r[1]);
        DDZCardsInfo info = (DDZCardsInfo)r[2];
        Assert.Equal(7u, info.CardsSize);
        // Setting IntToEnum(5) from Lua stored ROCKET.
        Assert.Equal(DDZCardsType.ROCKET, info.CardsType);
        Assert.Equal(UIType.UI_PopUp, r[3]);
        // The hints are [0x06] and [0x17]; hints[1][0] reads 0x17, which shows the list is indexed
        // from zero in Lua as in C#. r[4..7] takes the results at indices 4 to 6.
        Assert.Equal(new object[] { 2.0, 2.0, 0x17 * 1.0 }, r[4..7]);
    }

    [Fact]
    public void WrongCallsAreLuaErrorsAndTheProcessGoesOn()
    {
        // Each f misuses a binding in a different way: a missing or wrongly typed argument,
        // assigning to an enum value, assigning a number to an enum property, reading a missing
        // member, indexing past an empty list, and calling Find with no argument. Only pcall's
        // first result, its status, is kept.
        host.Lua(@"function wrong(hand, info)
            local A = LuaFramework.DDZ_Algorithms
            local results = {}
            for _, f in ipairs({
                function() A.CheckPackerhands() end,
                function() A.CheckPackerhands('x') end,
                function() LuaFramework.DDZCardsType.BOMB = 1 end,
                function() info.CardsType = 3 end,
                function() return info.Nope end,
                function() return hand[5] end,
                function() UnityEngine.GameObject.Find() end,
            }) do
                results[#results + 1] = pcall(f)
            end
            return table.unpack(results)
        end");
        LuaFunction wrong = (LuaFunction)host.Lua("return wrong")[0];
        object[] r = null;
        // Repeats the errors 300 times, collecting C# and Lua garbage every 50 rounds, so that any
        // error that damaged the state would show up in later calls.
        for (int i = 0; i < 300; i++)
        {
            r = wrong.Call(new List<uint>(), new DDZCardsInfo());
            if (i % 50 == 0)
            {
                GC.Collect();
                host.Lua("collectgarbage()");
            }
        }
        Assert.Equal(new object[] { false, false, false, false, false, false, false }, r);
        // Without pcall, the Lua error comes out of host.Lua as a LuaException.
        Assert.Throws<LuaException>(() => host.Lua("LuaFramework.DDZ_Algorithms.GetCardSize()"));
    }

    [Fact]
    public void DebugToolListsAnObjectsMembers()
    {
        // Only name is set; the other members keep their defaults.
        LuaValueInfo v = new LuaValueInfo();
        v.name = "名字";
        object[] r = host.Lua("local rows = LuaDebugTool.getUserDataInfo(...) return rows, #rows", v);

        Assert.Equal(4.0, r[1]);
        List<LuaValueInfo> rows = (List<LuaValueInfo>)r[0];
        // One row for each member, in this order, and each row is itself a LuaValueInfo.
        Assert.Equal(new[] { "name", "valueType", "valueStr", "isValue" }, rows.ConvertAll(x => x.name));
        Assert.Equal("名字", rows[0].valueStr);
        Assert.Equal("String", rows[0].valueType);
        Assert.True(rows[0].isValue);
        // isValue is false by default, and its text is Boolean.ToString's "False".
        Assert.Equal("False", rows[3].valueStr);
        Assert.Equal("Boolean", rows[3].valueType);
    }
}
