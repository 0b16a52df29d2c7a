using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

// The update check and download, the update screen, relogin and the UpdateManager
// binding, against the stand-in server with tests/data/update: a server config at 1.0.2 and its
// update files under res/.
public class UpdateTests
{
    // Points the game at the server config whose server version is 1.0.2.
    static void UseUpdateConfig()
    {
        // Only the config URL changes. Called before Begin it shapes the first check; called
        // later, as in the relogin and Lua facts, it shapes the next one.
        AppConst.ConfigUrl = AppConst.ConfigUrl.Replace("serverconfig", "update");
    }

    static void Patch(GameHost host, string file, string from, string to)
    {
        // Rewrites a served file in place, for example turning 1.0.2 into 2.0.0 in the config or
        // renaming an entry in the update list.
        string path = Path.Combine(host.Www, file);
        File.WriteAllText(path, File.ReadAllText(path).Replace(from, to));
    }

    static UpdateManager Begin(GameHost host)
    {
        host.Start();
        // The manager exists only after startup has run for some frames, so this polls instead of
        // reading it at once.
        Assert.True(host.RunUntil(() => host.Manager<UpdateManager>("UpdateManager") != null));
        return host.Manager<UpdateManager>("UpdateManager");
    }

    static Transform View(string path)
    {
        return GameObject.Find("UpdateScene").transform.Find("Camera/UIUpdate/" + path);
    }

    [Fact]
    public void UpdateDownloadsTheChangedFilesAndTheScreenFollows()
    {
        using (GameHost host = new GameHost("update"))
        {
            UseUpdateConfig();
            UpdateManager mgr = Begin(host);
            List<UpdateBarInfo> bars = new List<UpdateBarInfo>();
            // Only download-phase bar events are kept for the ordering checks below.
            mgr.UpdateBarEvent += delegate (UpdateBarInfo info) { if (info.isDownload) bars.Add(info); };
            Assert.True(host.RunUntil(() => host.Log.Contains("MiniGame.OnInitOK")));

            Assert.Equal("1.0.2", mgr.NowVersion);
            // version.txt now holds the server's version, and files.txt holds one path|MD5 line
            // per file.
            Assert.Equal("version|1.0.2", File.ReadAllText(Util.DataPath + "version.txt").Trim());
            string files = File.ReadAllText(Util.DataPath + "files.txt");
            Assert.Contains("UI/ui_login.unity3d|99914b932bd37a50b983c5e7c90ae93b", files);
            Assert.Contains("lua/Logic/Game.lua|bdaa81170ca91b91b418cd3158e5000b", files);
            foreach (string file in new[] { "luafiles.txt", "lua/Logic/Game.lua", "UI/ui_login.unity3d" })
                Assert.Equal(File.ReadAllText(host.Www + "/res/" + file), File.ReadAllText(Util.DataPath + file));
            Assert.Contains("开始下载" + Util.WebUrl + "UI/ui_login.unity3d", host.Log);
            // Only changed files are fetched: the login bundle is downloaded, and nothing under
            // lua/MiniGame is.
            Assert.DoesNotContain("开始下载" + Util.WebUrl + "lua/MiniGame", host.Log);

            // Within each version the bar only grows; it starts again at 0 for the next one.
            Assert.Contains(bars, b => Regex.IsMatch(b.promptValue, @"^下载速度： \d+\.\d\dkb/s$"));
            // Each value is at least the one before it, or 0 where the next version's download
            // begins.
            for (int i = 1; i < bars.Count; i++)
                Assert.True(bars[i].barValue >= bars[i - 1].barValue || bars[i].barValue == 0);
            Assert.Contains(bars, b => b.barValue == 0.5f);
            Assert.Equal(1f, View("Spr_sb").GetComponent<UISlider>().value);
            Assert.True(View("Spr_sb").gameObject.activeSelf);
            Assert.Equal("下载文件：100.00%", View("Lab_DownFile_Value").GetComponent<UILabel>().text);

            // SaveTexture: a PNG named after the login bundle's MD5 and a copy, only once.
            string copy = Util.DataPath + "bg.png";
            mgr.SaveTexture(new Texture2D(4, 2), "bg");
            byte[] png = File.ReadAllBytes(copy);
            Assert.Equal(png, File.ReadAllBytes(Util.DataPath + "99914b932bd37a50b983c5e7c90ae93b" + "bg.png"));
            // In a PNG the IHDR width and height sit big-endian at bytes 16 to 23, here 4 and 2.
            Assert.Equal(new byte[] { 0, 0, 0, 4, 0, 0, 0, 2 }, png[16..24]);
            File.Delete(copy);
            // With the MD5-named file still present, a second save does not write bg.png again.
            mgr.SaveTexture(new Texture2D(4, 2), "bg");
            Assert.False(File.Exists(copy));
        }
    }

