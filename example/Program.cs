using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using LuaFramework;

/// <summary>
/// Does Unity's part and no more: builds the start-up scene's objects that the game finds by name
/// or instance, then runs frames until the game quits, the mini game's Lua entry has run
/// (MiniGame.OnInitOK), or the time limit passes. The log goes to the console.
/// Options: --seconds N (time limit, default 60), --data DIR (persistent data folder).
/// </summary>
public static class Program
{
    /// <summary>
    /// The start-up scene's objects: "UI/Camera", the debug console (with this machine's server),
    /// the InterFace (the phone's plug-in answers it) and "GameManager" carrying Main, whose Start
    /// starts the game.
    /// </summary>
    public static void BuildStartUpScene()
    {
        GameObject ui = new GameObject("UI");
        GameObject uiCamera = new GameObject("Camera");
        uiCamera.transform.parent = ui.transform;
        uiCamera.AddComponent<Camera>();
        // One server to choose: the stand-in game server on this machine, where the login-server
        // answer (stubs/GameServer/www/api/login_server) points as well.
        DebugConsole.ServerInfo local = new DebugConsole.ServerInfo { ID = "local", IP = "127.0.0.1", Port = "19000" };
        new GameObject("DebugConsole").AddComponent<DebugConsole>().ServerInfoList = new List<DebugConsole.ServerInfo> { local };
        new GameObject("InterFace").AddComponent<InterFace>();
        new GameObject("GameManager").AddComponent<Main>();
    }

    static int Main(string[] args)
    {
        float seconds = 60f;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--seconds") seconds = float.Parse(args[i + 1]);
            if (args[i] == "--data") Application.persistentDataPath = Path.GetFullPath(args[i + 1]);
        }
        LogWatch watch = new LogWatch(Console.Out, "MiniGame.OnInitOK");
        Console.SetOut(watch);

        BuildStartUpScene();

        const float step = 1f / 30f;
        while (Time.realtimeSinceStartup < seconds && !Host.QuitRequested && !watch.Seen)
        {
            Host.Frame(step);
            Thread.Sleep((int)(step * 1000));
        }
        Console.Out.Flush();
        Console.Error.WriteLine(watch.Seen ? "Reached MiniGame.OnInitOK." : "Stopped before MiniGame.OnInitOK.");
        return watch.Seen ? 0 : 1;
    }

    /// <summary>
    /// Passes the console output on and notes when a line holds the awaited text.
    /// </summary>
    class LogWatch : TextWriter
    {
        readonly TextWriter inner;
        readonly string awaited;
        readonly StringBuilder line = new StringBuilder();
        public bool Seen;

        public LogWatch(TextWriter inner, string awaited)
        {
            this.inner = inner;
            this.awaited = awaited;
        }

        public override Encoding Encoding { get { return inner.Encoding; } }

        public override void Write(char value)
        {
            inner.Write(value);
            if (value != '\n')
            {
                line.Append(value);
                return;
            }
            if (line.ToString().Contains(awaited)) Seen = true;
            line.Clear();
        }
    }
}
