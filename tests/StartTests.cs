using System.IO;
using LuaFramework;
using UnityEngine;
using Xunit;

// The start (J1), first-launch extraction (J2), the login-server address (J4) and the mini game (J6).
public class StartTests
{
    [Fact]
    public void StartReachesTheMiniGame()
    {
        using (GameHost host = new GameHost())
        {
            host.Start();
            Assert.True(host.RunUntil(() => host.Log.Contains("MiniGame.OnInitOK")));
            foreach (string name in new[] { "LuaScriptMgr", "ResourceManager", "ThreadManager", "UpdateManager", "GameManager" })
                Assert.NotNull(host.Manager<Manager>(name));
            Assert.Equal("YOUR_BUGLY_APP_ID", BuglyAgent.AppId);
            Assert.NotNull(GameObject.Find("UpdateScene").GetComponent<UIUpdate>());
            Assert.Equal("检查更新中···", GameObject.Find("UpdateScene/Camera/UIUpdate/Label").GetComponent<UILabel>().text);
            Assert.Equal("127.0.0.1", Util.GetGameLoginServerIp());
            Assert.Equal(host.Server.TcpPort.ToString(), Util.GetGameLoginServerPort());
        }
    }
}
