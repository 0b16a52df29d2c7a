/*
 * Drives the game's UI code through a GameHost. Each fact starts the game or only the host, builds
 * a hierarchy by hand, runs Lua or component code on it, then advances frames before checking the
 * results, because several of these components act only on a later frame. Started copies the UI
 * data into Util.DataPath before it loads the UITest Lua file. Child and Adapted build the
 * parented objects and adapted cameras the facts share. Globals such as the AppConst server
 * values, Application.platform and the Screen size are set directly before the code that reads
 * them runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using UnityEngine;
using Xunit;

// Util from Lua, scenes, panels, the emoji label, button sounds, camera and UI helpers.
public class UiTests
{
    // A started game with tests/data/ui (views, bundles, Lua files) added to its data folder.
    static LuaManager Started(GameHost host)
    {
        // The game is started first and the files are copied afterwards, so DoFile below finds
        // UITest among them in the started game's data folder.
        host.StartGame();
        string from = Path.Combine(AppContext.BaseDirectory, "data", "ui");
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            // Each file keeps its path relative to data/ui, so data/ui/lua/x.lua lands at DataPath
            // plus lua/x.lua. The folder is created first because File.Copy does not create
            // directories, and overwrite is on so a file already there is replaced.
            string to = Path.Combine(Util.DataPath, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(file, to, true);
        }
        LuaManager lua = host.Manager<LuaManager>("LuaScriptMgr");
        // This is loaded only after the copy, because the UITest script is one of the copied
        // files.
        lua.DoFile("UITest");
        return lua;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        // The parent is set through transform.parent, which makes the object reachable by Find
        // paths such as 'A/B'.
        go.transform.parent = parent.transform;
        return go;
    }

    [Fact]
    public void UtilHelpersComputeTheirResultsFromLua()
    {
        using (GameHost host = new GameHost())
        {
            host.StartGame();
            // Root gets children A and C. A/B/Deep gives a deep branch for the path and recursive
            // lookups, and C/Item is the one child ClearChild must remove.
            GameObject root = new GameObject("Root"), a = Child(root, "A"), c = Child(root, "C");
            Child(Child(a, "B"), "Deep");
            Child(c, "Item");
            string file = Path.Combine(Application.persistentDataPath, "f.txt");
            File.WriteAllText(file, "abc");
            AppConst.AllLoginServerIp = "127.0.0.1";
            AppConst.AllLoginServerPort = "19000";
            // The arguments fill the Lua varargs in order, so in Lua c is C's Transform and rootT
            // is Root's Transform, while root and a stay GameObjects. clicked is a Lua global that
            // is read back after the click.
            object[] r = host.Lua(@"local U, root, a, c, file, rootT = LuaFramework.Util, ...
                U.AddClick(a, function(go) clicked = go end)
                U.ClearChild(c)
                U.Log('hello', 'tag')
                local t = U.GetTime()
                return U.Int('12'), U.Long(2^40), U.Random(2.0, 3.0), U.md5('abc'), U.md5file(file),
                    U.GetAbridgeName('abcdef', 3), U.GetAbridgeName('ab', 3), U.Child(root, 'A/B'), U.Child(root, 'X'),
                    U.Peer(a, 'C'), U.FindChildInAll(rootT, 'Deep'), U.LuaTableToUintList({ 3, 1, 2 }),
                    U.GetUTF8String('\u{FEFF}斗地主'), U.Uid('wx_123'), U.GetServerDataHttpUrl(), U.DataPath,
                    U.LoadPrefab('MiniGame'), U.AddComponent(a, 'LuaFramework', 'PlayButtonAudio'), t",
                root, a, c.transform, file, root.transform);
            NGUIHost.Click(a);
            host.Frames(1);

            // Lua numbers can arrive as doubles or longs, so numeric results go through Convert
            // instead of a typed cast. 2^40 must come back as exactly 1 << 40.
            Assert.Equal(12L, Convert.ToInt64(r[0]));
            Assert.Equal(1L << 40, Convert.ToInt64(r[1]));
            Assert.InRange(Convert.ToDouble(r[2]), 2.0, 3.0);
            // This is the lowercase hex MD5 of 'abc'. md5file over the file holding 'abc' must
            // give the same string.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", r[3]);
            Assert.Equal(r[3], r[4]);
            // A name longer than the limit keeps its first 3 characters plus '...', while 'ab',
            // within the limit, comes back unchanged.
            Assert.Equal(new object[] { "abc...", "ab" }, new[] { r[5], r[6] });
            Assert.Equal("B", ((GameObject)r[7]).name);
            // A child path that does not exist gives nil instead of an error.
            Assert.Null(r[8]);
            Assert.Same(c, r[9]);
            Assert.Equal("Deep", ((Transform)r[10]).name);
            // The Lua array becomes a List<uint> in table order, unsorted.
            Assert.Equal(new List<uint> { 3, 1, 2 }, r[11]);
            // The leading byte order mark is dropped from the returned string.
            Assert.Equal("斗地主", r[12]);
            Assert.Equal("123", r[13]);
            Assert.Equal("http://127.0.0.1:19000/", r[14]);
            // DataPath is persistentDataPath plus the cardgame folder, and it ends with a slash.
            Assert.Equal(Application.persistentDataPath + "/cardgame/", r[15]);
            Assert.Equal("MiniGame", ((GameObject)r[16]).name);
            Assert.IsType<PlayButtonAudio>(r[17]);
            // GetTime is milliseconds since the Unix epoch, checked to fall within the last
            // minute.
            Assert.InRange(Convert.ToInt64(r[18]), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 60000, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            // The handler added with AddClick received the clicked GameObject itself.
            Assert.Same(a, host.Lua("return clicked")[0]);
            // Item, C's only child, is gone once a frame has run.
            Assert.Equal(0, c.transform.childCount);
            // Log writes the message after its tag in square brackets.
            Assert.Contains("[tag] hello", host.Log);
        }
    }

    [Fact]
    public void ScenesAreBuiltOneAtATimeUnderGameScene()
    {
        using (GameHost host = new GameHost())
        {
            // A scene build spans frames, so this polls for up to 10 frames until UITest has
            // recorded the scene object.
            LuaManager lua = Started(host);
            lua.CallFunction("UITest.Scenes");
            Assert.True(host.RunUntil(() => lua.CallFunction("UITest.Get", "scene")[0] != null, maxFrames: 10));
            Assert.Contains("This Scene:TestScene has in the NeedCreateSceneList", host.Log);
            // A built scene is parented under the GameScene root and carries a LuaBehaviour.
            GameObject scene = GameObject.Find("GameScene/TestScene");
            Assert.NotNull(scene.GetComponent<LuaBehaviour>());
            Assert.Same(scene, lua.CallFunction("UITest.Get", "scene")[0]);
            Assert.Equal(true, lua.CallFunction("UITest.Get", "loaded")[0]);
            Assert.Null(GameObject.Find("EmptyScene"));
            // The closed scene's object is gone once a frame has run.
            lua.CallFunction("UITest.CloseScene", "TestScene");
            host.Frames(1);
            Assert.Null(GameObject.Find("GameScene/TestScene"));

            // Closed in the frame its build began, while the build waits for the frame's end: the
            // builder is free for the next request.
            host.Lua(@"local scenes = UnityEngine.GameObject.Find('GameManager'):GetComponent('SceneManager')
                scenes:CreateScene('TestScene', function() end)
                UnityEngine.GameObject.Find('localData'):GetComponent('TimerTool'):SetTimer(1, 1, function() end, function()
                    if not closed and UnityEngine.GameObject.Find('GameScene/TestScene') then
                        closed = true
                        scenes:CloseScene('TestScene')
                        scenes:CreateScene('TestScene', function(go) again = go end)
                    end
                end)");
            // If the first build had kept the builder busy after its close, the second CreateScene
            // would never call back, and again would stay nil for all 10 frames.
            Assert.True(host.RunUntil(() => host.Lua("return again")[0] != null, maxFrames: 10));
        }
    }

    [Fact]
    public void PanelsForLuaGoUnderTheirRoots()
    {
        using (GameHost host = new GameHost())
        {
            LuaManager lua = Started(host);
            PanelManager panels = host.Manager<PanelManager>("PanelManager");
            // Results are read by position: r[0] is the created panel, r[2] its parent root, r[6]
            // its Inner child, r[7] false for UI_None together with the 'no view' log, and r[8]
            // the panel's TweenAlpha.
            object[] r = lua.CallFunction("UITest.Panels");

            // UI_Other is a second panel under the background root, used to see how ShowAllPanel
            // and OpenUI switch the active panel.
            GameObject panel = (GameObject)r[0], other = panels.UI_Background_Root.Find("UI_Other").gameObject;
            Assert.Null(r[1]);
            Assert.Same(panels.UI_PopUp_Root, r[2]);
            Assert.Same(panel.transform.parent, r[2]);
            Assert.Equal("UI", panels.UI_PopUp_Root.parent.name);
            Assert.Equal(7.0, r[3]);
            Assert.Equal(new[] { 3L, 5L }, new[] { Convert.ToInt64(r[4]), Convert.ToInt64(r[5]) });
            Assert.Equal("Inner", ((GameObject)r[6]).name);
            // The panel sits at depth 10 and its nested Inner panel two above it at 12.
            // Inner/Button has been moved to layer 5.
            Assert.Equal(10, panel.GetComponent<UIPanel>().depth);
            Assert.Equal(12, panel.transform.Find("Inner").GetComponent<UIPanel>().depth);
            Assert.Equal(5, panel.transform.Find("Inner/Button").gameObject.layer);
            Assert.Equal(false, r[7]);
            Assert.Contains("CreatePanel: no view UI_None", host.Log);
            Assert.Same(panel.GetComponent<TweenAlpha>(), r[8]);
            Assert.True(panel.activeSelf);
            Assert.False(other.activeSelf);
            // ShowAllPanel followed by OpenUI('UI_Test', false) flips the earlier state: UI_Other
            // becomes active and UI_Test inactive.
            panels.ShowAllPanel();
            panels.OpenUI("UI_Test", false);
            Assert.True(other.activeSelf);
            Assert.False(panel.activeSelf);
            panels.ClosePanel("UI_Test");
            Assert.False(panels.HavePanel("UI_Test"));
            panels.CloseAllPanel();
            host.Frames(1);
            // CloseAllPanel destroys both panels. After the frame, Unity's overloaded == makes the
            // destroyed objects compare equal to null.
            Assert.True(panel == null && other == null);
            Assert.Same(GameObject.Find("GameScene"), panels.GameSenceRoot);
        }
    }

    [Fact]
    public void EmojiLabelSetsItsTextWithAndWithoutTheCoroutine()
    {
        using (GameHost host = new GameHost())
        {
            host.StartGame();
            UIEmojiLabel label = new GameObject("Label").AddComponent<UIEmojiLabel>();
            UIAtlas atlas = new GameObject("Atlas").AddComponent<UIAtlas>();
            // Text without an emoji is set at once, and emAtlas can be both written and read from
            // Lua.
            object[] r = host.Lua("local label, atlas = ... label.emAtlas = atlas label:SetText('plain') return label.emAtlas", label, atlas);
            Assert.Equal("plain", label.text);
            Assert.Same(atlas, r[0]);
            host.Lua("local label = ... label:SetText('hi \\u{1F600}')", label);
            Assert.Equal("plain", label.text);
            host.Frames(1);
            Assert.Equal("hi \U0001F600", label.text);
        }
    }

    [Fact]
    public void ButtonsPlayTheirSoundOnPress()
    {
        using (GameHost host = new GameHost())
        {
            host.Start();
            host.Frames(1);
            // One button is made per AudioType, and each is named after its value so
            // GameObject.Find can reach it. The names clicked below must match those enum names.
            foreach (PlayButtonAudio.AudioType type in Enum.GetValues(typeof(PlayButtonAudio.AudioType)))
                new GameObject(type.ToString()).AddComponent<PlayButtonAudio>().at = type;
            foreach (string name in new[] { "Null", "ok_Btn", "cancel_Btn", "tab_Btn" })
                NGUIHost.Click(GameObject.Find(name));
            // Only the AudioSource lines are kept, and the last word of each, the clip name, is
            // compared. Null plays nothing, so four clicks give three sounds in click order.
            string[] played = Array.FindAll(host.Log.Split('\n'), l => l.Contains("AudioSource plays"));
            Assert.Equal(new[] { "UI_sound_click", "UI_sound_back", "UI_sound_tab" }, Array.ConvertAll(played, l => l.Trim().Substring(l.Trim().LastIndexOf(' ') + 1)));
        }
    }

    [Fact]
    public void CameraFitsTheScreensAspect()
    {
        using (GameHost host = new GameHost())
        {
            host.Start();
            host.Frames(1);
            Camera phone = Adapted(host, RuntimePlatform.Android, 720, 1600), desktop = Adapted(host, RuntimePlatform.LinuxPlayer, 1280, 720);
            // Platform and screen are set back to a portrait layout. No frame runs afterwards, so
            // the sizes checked are those each camera got when it started.
            Application.platform = RuntimePlatform.LinuxPlayer;
            Screen.width = 720;
            Screen.height = 1280;
            // Phone: design aspect 0.5625 divided by screen aspect 720/1600 = 0.45 gives 1.25.
            // Desktop: 1280/720 divided by 0.5625 gives about 3.16. Both start from size 1.
            Assert.Equal(1.25f, phone.orthographicSize, 4);
            Assert.Equal(1280f / 720f / 0.5625f, desktop.orthographicSize, 4);
        }
    }

    // A camera whose CameraAdapt has started on that platform and screen.
    static Camera Adapted(GameHost host, RuntimePlatform platform, int width, int height)
    {
        GameObject go = new GameObject(platform.ToString());
        CameraAdapt adapt = go.AddComponent<CameraAdapt>();
        adapt.m_camera = go.AddComponent<Camera>();
        // A starting size of 1 makes the adapted size read directly as the scale factor.
        adapt.m_camera.orthographicSize = 1f;
        Application.platform = platform;
        Screen.width = width;
        Screen.height = height;
        // The frame lets CameraAdapt start with the platform and screen just set.
        host.Frames(1);
        return adapt.m_camera;
    }

    [Fact]
    public void ViewportRenderQueueAndScrollHelpers()
    {
        using (GameHost host = new GameHost())
        {
            // The viewport camera follows its corners as the main camera (size 5, 720x1280) sees them.
            new GameObject("Main Camera").AddComponent<Camera>();
            GameObject view = new GameObject("Viewport"), topLeft = Child(view, "TL"), bottomRight = Child(view, "BR");
            // The main camera's half-height is 5 and its half-width 5 × 720/1280 = 2.8125. TL then
            // maps to viewport (0.25, 0.75) and BR to (0.75, 0.25), giving the rect (0.25, 0.25,
            // 0.5, 0.5).
            topLeft.transform.position = new Vector3(-1.40625f, 2.5f, 0);
            bottomRight.transform.position = new Vector3(1.40625f, -2.5f, 0);
            UIViewport viewport = view.AddComponent<UIViewport>();
            viewport.topLeft = topLeft.transform;
            viewport.bottomRight = bottomRight.transform;
            // With this rect of height 0.5 the viewport camera's size is checked as 1.
            viewport.fullSize = 2f;

            // Render queues: one above the widget's draw call after a frame's wait, or fixed once.
            GameObject model = new GameObject("Model");
            Renderer followed = Child(model, "Mesh").AddComponent<MeshRenderer>();
            SetRenderQueue follow = model.AddComponent<SetRenderQueue>();
            follow._target = new GameObject("Widget").AddComponent<UIWidget>();
            // The widget is given a draw call so the follower has a queue to read.
            follow._target.drawCall = follow._target.gameObject.AddComponent<UIDrawCall>();
            GameObject effect = new GameObject("Effect");
            Renderer fixedOne = effect.AddComponent<MeshRenderer>();
            // The fixed queue 2500 goes to the effect's own renderer.
            effect.AddComponent<SetRenderQueue>().renderQueue = 2500;

            GameObject scroll = new GameObject("Scroll"), grid = Child(scroll, "Grid");
            Child(grid, "Item0");
            // Item1 sits 100 below Item0, so centring on it must move the grid up by 100.
            Child(grid, "Item1").transform.localPosition = new Vector3(0, -100, 0);
            grid.AddComponent<UICenterOnChild>();
            UIBackPackChangeScroll changer = grid.AddComponent<UIBackPackChangeScroll>();

            host.Frames(1);
            Assert.Equal(new Rect(0.25f, 0.25f, 0.5f, 0.5f), view.GetComponent<Camera>().rect);
            Assert.Equal(1f, view.GetComponent<Camera>().orthographicSize);
            Assert.Equal(1f, model.transform.localPosition.z);
            // After one frame the follower has not yet copied the draw call's queue.
            Assert.NotEqual(3001, followed.material.renderQueue);
            Assert.Equal(2500, fixedOne.sharedMaterial.renderQueue);
            changer.CenterOn(grid.transform.Find("Item1").gameObject);
            Assert.Equal(100f, grid.transform.localPosition.y);

            // Moving BR up to y 0 maps it to viewport y 0.5, giving rect y 0.5 and height 0.25.
            bottomRight.transform.position = new Vector3(1.40625f, 0, 0);
            host.Frames(1);
            Assert.Equal(new Rect(0.25f, 0.5f, 0.5f, 0.25f), view.GetComponent<Camera>().rect);
            // The follower now sits one above the draw call's queue, which is 3000 here.
            Assert.Equal(3001, followed.material.renderQueue);
            // The fixed-queue component removed itself after applying its value.
            Assert.Null(effect.GetComponent<SetRenderQueue>());
            follow._target.drawCall.renderQueue = 3100;
            // The follower keeps tracking: raising the draw call to 3100 gives 3101 within two
            // frames.
            host.Frames(2);
            Assert.Equal(3101, followed.material.renderQueue);
        }
    }
}
