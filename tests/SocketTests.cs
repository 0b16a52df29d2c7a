/*
 * Checks that a refused connection is reported through the state listener only once Update is
 * pumped. A server bound to a system-chosen port is stopped at once so that the port is closed.
 * Connect and IsConnected still report true, and Update is then polled every 10 ms until a state
 * arrives or five seconds pass.
 */
extern alias server;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using GarlaNix;
using Xunit;

// The socket layer (GarlaNix.CNetWorkGlobal) against the stand-in server, in-process.
public class SocketTests
{
    [Fact]
    public void AConnectToAClosedPortFailsOnALaterUpdate()
    {
        server::GameServer.Server server = new server::GameServer.Server();
        ushort port = (ushort)server.StartTcp(0);
        server.Stop();
        CNetWorkGlobal net = new CNetWorkGlobal();
        List<string> states = new List<string>();
        net.RegisterNetWorkStateLister((state, ip, p) => states.Add(state + " " + ip + ":" + p));

        Assert.True(net.Connect("127.0.0.1", port));
        Assert.True(net.IsConnected());
        Stopwatch watch = Stopwatch.StartNew();
        while (states.Count == 0 && watch.ElapsedMilliseconds < 5000)
        {
            Thread.Sleep(10);
            net.Update();
        }

        Assert.Equal(new[] { "E_CNWS_ON_CONNECTED_FAILED 127.0.0.1:" + port }, states);
        Assert.False(net.IsConnected());
    }
}
