-- Entry of the mini game: GameManager.InitMiniGame runs this file, then calls MiniGame.OnInitOK.
MiniGame = {}

function MiniGame.OnInitOK()
    LuaFramework.Util.Log("MiniGame.OnInitOK")
end
