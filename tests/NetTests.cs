using System;
using System.IO;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

// Server connections for Lua and their upkeep, run from Lua chunks in the running game's
// Lua state against the in-process stand-in server; the frame loop is stepped here.
public class NetTests
{
    // The handler script a game names in AddServer: f and g log the payloads they get; f fails on "error".
    const string Handler = @"TestHandler = {}
function TestHandler.Init(handler)
    handler:AddLuaHandle(100, function(buf)
        local payload = buf:ReadBytes()
        if payload == 'error' then error('handler failed') end
        Log('f', payload)
    end)
    handler:AddLuaHandle(101, function(buf) Log('g', buf:ReadBytes()) end)
end";

    // The game's LuaNetManager module is not in this project: these stand-ins log their calls.
    // Send writes a GameMessage (1 = type, 2 = data; both short) into a ByteBuffer and sends it.
    const string Module = @"function Log(...)
    local t = {...}
    for i = 1, select('#', ...) do t[i] = tostring(t[i]) end
    LuaFramework.Util.Log('Lua: ' .. table.concat(t, ' '))
end
function Send(key, type, payload, wait)
    local buf = LuaFramework.ByteBuffer.New()
    buf:WriteBytes(string.char(8, type, 18, #payload) .. payload)
    return LuaFramework.LuaNetManager.Instance:SendMessage(key, buf, type, wait)
end
function Add(key)
    return LuaFramework.LuaNetManager.Instance:AddServer(key, '127.0.0.1', Port, 'Net/TestHandler', 'TestHandler', 'Init', 100)
end
LuaNetManager = {}
for _, name in ipairs({'WaitMsgBack', 'BeginReconnect', 'ReconnectSuccess', 'ReconnectFail'}) do
    LuaNetManager[name] = function(...) Log(name, ...) end
end
Ping = true
function LuaNetManager.AskServerMsgCount(key)
    Log('AskServerMsgCount', key)
    if Ping then Send(key, 55, 'n', {}) end
end";

    /// <summary>
    /// The handler file must exist under DataPath before AddServer loads 'Net/TestHandler'. Port is
    /// set in the same chunk because Add reads it.
    /// </summary>
    static void Start(GameHost host)
    {
        host.StartGame();
        Directory.CreateDirectory(Util.DataPath + "lua/Net");
        File.WriteAllText(Util.DataPath + "lua/Net/TestHandler.lua", Handler);
        host.Lua("Port = " + host.Server.TcpPort + "\n" + Module);
    }

    // Waits for an answer from the server: small steps, so the game's clock moves little meanwhile.
    static bool Answer(GameHost host, string logged)
    {
        return host.RunUntil(() => host.Log.Contains(logged), 0.005f);
    }

    // Adds server key and sends it ConnectSuccessMsg (100), which the server echoes.
    static void Connect(GameHost host, int key)
    {
        // Sends on connect with an empty wait list; the server echoes type 100, so handler f logs
        // "hi key".
        host.Lua("Add(" + key + ") Send(" + key + ", 100, 'hi " + key + "', {})");
        Assert.True(Answer(host, "Lua: f hi " + key));
    }

    static float Since(float start)
    {
        return Time.realtimeSinceStartup - start;
    }

    [Fact]
    public void LuaAddsAServerSendsAndGetsAnswersByMessageId()
    {
        using (GameHost host = new GameHost())
        {
            Start(host);
            NetworkManager net = host.Manager<NetworkManager>("NetworkManager");

            // AddServer and Send both return true. The {100} wait list makes the send wait for a
            // type-100 answer.
            host.Lua("Log('added', LuaFramework.LuaNetManager.Instance:AddServer(3, '127.0.0.1', " + host.Server.TcpPort
                + ", 'Net/TestHandler', 'TestHandler', 'Init', 100), Send(3, 100, 'hello', {100}))");

            Assert.True(Answer(host, "Lua: WaitMsgBack"));
            Assert.Contains("Lua: added true true", host.Log);
            Assert.Contains("Lua: f hello", host.Log);
            host.Lua("Send(3, 101, 'world', {})");
            Assert.True(Answer(host, "Lua: g world"));
            // The 101 answer goes to handler g only, because handlers are picked by message id.
            Assert.DoesNotContain("Lua: f world", host.Log);
            // Connected: no first-connect time-out, and the ping (3 s on) measures the delay.
            Assert.True(host.RunUntil(() => net.PingDelay > 0, 0.005f));
            Assert.DoesNotContain("BeginReconnect", host.Log);
            host.Lua("Log('delay', LuaFramework.LuaNetManager.Instance:GetNetDelay())");
            Assert.Contains("Lua: delay " + net.PingDelay + Environment.NewLine, host.Log);
            Assert.Equal(new uint[] { 100, 101, 55 }, host.Server.Received());

            GarlaNix.CNetWorkGlobal link = net.GetServer(3);
            // After RemoveServer, sending to 3 fails, and so does sending to 9, which was never
            // added.
            host.Lua("LuaFramework.LuaNetManager.Instance:RemoveServer(3) Log('removed', Send(3, 100, 'x', {}), Send(9, 100, 'x', {}))");
            Assert.Contains("Lua: removed false false", host.Log);
            // The link taken before the removal is closed by it.
            Assert.False(link.IsConnected());
        }
    }

    [Fact]
    public void AFailingHandlerIsLoggedAndTheNextMessageStillArrives()
    {
        using (GameHost host = new GameHost())
        {
            Start(host);
            Connect(host, 3);

            // The first answer makes handler f raise an error; the second must still be handled.
            host.Lua("Send(3, 100, 'error', {}) Send(3, 100, 'next', {})");

            Assert.True(Answer(host, "Lua: f next"));
            // Logged by the handler's own catch, not by the frame loop as an uncaught exception.
            Assert.Contains("Error: LuaInterface.LuaException: Net/TestHandler.lua:5: handler failed", host.Log);
        }
    }

    [Fact]
    public void ASilentServerTimesOutTheFirstConnectThenTheReconnectCycleFails()
    {
        using (GameHost host = new GameHost())
        {
            Start(host);
            // A silent server never answers, so the first ConnectSuccessMsg gets no echo.
            host.Server.Silent = true;
            float start = Time.realtimeSinceStartup;

            host.Lua("Add(3) Send(3, 100, 'hi', {})");

            // About 2 s after the send, the first connect times out and reconnecting begins with
            // 30.
            Assert.True(host.RunUntil(() => host.Log.Contains("Lua: BeginReconnect 30")));
            Assert.InRange(Since(start), 1.99f, 2.1f);
            start = Time.realtimeSinceStartup;
            Assert.True(host.RunUntil(() => host.Log.Contains("Lua: ReconnectFail 3")));
            // The reconnect cycle gives up about 30 s later.
            Assert.InRange(Since(start), 29.99f, 30.1f);
            Assert.DoesNotContain("ReconnectSuccess", host.Log);
        }
    }

    [Fact]
    public void ADroppedLinkReconnectsAndSucceedsOnConnectSuccessMsg()
    {
        using (GameHost host = new GameHost())
        {
            Start(host);
            Connect(host, 3);

            host.Server.DropClients();

            // Dropping the link starts the reconnect cycle. Sending 100 on the new link, and
            // getting its echo, counts as success.
            Assert.True(Answer(host, "Lua: BeginReconnect 30"));
            host.Lua("Send(3, 100, 'again', {})");
            Assert.True(Answer(host, "Lua: ReconnectSuccess"));
            Assert.Contains("Lua: f again", host.Log);
        }
    }

    [Fact]
    public void ARefusedReconnectIsRetriedUntilTheServerIsBack()
    {
        using (GameHost host = new GameHost())
        {
            Start(host);
            Connect(host, 3);
            NetworkManager net = host.Manager<NetworkManager>("NetworkManager");
            // Counts the log lines about reconnecting to server 3 that contain this text.
            Func<int> attempts = () => host.Log.Split("重连服务器3,").Length - 1;
            int port = host.Server.TcpPort;

            host.Server.Stop();

            // Refused twice: the second attempt's failure has come back and the next one waits.
            Assert.True(host.RunUntil(() => attempts() == 2 && net.GetServer(3) == null, 0.005f));
            // The reconnect uses the same port as before, so the server is restarted on it.
            host.Server.StartTcp(port);
            Assert.True(host.RunUntil(() => attempts() == 3, 0.005f));
            host.Lua("Send(3, 100, 'again', {})");
            Assert.True(Answer(host, "Lua: ReconnectSuccess"));
            Assert.DoesNotContain("ReconnectFail", host.Log);
        }
    }

    [Fact]
    public void AnUnansweredWaitQueuesAReconnect()
    {
        using (GameHost host = new GameHost())
        {
            Start(host);
            Connect(host, 3);
            // Silent from here on: the connection stays up, but nothing is answered.
            host.Server.Silent = true;
            float start = Time.realtimeSinceStartup;

            host.Lua("Send(3, 101, 'lost', {101})");

            Assert.True(host.RunUntil(() => host.Log.Contains("Lua: BeginReconnect 30")));
            // A send that waits on {101} and gets no answer times out after about 5 s, logs the
            // time-out for server 3, and starts reconnecting.
            Assert.InRange(Since(start), 4.99f, 5.1f);
            Assert.Contains("服务器3消息发送超时", host.Log);
        }
    }

    [Fact]
    public void AnUnansweredPingQueuesAReconnectAndItsDelayShowsWithTheConsole()
    {
        using (GameHost host = new GameHost())
        {
            Start(host);
            // With Ping false, AskServerMsgCount sends nothing, so the ping goes unanswered.
            host.Lua("Ping = false");
            Connect(host, 3);
            float start = Time.realtimeSinceStartup;

            Assert.True(host.RunUntil(() => host.Log.Contains("Lua: AskServerMsgCount 3")));
            Assert.InRange(Since(start), 2.99f, 3.1f);
            Assert.True(host.RunUntil(() => host.Log.Contains("Lua: BeginReconnect 30")));
            // About 5 s after that unasked ping, at 8 s in total, reconnecting begins, and
            // PingDelay is set to 5000.
            Assert.InRange(Since(start), 7.99f, 8.1f);
            Assert.Equal(5000, host.Manager<NetworkManager>("NetworkManager").PingDelay);

            GUI.color = Color.white;
            // With the console disabled, a frame leaves GUI.color as it was; enabled, the
            // console's drawing of this delay leaves it red.
            DebugConsole.Instance.enabled = false;
            host.Frames(1);
            Assert.Equal(Color.white, GUI.color);
            DebugConsole.Instance.enabled = true;
            host.Frames(1);
            Assert.Equal(Color.red, GUI.color);
        }
    }

    [Fact]
    public void ServersOneAndTwoGetAHeartbeatEveryThirtySeconds()
    {
        using (GameHost host = new GameHost())
        {
            Start(host);
            Connect(host, 1);
            Connect(host, 2);
            Connect(host, 3);
            // Counts the type-666 messages the server has received.
            Func<int> beats = () => host.Server.Received().Count(type => type == 666);

            Assert.True(host.RunUntil(() => Time.realtimeSinceStartup >= 29.9f));
            Assert.Equal(0, beats());
            // Only servers 1 and 2 beat, so the count goes to 2, not 3, once 30 s have passed, and
            // then to 4 at 60 s.
            Assert.True(host.RunUntil(() => beats() == 2));
            Assert.True(host.RunUntil(() => Time.realtimeSinceStartup >= 59.9f));
            Assert.Equal(2, beats());
            Assert.True(host.RunUntil(() => beats() == 4));
        }
    }
}
