using System;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using Xunit;

// J8 and J11 from Lua: the bindings registered by LuaBinder, called from scripts.
public class LuaTests : IDisposable
{
    readonly LuaState lua = new LuaState();

    public LuaTests()
    {
        lua.Start();
        LuaBinder.Bind(lua);
    }

    public void Dispose()
    {
        lua.Dispose();
    }

    [Fact]
    public void LuaClassifiesAHandAndSetsItsProperties()
    {
        List<uint> hand = new List<uint> { 0x07, 0x17, 0x27, 0x37 };
        object[] r = GameHost.Lua(lua, @"local hand = ...
            local info = LuaFramework.DDZ_Algorithms.CheckPackerhands(hand)
            local bomb, size = info.CardsType == LuaFramework.DDZCardsType.BOMB, info.CardsSize
            info.CardsSize = size + 1
            info.CardsType = LuaFramework.DDZCardsType.IntToEnum(5)
            return bomb, size, info, LuaFramework.UIType.IntToEnum(2)", hand);

        Assert.Equal(true, r[0]);
        Assert.Equal(6.0, r[1]);
        DDZCardsInfo info = (DDZCardsInfo)r[2];
        Assert.Equal(7u, info.CardsSize);
        Assert.Equal(DDZCardsType.ROCKET, info.CardsType);
        Assert.Equal(UIType.UI_PopUp, r[3]);
    }

    [Fact]
    public void WrongCallsAreLuaErrorsAndTheProcessGoesOn()
    {
        lua.DoString(@"function wrong(hand, info)
            local A = LuaFramework.DDZ_Algorithms
            local _, count = pcall(A.CheckPackerhands)
            local _, list = pcall(A.CheckPackerhands, 'x')
            local _, readonly = pcall(function() LuaFramework.DDZCardsType.BOMB = 1 end)
            local _, number = pcall(function() info.CardsType = 3 end)
            local _, missing = pcall(function() return info.Nope end)
            return count, list, readonly, number, missing
        end");
        LuaFunction wrong = lua.GetFunction("wrong");
        object[] r = null;
        for (int i = 0; i < 300; i++)
        {
            r = wrong.Call(new List<uint>(), new DDZCardsInfo());
            if (i % 50 == 0)
            {
                GC.Collect();
                lua.DoString("collectgarbage()");
            }
        }
        Assert.Contains("1 expected, got 0", (string)r[0]);
        Assert.Contains("List`1 expected, got string", (string)r[1]);
        Assert.Contains("'BOMB' is read-only", (string)r[2]);
        Assert.Contains("DDZCardsType expected, got number", (string)r[3]);
        Assert.Contains("'Nope' does not exist", (string)r[4]);
        LuaException e = Assert.Throws<LuaException>(() => lua.DoString("LuaFramework.DDZ_Algorithms.GetCardSize()"));
        Assert.Contains("1 expected, got 0", e.Message);
    }

    [Fact]
    public void DebugToolListsAnObjectsMembersAndChineseTextRoundTrips()
    {
        LuaValueInfo v = new LuaValueInfo();
        v.name = "名字";
        object[] r = GameHost.Lua(lua, "local o, s = ... return LuaDebugTool.getUserDataInfo(o), s .. '，对'", v, "斗地主");

        Assert.Equal("斗地主，对", r[1]);
        List<LuaValueInfo> rows = (List<LuaValueInfo>)r[0];
        Assert.Equal(new[] { "name", "valueType", "valueStr", "isValue" }, rows.ConvertAll(x => x.name));
        Assert.Equal("名字", rows[0].valueStr);
        Assert.Equal("String", rows[0].valueType);
        Assert.True(rows[0].isValue);
        Assert.Equal("False", rows[3].valueStr);
        Assert.Equal("Boolean", rows[3].valueType);
    }
}
