extern alias server;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GarlaNix;
using LuaFramework;
using LuaInterface;
using Xunit;

// The socket layer (GarlaNix.CNetWorkGlobal) against the stand-in server, in-process.
public class SocketTests : IDisposable
{
    class Logic : ILogicHandleMessage
    {
        public List<string> Got = new List<string>();

        public void ClientHandleMessage(CNetRecvMsg msg)
        {
            Got.Add(msg.m_nMsgID + ":" + msg.DeSerializeProtocol<string>());
        }
    }

    server::GameServer.Server server = new server::GameServer.Server();
    CNetWorkGlobal net = new CNetWorkGlobal();
    Logic logic = new Logic();
    List<string> states = new List<string>();
    ushort port;

    public SocketTests()
    {
        port = (ushort)server.StartTcp(0);
        net.RegisterHandleMessageClient(logic);
        net.RegisterNetWorkStateLister((state, ip, p) => states.Add(state + " " + ip + ":" + p));
    }

    public void Dispose()
    {
        net.DisConnect();
        server.Stop();
    }

    static void PumpUntil(CNetWorkGlobal net, Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 5000)
        {
            Thread.Sleep(10);
            net.Update();
        }
    }

    [Fact]
    public void EchoIsSentWholeAndDeliveredOnlyByUpdate()
    {
        Assert.True(net.Connect("127.0.0.1", port));
        MemoryStream stream = Singleton<CNetSendMsgBuilder>.Instance.Serialize<string>(77, "hello");
        long position = stream.Position;
        Assert.True(position > 0);

        Assert.True(net.SendNetMessage(stream));

        Assert.Equal(position, stream.Position);
        Thread.Sleep(300);
        Assert.Empty(logic.Got);
        PumpUntil(net, () => logic.Got.Count > 0);
        Assert.Equal(new[] { "77:hello" }, logic.Got);
        Assert.Equal(new uint[] { 77 }, server.Received());
    }

    [Fact]
    public void DropIsDeliveredByUpdateWithIpAndPort()
    {
        Assert.True(net.Connect("127.0.0.1", port));
        // Once the server has read a frame, it holds the socket that DropClients closes.
        Assert.True(net.SendNetMessage(Singleton<CNetSendMsgBuilder>.Instance.Serialize<object>(666, null)));
        PumpUntil(net, () => server.Received().Length > 0);
        server.DropClients();
        Thread.Sleep(300);
        Assert.True(net.IsConnected());
        Assert.Empty(states);

        PumpUntil(net, () => states.Count > 0);

        Assert.Equal(new[] { "E_CNWS_ON_DISCONNECTED 127.0.0.1:" + port }, states);
        Assert.False(net.IsConnected());
    }

    [Fact]
    public void ConnectToClosedPortFails()
    {
        server.Stop();

        Assert.False(net.Connect("127.0.0.1", port));
        Assert.False(net.IsConnected());
    }

    [Fact]
    public void LuaPayloadBytesPassUndecoded()
    {
        LuaState lua = new LuaState();
        lua.Start();
        LuaBinder.Bind(lua);
        lua.DoString(@"function echo(received)
            local out = LuaFramework.ByteBuffer.New()
            out:WriteBytes(received:ReadBytes() .. '\0\255')
            return out
        end");
        byte[] payload = { 0x08, 0xE4, 0xB8, 0xFF, 0x80 };

        ByteBuffer sent = (ByteBuffer)lua.GetFunction("echo").Call(new ByteBuffer(payload))[0];
        lua.Dispose();

        Assert.Equal(new byte[] { 0x08, 0xE4, 0xB8, 0xFF, 0x80, 0x00, 0xFF }, sent.GetStream().ToArray());
    }
}
