extern alias server;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// What a test needs to run the game as the host does: a clean engine and game state, a fresh
/// data folder, the stand-in server serving the shipped www folder (its addresses pointed at the
/// server's ports) with a test's own files on top, the start-up scene, frames, and the log.
/// </summary>
public sealed class GameHost : IDisposable
{
    public readonly server::GameServer.Server Server = new server::GameServer.Server();
    public readonly string Www;
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    public GameHost(params string[] overlays)
    {
        Reset();
        Application.persistentDataPath = Directory.CreateTempSubdirectory("game").FullName;
        Www = Directory.CreateTempSubdirectory("www").FullName;
        int http = Server.StartHttp(0, Www), tcp = Server.StartTcp(0);
        Copy(Path.Combine(AppContext.BaseDirectory, "www"), http, tcp);
        foreach (string overlay in overlays) Copy(Path.Combine(AppContext.BaseDirectory, "data", overlay), http, tcp);
        AppConst.ConfigUrl = "http://127.0.0.1:" + http + "/config/serverconfig.unity3d";
        AppConst.ServerUrl = "http://127.0.0.1:" + http + "/api/login_server";
        Console.SetOut(TextWriter.Synchronized(log));
    }

    /// <summary>The engine and the game's statics as at a fresh launch; the data folder stays.</summary>
    public void Reset()
    {
        Host.Reset();
        foreach (var f in new[] { (typeof(AppFacade), "_instance"), (typeof(LocalData), "ms_Instance"), (typeof(DebugConsole), "_instance"), (typeof(Singleton<LuaNetManager>), "_instance") })
            f.Item1.GetField(f.Item2, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        UICamera.hoveredObject = null;
        AndroidJavaObject.Calls.Clear();
    }

    void Copy(string from, int http, int tcp)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(Www, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.WriteAllText(to, File.ReadAllText(file).Replace("18080", http.ToString()).Replace("19000", tcp.ToString()));
        }
    }

    /// <summary>Everything logged since the host was made.</summary>
    public string Log { get { return log.ToString(); } }

    /// <summary>Builds the start-up scene as the example does; Main starts the game on the first frame.</summary>
    public void Start()
    {
        Program.BuildStartUpScene();
    }

    /// <summary>Starts the game and runs frames until the mini game's Lua entry ran (MiniGame.OnInitOK logged).</summary>
    public void StartGame()
    {
        Start();
        if (!RunUntil(() => Log.Contains("MiniGame.OnInitOK"))) throw new Xunit.Sdk.XunitException("the game did not reach MiniGame.OnInitOK");
    }

    /// <summary>Runs a Lua chunk in the game's Lua state (the LuaManager "LuaScriptMgr"), the args as its "...", and returns its results.</summary>
    public object[] Lua(string chunk, params object[] args)
    {
        return Call(Manager<LuaManager>("LuaScriptMgr").CallFunction("load", chunk), args);
    }

    // Calls what Lua's load gave back: the chunk as a function, or nil and why it did not load.
    static object[] Call(object[] loaded, object[] args)
    {
        if (!(loaded[0] is LuaFunction chunk)) throw new LuaException("the test's Lua chunk did not load: " + loaded[1]);
        return chunk.Call(args);
    }

    public T Manager<T>(string name) where T : class
    {
        return AppFacade.Instance.GetManager<T>(name);
    }

    /// <summary>Runs frames of the given step until the condition holds; false if it never did.</summary>
    public bool RunUntil(Func<bool> condition, float step = 1f / 30f, int maxFrames = 3000)
    {
        for (int i = 0; i < maxFrames; i++)
        {
            if (condition()) return true;
            Host.Frame(step);
            Thread.Sleep(1);
        }
        return condition();
    }

    public void Frames(int count, float step = 1f / 30f)
    {
        for (int i = 0; i < count; i++) Host.Frame(step);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Host.Reset();
        Server.Stop();
    }
}
