using System.Collections.Generic;
using System.Reflection;
using LuaFramework;
using UnityEngine;
using Xunit;

// The debug console, local data and web requests for Lua and timers for Lua.
public class ConsoleDataTimerTests
{
    // A started game, its Lua state up.
    static GameHost Started(params string[] overlays)
    {
        GameHost host = new GameHost(overlays);
        host.StartGame();
        return host;
    }

    /// <summary>
    /// Reads the private _messageList field of the console singleton by reflection on each call, so
    /// it depends on that field's exact name.
    /// </summary>
    static List<DebugConsole.Message> Messages()
    {
        FieldInfo field = typeof(DebugConsole).GetField("_messageList", BindingFlags.NonPublic | BindingFlags.Instance);
        return (List<DebugConsole.Message>)field.GetValue(DebugConsole.Instance);
    }

    /// <summary>
    /// Takes the colour of the newest message with exactly this text, so an earlier line with the
    /// same text cannot mask a later one.
    /// </summary>
    static Color ColourOf(string text)
    {
        return Messages().FindLast(m => m.MessageText == text).TextColor;
    }

    // One frame of IMGUI input: a label clicked, or text typed and Return.
    static void Click(GameHost host, string label)
    {
        Host.ClickButton(label);
        host.Frames(1);
    }

    static void Enter(GameHost host, string text)
    {
        Host.TypeText(text);
        Host.KeyEvent(KeyCode.Return);
        host.Frames(1);
    }

    /// <summary>
    /// Sends one key event per frame, so each press is handled in its own frame rather than all of
    /// them at once.
    /// </summary>
    static void Key(GameHost host, KeyCode key, int times)
    {
        for (int i = 0; i < times; i++)
        {
            Host.KeyEvent(key);
            host.Frames(1);
        }
    }

    [Fact]
    public void HomeOpensTheConsoleAndTypedCommandsRun()
    {
        using (GameHost host = Started())
        {
            // DebugCmdMgr here is a Lua table of commands. AddItem joins its first three arguments
            // and their count, so "cmd AddItem 1" giving "1nilnil3" shows the console passes three
            // arguments, with the two missing ones as nil.
            host.Lua(@"DebugCmdMgr = { ClearPlayerPrefs = function() cleared = true end,
                AddItem = function(...) local a, b, c = ... item = a .. tostring(b) .. tostring(c) .. select('#', ...) end }");
            // Home pressed for one frame opens the console, and each command after that is typed
            // and entered in a frame of its own.
            Host.KeysDown.Add(KeyCode.Home);
            host.Frames(1);
            Assert.True(DebugConsole.IsOpen);
            foreach (string command in new[] { "help", "cmd AddItem 1", "clear", "nope" })
                Enter(host, command);

            // cleared is true only if typing "clear" reached DebugCmdMgr.ClearPlayerPrefs.
            Assert.Equal(new object[] { "1nilnil3", true }, host.Lua("return item, cleared"));
            Assert.Equal(Color.green, ColourOf("cmd AddItem 1"));
            Assert.Equal(Color.cyan, ColourOf("GM指令输入格式为：\ncmd DebugCmdMgr.lua中对应的方法名 参数\n例如：cmd AddItem 1"));
            Assert.Equal(Color.cyan, ColourOf("***Unknown Command***"));
        }
    }

    [Fact]
    public void LogsReachTheListInTheirColoursUpToItsCap()
    {
        using (GameHost host = new GameHost())
        {
            // Unlike the tests built with Started, this one calls no StartGame and uses no Lua.
            host.Start();
            Debug.Log("log");
            Debug.LogError("error");
            Debug.LogWarning("engine warning");
            DebugConsole.LogWarning("warning");
            Assert.Equal(Color.white, ColourOf("log"));
            Assert.Equal(Color.red, ColourOf("error"));
            Assert.Equal(Color.yellow, ColourOf("warning"));
            Assert.Equal(Color.yellow, ColourOf("engine warning"));

            // Four messages are already listed, so 154 are logged in all. The list keeps the
            // newest 101, n49 to n149, dropping the four earlier ones and n0 to n48.
            for (int i = 0; i < 150; i++)
                DebugConsole.Log("n" + i);
            Assert.Equal(101, Messages().Count);
            Assert.Equal("n49", Messages()[0].MessageText);
        }
    }