    [Fact]
    public void ANewerMajorVersionOpensTheDownloadPageAndDownloadsNothing()
    {
        using (GameHost host = new GameHost("update"))
        {
            UseUpdateConfig();
            // A server version of 2.0.0 against the installed 1.0.0 makes the manager stop and
            // offer the download page.
            Patch(host, "config/update.unity3d", "1.0.2", "2.0.0");
            UpdateManager mgr = Begin(host);
            Assert.True(host.RunUntil(() => View("Panel").gameObject.activeSelf));
            // Thirty more frames give any download or game start time to appear before the
            // negative checks.
            host.Frames(30);

            Assert.Equal("当前版本过旧，请下载新版本", View("Panel/Label").GetComponent<UILabel>().text);
            NGUIHost.Click(View("Panel/Btn_Download").gameObject);
            // The download button opens exactly one URL, the served download page.
            Assert.Equal(new[] { "http://127.0.0.1:" + host.Server.HttpPort + "/download.html" }, Host.OpenedUrls);
            Assert.DoesNotContain("开始下载", host.Log);
            Assert.DoesNotContain("MiniGame.OnInitOK", host.Log);
            // The local version stays at 1.0.0 because nothing was updated.
            Assert.Equal("version|1.0.0", File.ReadAllText(Util.DataPath + "version.txt").Trim());

            // The screen lets go of the manager's events when it goes.
            mgr.DestoryScene();
            // LuaMisc reads the delegate behind each event, and null means no handler is left.
            foreach (string e in new[] { "ShowEvent", "UpdateBarEvent", "AppOldEvent", "CloseAppEvent" })
                Assert.Null(LuaMisc.GetEventHandler(mgr, typeof(UpdateManager), e));
        }
    }

