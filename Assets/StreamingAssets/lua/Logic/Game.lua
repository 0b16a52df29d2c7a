-- Entry of the main game: GameManager.UpdateFinish runs this file, then calls Game.OnInitOK;
-- after a relogin UpdateManager calls Game.ReloginCallback.
Game = {}

function Game.OnInitOK()
    LuaFramework.Util.Log("Game.OnInitOK")
end

function Game.ReloginCallback()
    LuaFramework.Util.Log("Game.ReloginCallback")
end