    [Fact]
    public void TwoFingersMovingTogetherOpenTheConsole()
    {
        using (GameHost host = new GameHost())
        {
            host.Start();
            // The fingers sit at 100 and 300, then 105 and 295, then 106 and 294, one pair per
            // frame. The console must stay shut after the first two frames and be open after the
            // third, so a 6-pixel move from the first touch opens it where a 5-pixel move did not.
            foreach (int moved in new[] { 0, 5, 6 })
            {
                Assert.False(DebugConsole.IsOpen);
                Host.Touches.Add(new Vector2(100 + moved, 0));
                Host.Touches.Add(new Vector2(300 - moved, 0));
                host.Frames(1);
            }
            Assert.True(DebugConsole.IsOpen);
        }
    }

    [Fact]
    public void UpAndDownWalkTheLastTenCommands()
    {
        using (GameHost host = Started())
        {
            host.Lua("DebugCmdMgr = { Add = function(n) last = n end }");
            DebugConsole.IsOpen = true;
            // This enters eleven commands, Add 0 to Add 10. Only ten are kept, so Add 0 is gone
            // and the eleventh Up stays on the oldest, Add 1. One Down then moves to Add 2, which
            // the empty Enter runs. Lua gets its argument as the string "2".
            for (int i = 0; i <= 10; i++)
                Enter(host, "cmd Add " + i);
            Key(host, KeyCode.UpArrow, 11);
            Key(host, KeyCode.DownArrow, 1);
            Enter(host, "");
            Assert.Equal("2", host.Lua("return last")[0]);
        }
    }

