Game = {}

function Game.ReloginCallback()
    LuaFramework.Util.Log("Game.ReloginCallback 1.0.2")
end
