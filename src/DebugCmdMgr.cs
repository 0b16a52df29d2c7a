/*
 * Parses console input lines and dispatches them to callbacks registered by lowercased name; the
 * constructor registers help, cmd and clear. Matched input is echoed to DebugConsole.Instance
 * before its callback runs, and unknown names log an error line instead.
 */
using UnityEngine;
using System.Collections;
using System;

class DebugCmdMgr
{
    public delegate void DebugCommand(params string[] args);

    /// <summary>
    /// Maps a lowercased command name to its DebugCommand; a duplicate name makes Hashtable.Add
    /// throw.
    /// </summary>
    private Hashtable _cmdTable = new Hashtable();

    public DebugCmdMgr()
    {
        RegisterCommandCallback("help", new DebugCommand(CMDHelp));
        RegisterCommandCallback("cmd", new DebugCommand(CMD));
        RegisterCommandCallback("clear", new DebugCommand(Clear));
    }

    public void RegisterCommandCallback(string commandString, DebugCommand commandCallback)
    {
        _cmdTable.Add(commandString.ToLower(), new DebugCommand(commandCallback));
    }

    public void EvalInputString(string inputString)
    {
        // Splits on single spaces with empty entries kept, so "cmd AddItem 1" gives the name "cmd"
        // and args ["AddItem", "1"], while a double space yields an empty arg.
        string[] substrings = inputString.Split(new string[] { " " }, StringSplitOptions.None);

        //Get all input command args
        string[] cmdArgs = new string[substrings.Length - 1];
        for (int i = 0; i < cmdArgs.Length; i++)
        {
            cmdArgs[i] = substrings[i + 1];
        }

        //if command exist
        if (_cmdTable.ContainsKey(substrings[0].ToLower()))
        {
            DebugConsole.Instance.Log(inputString, DebugConsole.MessageType.Command);
            ((DebugCommand)_cmdTable[substrings[0].ToLower()])(cmdArgs);
        }
        else
        {
            DebugConsole.Instance.Log("***Unknown Command***", DebugConsole.MessageType.Asserts);
        }
    }

    public void CMDHelp(params string[] args)
    {
        DebugConsole.Instance.Log("GM指令输入格式为：\ncmd DebugCmdMgr.lua中对应的方法名 参数\n例如：cmd AddItem 1", DebugConsole.MessageType.Asserts);
    }

    public void CMD(params string[] args)
    {
        // Forwards at most the first four args to the Lua DebugCmdMgr method, passing null for any
        // that are absent; args past the fourth are dropped.
        LuaFramework.Util.CallMethod("DebugCmdMgr", args.Length <= 0 ? null : (args[0]), args.Length <= 1 ? null : (args[1]), args.Length <= 2 ? null : (args[2]), args.Length <= 3 ? null : (args[3]));
    }

    public void Clear(params string[] args)
    {
        LuaFramework.Util.CallMethod("DebugCmdMgr", "ClearPlayerPrefs");
    }
}