    [Fact]
    public void ChoosingAServerStoresItAndQuitsAndWatchVarsShowsTheSystem()
    {
        using (GameHost host = Started())
        {
            // Routes ClearPlayerPrefs to LocalData, so the clearing expected when a server is
            // chosen shows up as the loss of the "other" key.
            host.Lua("DebugCmdMgr = { ClearPlayerPrefs = function() LocalData.Instance:ClearPlayerPrefs() end }");
            PlayerPrefs.SetString("other", "x");
            DebugConsole.IsOpen = true;
            // Opening the server list and picking "local" take one frame each.
            Click(host, "ServerList");
            Click(host, "local");

            Assert.True(Host.QuitRequested);
            Assert.False(PlayerPrefs.HasKey("other"));
            Assert.Equal(0, PlayerPrefs.GetInt("Debug_SeverType"));
            Assert.Equal(0, DebugConsole.Instance.nowServer);

            // Watch Vars fills the private sysInfo string, which is read here by reflection. The
            // log must show no exception from anything in the test.
            Click(host, "Watch Vars");
            string info = (string)typeof(DebugConsole).GetField("sysInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DebugConsole.Instance);
            Assert.Contains("Persistent Path: " + Application.persistentDataPath, info);
            Assert.DoesNotContain("Exception", host.Log);
        }
    }

    [Fact]
    public void LuaKeepsPrefsAndFetchesAndPostsThroughTheServer()
    {
        using (GameHost host = Started("localdata"))
        {
            // The test server listens on loopback. Its echo path answers "answer 答复", the call to
            // missing hands its callback an empty string, and Requests gives the request bodies it
            // received.
            string url = "http://127.0.0.1:" + host.Server.HttpPort + "/api/";
            // The URL arrives as the chunk's vararg. GetLocalData gives "" for a key never set,
            // and the Chinese value checks that non-ASCII text comes back unchanged.
            object[] r = host.Lua(@"local url = ...
                local d = LocalData.Instance
                local missing = d:GetLocalData('k')
                d:SetLocalData('k', '值')
                local kept, has = d:GetLocalData('k'), d:HasKey('k')
                d:ClearPlayerPrefs()
                d:GetUrlData(url .. 'echo', function(body) got = body end)
                d:PostUrlData(url .. 'echo', { a = '1', b = '2' }, function(body) posted = body end)
                d:PostUrlData(url .. 'missing', {}, function(body) failed = body end)
                return missing, kept, has, d:HasKey('k'), d:GetDeviceUniqueIdentifier() == d:GetDeviceUniqueIdentifier(), d:GetLocalJsonRoot()", url);

            // r[..5] takes the first five return values. The sixth, the JSON root, must be the
            // very object LocalData holds.
            Assert.Equal(new object[] { "", "值", true, false, true }, r[..5]);
            Assert.Same(LocalData.Instance.GetLocalJsonRoot(), r[5]);
            // RunUntil advances frames until all three callbacks have set their globals. An empty
            // string is true in Lua, so the failed call's "" still ends the wait.
            Assert.True(host.RunUntil(() => host.Lua("return got and posted and failed")[0] != null));
            Assert.Equal(new object[] { "answer 答复", "answer 答复", "" }, host.Lua("return got, posted, failed"));
            // Checks that the POSTed table reached the server as the form fields a=1 and b=2
            // within a single recorded body.
            Assert.Contains(host.Server.Requests(), body => body.Contains("a=1") && body.Contains("b=2"));
        }
    }

    [Fact]
    public void ClicksAndPicksReachLuaWhileTouchIsOn()
    {
        using (GameHost host = Started())
        {
            // The cube has a collider and sits on the z axis five units out, with the camera left
            // at the origin.
            GameObject button = new GameObject("Button");
            GameObject cube = new GameObject("Cube");
            cube.AddComponent<BoxCollider>();
            cube.transform.position = new Vector3(0, 0, 5);
            new GameObject("Main Camera").AddComponent<Camera>();
            // button arrives as the chunk's vararg. The drag callback records the x of each vector
            // it is given.
            host.Lua(@"local d, button = LocalData.Instance, ...
                d:RegClick(button, function(go) clicked = go end)
                d:SetClickAction(function(go) picked = go end)
                drags = {}
                d:SetDrugAction(function(v) drags[#drags + 1] = v.x end)", button);

            NGUIHost.Click(button);
            Assert.Same(button, host.Lua("return clicked")[0]);

            // With the default 720x1280 screen, the centre is (360, 640), using integer division.
            Vector3 centre = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            UICamera.hoveredObject = GameObject.Find("UI");
            // Each round presses at the centre, moves the mouse right by the given pixels and
            // releases, one frame per step. The 10-pixel move picks nothing and the 3-pixel move
            // picks the cube, yet both are reported as drags, of 10 and 3.
            foreach (int moved in new[] { 10, 3 })
            {
                Host.MouseButtonsDown.Add(0);
                Host.MousePosition = centre;
                host.Frames(1);
                Host.MousePosition = centre + new Vector3(moved, 0, 0);
                host.Frames(1);
                Host.MouseButtonsUp.Add(0);
                host.Frames(1);
                Assert.Equal(moved == 3 ? cube : null, host.Lua("return picked")[0]);
            }
            Assert.Equal(new object[] { 10.0, 3.0 }, host.Lua("return drags[1], drags[2]"));

            // After TouchControl(false), a press and release without moving must no longer reach
            // the pick callback.
            host.Lua("picked = nil LocalData.Instance:TouchControl(false)");
            Host.MouseButtonsDown.Add(0);
            host.Frames(1);
            Host.MouseButtonsUp.Add(0);
            host.Frames(1);
            Assert.Null(host.Lua("return picked")[0]);
        }
    }

    [Fact]
    public void TimerCountsDownEachFrameAndEndsWithItsId()
    {
        using (GameHost host = Started())
        {
            // Sets timer 7 for 2.0 s on the TimerTool of the localData object. Each tick stores id
            // * 10 + time left, so one number carries both values.
            host.Lua(@"timer = UnityEngine.GameObject.Find('localData'):GetComponent('TimerTool') left, ended = {}, {}
                timer:SetTimer(7, 2.0, function(id) ended[#ended + 1] = id end, function(id, t) left[#left + 1] = id * 10 + t end)");
            // Seven steps of 0.25 s: the first tick reports 1.75 left (71.75) and the seventh
            // reports 0.25 left (70.25), while the timer still runs and has not ended.
            host.Frames(7, 0.25f);
            object[] r = host.Lua("return timer:WorkingStaus(), #ended, left[1], left[7]");
            Assert.Equal(new object[] { true, 0.0 }, r[..2]);
            Assert.Equal(71.75, (double)r[2], 3);
            Assert.Equal(70.25, (double)r[3], 3);
            // Three more steps take it past 2.0 s. It ends exactly once, passes its id 7, and
            // stops working.
            host.Frames(3, 0.25f);
            Assert.Equal(new object[] { false, 1.0, 7.0 }, host.Lua("return timer:WorkingStaus(), #ended, ended[1]"));
        }
    }

    [Fact]
    public void ANewTimerReplacesThePendingOne()
    {
        using (GameHost host = Started())
        {
            host.Lua(@"local timer = UnityEngine.GameObject.Find('localData'):GetComponent('TimerTool') ended = {}
                local function done(id) ended[#ended + 1] = id end
                timer:SetTimer(1, 1.0, done, function() end)
                timer:SetTimer(2, 1.5, done, function() end)");
            // Eight steps of 0.25 s add up to 2 s, past both durations, yet only one end arrives
            // and it carries id 2. The second SetTimer therefore replaced the first, which never
            // ended although its 1 s had passed.
            host.Frames(8, 0.25f);
            Assert.Equal(new object[] { 1.0, 2.0 }, host.Lua("return #ended, ended[1]"));
        }
    }
}