    [Theory]
    [InlineData("lua/Logic/Game.lua", "lua/Logic/None.lua", "更新下载失败，请检查网络后重试")]
    [InlineData("UI/ui_login.unity3d", "../x", "更新失败，请检查网络后重试")]
    public void AFailedUpdateShowsItsPromptAndTheButtonQuits(string file, string to, string prompt)
    {
        using (GameHost host = new GameHost("update"))
        {
            UseUpdateConfig();
            // In the first case the update list names a file the server lacks. In the second it
            // names a path leading outside the data folder.
            Patch(host, "res/update.txt", file, to);
            Begin(host);
            // A file missing on the server never completes: the update gives up after 20 s of
            // wall-clock time without progress.
            Stopwatch watch = Stopwatch.StartNew();
            // Frames run about 30 ms of wall-clock time apart, for at most 25 s, until the failure
            // panel shows.
            while (!View("Panel").gameObject.activeSelf && watch.Elapsed.TotalSeconds < 25)
            {
                host.Frames(1);
                Thread.Sleep(30);
            }
            // The missing file fails only after the 20 s timeout, while the outside path fails
            // before it.
            Assert.Equal(to != "../x", watch.Elapsed.TotalSeconds > 20);

            Assert.Equal(prompt, View("Panel/Label").GetComponent<UILabel>().text);
            // Nothing was written at persistentDataPath/x, outside the data folder.
            Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "x")));
            Assert.DoesNotContain("MiniGame.OnInitOK", host.Log);
            // After a failure the panel's button requests quitting instead of opening a page.
            NGUIHost.Click(View("Panel/Btn_Download").gameObject);
            Assert.True(Host.QuitRequested);
        }
    }

    [Fact]
    public void ReloginReleasesTheAssetsUpdatesAndRunsTheChangedLuaFilesAgain()
    {
        using (GameHost host = new GameHost("update"))
        {
            // The first update runs with the default config, because UseUpdateConfig is only
            // called later.
            UpdateManager mgr = Begin(host);
            Assert.True(host.RunUntil(() => host.Log.Contains("MiniGame.OnInitOK")));
            // A bundle loaded before relogin must be released by it. Unity's == reports the
            // released bundle as null.
            File.WriteAllText(Util.DataPath + "x.unity3d", "{}");
            AssetBundle bundle = host.Manager<ResourceManager>("ResourceManager").LoadAssetBundle("x");
            Assert.True(bundle != null);

            UseUpdateConfig();
            // Relogin reruns the check, now against the 1.0.2 config, and the game's callback logs
            // the new version.
            host.Lua("UnityEngine.GameObject.Find('GameManager'):GetComponent('UpdateManager'):Relogin()");
            Assert.True(host.RunUntil(() => host.Log.Contains("Game.ReloginCallback 1.0.2")));
            Assert.True(bundle == null);
            Assert.Equal("1.0.2", mgr.NowVersion);
        }
    }

    [Fact]
    public void LuaReadsTheVersionHandlesTheEventsAndStartsTheCheck()
    {
        using (GameHost host = new GameHost("update"))
        {
            UpdateManager mgr = Begin(host);
            Assert.True(host.RunUntil(() => host.Log.Contains("MiniGame.OnInitOK")));
            // Lua adds its handlers with + and takes them off with - on the delegate-typed events,
            // and it removes them inside the completion callback.
            File.WriteAllText(Util.DataPath + "lua/UpdateTest.lua", @"
function UpdateTest()
    local mgr = UnityEngine.GameObject.Find('GameManager'):GetComponent('UpdateManager')
    shown, bars = 0, 0
    local function show(s) shown = shown + 1 end
    local function bar(info) bars, lastBar = bars + 1, info end
    mgr.ShowEvent = mgr.ShowEvent + show
    mgr.UpdateBarEvent = mgr.UpdateBarEvent + bar
    mgr:CheckExtractResource(function()
        mgr.ShowEvent = mgr.ShowEvent - show
        mgr.UpdateBarEvent = mgr.UpdateBarEvent - bar
        version = mgr.NowVersion
    end)
end
function UpdateTestResult() return version, shown, bars, lastBar end");
            LuaManager lua = host.Manager<LuaManager>("LuaScriptMgr");
            lua.DoFile("UpdateTest");
            // The config is switched after the file is loaded but before the check, so the check
            // finds 1.0.2.
            UseUpdateConfig();
            lua.CallFunction("UpdateTest");
            Assert.True(host.RunUntil(() => lua.CallFunction("UpdateTestResult")[0] != null));

            object[] r = lua.CallFunction("UpdateTestResult");
            Assert.Equal("1.0.2", r[0]);
            // Lua numbers come back as doubles; exactly one ShowEvent reached the handler.
            Assert.Equal(1.0, r[1]);
            UpdateBarInfo last = (UpdateBarInfo)r[3];
            Assert.True(last.isDownload);
            Assert.Equal(1f, last.barValue);

            // Removed from Lua, the handlers hear nothing of a second check.
            File.Delete(Util.DataPath + "version.txt");
            bool again = false;
            mgr.CheckExtractResource(delegate { again = true; });
            Assert.True(host.RunUntil(() => again));
            // The counts r[1] and r[2] equal the [1..3] slice of a fresh call, so the removed
            // handlers heard nothing of the second check.
            Assert.Equal(new[] { r[1], r[2] }, lua.CallFunction("UpdateTestResult")[1..3]);
        }
    }
}
