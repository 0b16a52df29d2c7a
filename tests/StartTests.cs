/*
 * Boots the client in a GameHost and steps frames until a log line or an update-panel text shows
 * how the start went. Each test calls Start and then waits with RunUntil on a predicate over
 * host.Log or PanelText. It then checks managers, extracted files and the login-server address.
 * Calling Reset and then Start replays a launch in the same host, so files in DataPath and
 * PlayerPrefs left by the first run carry into the second. The string given to GameHost changes
 * how far the start gets, as the expected panel texts show.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using LuaFramework;
using UnityEngine;
using Xunit;

// The start, first-launch extraction, the login-server address, the mini game and entering the
// game, and the server config's error paths.
public class StartTests
{
    /// <summary>
    /// Returns null until the update panel's label exists, so RunUntil can poll it from the very
    /// first frame.
    /// </summary>
    static string PanelText()
    {
        GameObject label = GameObject.Find("UpdateScene/Camera/UIUpdate/Panel/Label");
        return label == null ? null : label.GetComponent<UILabel>().text;
    }

    [Fact]
    public void StartReachesTheMiniGame()
    {
        using (GameHost host = new GameHost())
        {
            host.Start();
            // A MiniGame.OnInitOK line in the log is how every test here detects that the whole
            // start chain has finished.
            Assert.True(host.RunUntil(() => host.Log.Contains("MiniGame.OnInitOK")));
            foreach (string name in new[] { "LuaScriptMgr", "ResourceManager", "ThreadManager", "UpdateManager", "GameManager" })
                Assert.NotNull(host.Manager<Manager>(name));
            Assert.Equal("YOUR_BUGLY_APP_ID", BuglyAgent.AppId);
            Assert.NotNull(GameObject.Find("UpdateScene").GetComponent<UIUpdate>());
            Assert.Equal("检查更新中···", GameObject.Find("UpdateScene/Camera/UIUpdate/Label").GetComponent<UILabel>().text);
            Assert.Equal("127.0.0.1", Util.GetGameLoginServerIp());
            // The port is the host server's own TCP port, which shows the address was taken from
            // this run's server.
            Assert.Equal(host.Server.TcpPort.ToString(), Util.GetGameLoginServerPort());
        }
    }

    [Fact]
    public void FirstLaunchExtractsTheAppContentOnce()
    {
        using (GameHost host = new GameHost())
        {
            List<UpdateBarInfo> bars = new List<UpdateBarInfo>();
            host.Start();
            // The handler can only be attached once UpdateManager can be fetched after a frame;
            // the count below assumes no progress event fired in that frame.
            host.Frames(1);
            host.Manager<UpdateManager>("UpdateManager").UpdateBarEvent += bars.Add;
            Assert.True(host.RunUntil(() => host.Log.Contains("MiniGame.OnInitOK")));

            string[] files = File.ReadAllLines(Util.AppContentPath() + "files.txt");
            // One progress event is raised per line of files.txt, and the last one is at 1.
            Assert.Equal(files.Length, bars.Count);
            Assert.Equal(1f, bars[bars.Count - 1].barValue);
            foreach (string line in files)
            {
                // Each files.txt line holds the file name before its first '|'.
                string name = line.Split('|')[0];
                Assert.Equal(File.ReadAllText(Util.AppContentPath() + name), File.ReadAllText(Util.DataPath + name));
            }
            foreach (string name in new[] { "files.txt", "version.txt", "luafiles.txt" })
                Assert.True(File.Exists(Util.DataPath + name));

            // Second launch: DataPath still holds the extracted files, so no progress bars should
            // fire.
            host.Reset();
            bars.Clear();
            host.Start();
            host.Frames(1);
            host.Manager<UpdateManager>("UpdateManager").UpdateBarEvent += bars.Add;
            Assert.True(host.RunUntil(() => Regex.Matches(host.Log, "MiniGame.OnInitOK").Count == 2));
            Assert.Empty(bars);
            // The count covers the log of both runs, so equalling files.Length means the second
            // run copied nothing.
            Assert.Equal(files.Length, Regex.Matches(host.Log, "拷贝资源").Count);
        }
    }

    [Fact]
    public void ChosenDebugServerOrServerAnswerGivesTheLoginServer()
    {
        using (GameHost host = new GameHost("loginfail"))
        {
            host.Start();
            // In this host mode the login-info request fails. Thirty more frames then confirm the
            // mini game never starts.
            Assert.True(host.RunUntil(() => PanelText() == "获取登录信息失败"));
            host.Frames(30);
            Assert.DoesNotContain("MiniGame.OnInitOK", host.Log);

            host.Reset();
            // With Debug_SeverType set to 1, the login address comes from DebugConsole's list. The
            // entry is added after Start but before any frame runs, and it is what the asserts
            // below expect.
            PlayerPrefs.SetInt("Debug_SeverType", 1);
            host.Start();
            DebugConsole.Instance.ServerInfoList.Add(new DebugConsole.ServerInfo { ID = "test", IP = "127.0.0.2", Port = "7001" });
            Assert.True(host.RunUntil(() => host.Log.Contains("MiniGame.OnInitOK")));
            Assert.Equal("127.0.0.2", Util.GetGameLoginServerIp());
            Assert.Equal("7001", Util.GetGameLoginServerPort());
        }
    }

    [Fact]
    public void ClosedOrUnreachableConfigServerStopsTheStart()
    {
        using (GameHost host = new GameHost("closed"))
        {
            host.Start();
            Assert.True(host.RunUntil(() => PanelText() == "服务器维护中，请稍后再试"));

            host.Reset();
            // Nothing listens on port 1, so the config download fails and the start stops with the
            // update-check failure text.
            AppConst.ConfigUrl = "http://127.0.0.1:1/config/serverconfig.unity3d";
            host.Start();
            Assert.True(host.RunUntil(() => PanelText() == "检查更新失败"));
            Assert.DoesNotContain("MiniGame.OnInitOK", host.Log);
        }
    }

    [Fact]
    public void MiniGameAndEnteringTheGame()
    {
        using (GameHost host = new GameHost())
        {
            host.Start();
            Assert.True(host.RunUntil(() => host.Log.Contains("MiniGame.OnInitOK")));
            GameManager game = host.Manager<GameManager>("GameManager");
            // A first launch may not enter the game: the review screen shows.
            Assert.False(game.CanInGame);
            // ShowShenHe is called twice in a row. The checks below expect a single slider run:
            // near halfway after 15 frames, and full once a second MiniGame.OnInitOK is logged
            // within 60 frames.
            host.Lua("local mini = UnityEngine.GameObject.Find('GameManager'):GetComponent('MiniGameManager') mini:ShowShenHe() mini:ShowShenHe()");
            host.Frames(1);
            UISlider slider = GameObject.Find("MiniGame/Camera/ShenHe/slider").GetComponent<UISlider>();
            host.Frames(15);
            Assert.InRange(slider.value, 0.4f, 0.6f);
            Assert.True(host.RunUntil(() => Regex.Matches(host.Log, "MiniGame.OnInitOK").Count == 2, maxFrames: 60));
            Assert.Equal(1f, slider.value);

            // The mini game's GoToGame allows entering the game, then enters it.
            host.Lua("UnityEngine.GameObject.Find('MiniGame'):SendMessage('GoToGame')");
            // The (?m)^ anchor matches only at a line start, so the MiniGame.OnInitOK lines, which
            // contain Game.OnInitOK, don't satisfy it.
            Assert.True(host.RunUntil(() => Regex.IsMatch(host.Log, "(?m)^Game.OnInitOK")));
            Assert.True(game.CanInGame);

            // DestoryScene must remove the MiniGame object, which Find then no longer sees.
            host.Lua("UnityEngine.GameObject.Find('GameManager'):GetComponent('MiniGameManager'):DestoryScene()");
            Assert.Null(GameObject.Find("MiniGame"));

            // The next launch reads the stored permission.
            host.Reset();
            host.Start();
            // The third MiniGame.OnInitOK in the shared log marks the end of this third launch.
            Assert.True(host.RunUntil(() => Regex.Matches(host.Log, "MiniGame.OnInitOK").Count == 3));
            Assert.True(host.Manager<GameManager>("GameManager").CanInGame);
        }
    }
}
