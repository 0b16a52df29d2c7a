-- Drives PanelManager and SceneManager from Lua as the game's scripts do, finding them on the
-- GameManager object.
UITest = {}
local P = LuaFramework.PanelManager

local function manager(name)
    return UnityEngine.GameObject.Find('GameManager'):GetComponent(name)
end

function UITest.Panels()
    local mgr = manager('PanelManager')
    local made, first
    local function keep(go) made = go end
    mgr:CreatePanel('UI_Test', LuaFramework.UIType.UI_PopUp, keep, 'View/UI_Test')
    mgr:CreatePanel('UI_Test', LuaFramework.UIType.UI_Net, function(go) first = go end, 'View/UI_Test')
    mgr:CreatePanel('UI_None', LuaFramework.UIType.UI_Net, function(go) first = go end, 'View/UI_Test')
    mgr:CreatePanel('UI_Other', LuaFramework.UIType.UI_Background, function() end, 'View/UI_Test')
    mgr:SendUIMsg({ id = 7 })
    local min, max = P.GetMinTargetDepth(made, true), P.GetMaxTargetDepth(made, true)
    P.SetTargetMinPanel(made, 10)
    P.SetLayer(made, 5)
    mgr:HideAllPanel('UI_Test')
    return made, first, mgr.UI_PopUp_Root, UI_Test.msg, min, max, P.GetPanelDepthMaxMin(made, true, true),
        mgr:HavePanel('UI_None'), mgr:AddTweenAlpha(made)
end

function UITest.Scenes()
    local scenes = manager('SceneManager')
    scenes:CreateScene('EmptyScene')
    scenes:CreateScene('TestScene', function(go) UITest.scene, UITest.loaded = go, TestScene.loaded end)
    scenes:CreateScene('TestScene')
end

function UITest.CloseScene(name)
    manager('SceneManager'):CloseScene(name)
end

function UITest.Get(key)
    return UITest[key]
end
