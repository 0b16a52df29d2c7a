/*
 * Runs an in-game debug overlay as a singleton MonoBehaviour that survives scene loads. Unity log
 * output and console messages are gathered into a capped list and drawn in a full-screen IMGUI
 * window with three tabs: log with command input, server picker, and system info. Update opens the
 * window on the Home key or a two-finger pinch. OnGUI draws the selected tab and handles Return
 * and arrow keys for command entry and history, passing commands to DebugCmdMgr, which logs back
 * through Instance. Picking a server saves its index to PlayerPrefs and quits, and Awake reads it
 * back on the next start.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;
using System.IO;

class DebugConsole : MonoBehaviour
{
    public enum MessageType
    {
        Log = 0,
        Error,
        Warning,
        Asserts,
        Exception,
        Command
    }

    [Serializable]
    public class ServerInfo
    {
        public string ID;
        public string IP;
        public string Port;
    }

    public class Message
    {
        public string MessageText;
        public string StackTraceText;
        public MessageType MessageType;
        public Color TextColor = Color.white;
        /// <summary>
        /// Text colour is chosen from the type: Asserts cyan, Error red, Warning yellow, Log white,
        /// Exception magenta, Command green.
        /// </summary>
        public Message(string messageText, string stackTraceText, MessageType messageType)
        {
            switch (messageType)
            {
                case MessageType.Asserts:
                    TextColor = Color.cyan;
                    break;
                case MessageType.Error:
                    TextColor = Color.red;
                    break;
                case MessageType.Warning:
                    TextColor = Color.yellow;
                    break;
                case MessageType.Log:
                    TextColor = Color.white;
                    break;
                case MessageType.Exception:
                    TextColor = Color.magenta;
                    break;
                case MessageType.Command:
                    TextColor = Color.green;
                    break;
            }
            MessageText = messageText;
            StackTraceText = stackTraceText;
            this.MessageType = messageType;
        }
    }

    /// <summary>
    /// Starting positions of the two touches in a pinch; both are zero when no two-finger gesture
    /// is being tracked.
    /// </summary>
    Vector3 pos_1 = Vector3.zero;
    Vector3 pos_2 = Vector3.zero;
    static DebugConsole _instance;

    /// <summary>
    /// Set by the Home key, a pinch or IsOpen, and cleared by the Close button; OnGUI draws the
    /// window only while it is true.
    /// </summary>
    bool _isOpen;
    public static DebugConsole Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Goes through Instance, so it needs Awake to have run first, or the access throws
    /// NullReferenceException.
    /// </summary>
    public static bool IsOpen
    {
        set
        {
            Instance._isOpen = value;
        }
        get
        {
            return Instance._isOpen;
        }
    }

    public GUISkin mySkin;
    private Rect _windowRect;
    private int toolbarIndex;
    private string[] tabs = { "Log", "ServerList", "Watch Vars" };
    /// <summary>
    /// Indexed by toolbarIndex, so its order must match tabs: log, server list, watch vars.
    /// </summary>
    private GUI.WindowFunction[] windowMethods;

    //===========LogWindow=============
    private Rect closeButtonRect = new Rect();
    private Rect toolbarRect = new Rect();

    private Rect scrollRect = new Rect();
    /// <summary>
    /// Scroll content height measured while the previous frame was drawn; it is never smaller than
    /// the scroll area.
    /// </summary>
    private int innerHeight;
    private GUIStyle labelStyle;
    private Vector2 _debugScrollPos = Vector2.zero;
    /// <summary>
    /// AddLogMessage trims only when the count is above this value, so up to 101 messages are kept.
    /// </summary>
    private int _maxMessageNum = 100;
    private string _inputStr = string.Empty;
    private List<Message> _messageList = new List<Message>();
    private Rect inputRect = new Rect();
    private Rect enterButtonRect = new Rect();

    private List<string> _cmdList = new List<string>();
    /// <summary>
    /// Position in _cmdList used by the arrow keys; AddCmd sets it one past the end so the first Up
    /// shows the newest command.
    /// </summary>
    private int _lastCmdIndex;
    private int _maxCmdNum = 10;

    private DebugCmdMgr _cmdMgr;
    public DebugCmdMgr CmdMgr
    {
        get
        {
            return _cmdMgr;
        }
    }

    /// <summary>
    /// Index into ServerInfoList, or -1 for the default server; it is restored from PlayerPrefs in
    /// Awake.
    /// </summary>
    public int nowServer = -1;

    private Rect innerRect = new Rect();
    private Rect messageLine = new Rect();
    private GUIContent guiContent = new GUIContent();
    private int lineOffset = -4;

    private string sysInfo = string.Empty;

    public List<ServerInfo> ServerInfoList;

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        
        // Static Log calls are ignored until this assignment runs.
        _instance = this;

        _cmdMgr = new DebugCmdMgr();
        if (PlayerPrefs.HasKey("Debug_SeverType"))
        {
            nowServer = PlayerPrefs.GetInt("Debug_SeverType");
        }
        else
        {
            nowServer = -1;
        }

        windowMethods = new GUI.WindowFunction[3] { LogWindow, ServerListWindow, WatchVarWindow };

        // Every rect comes from the screen size at startup; on a 1280x720 screen the tab bar is at
        // y 650 and 1120 wide, the Close button at x 1160, and the input row at y 570.
        _windowRect = new Rect(0, 0, Screen.width, Screen.height);
        toolbarRect = new Rect(_windowRect.x + 20, _windowRect.height - 70, _windowRect.width - 160, 60);
        closeButtonRect = new Rect(_windowRect.x + _windowRect.width - 120, _windowRect.height - 70, 100, 60);
        scrollRect = new Rect(_windowRect.x + 10, _windowRect.y + 20, _windowRect.width - 20, _windowRect.height - 180);
        inputRect = new Rect(_windowRect.x + 20, _windowRect.height - 150, _windowRect.width - 160, 60);
        enterButtonRect = new Rect(_windowRect.x + _windowRect.width - 120, _windowRect.height - 150, 100, 60);
        messageLine = new Rect(4, 0, scrollRect.width - 80, 20);


    }

    void OnEnable()
    {
        // HandleLog receives Unity log output only while the component is enabled; OnDisable
        // removes the callback.
        Application.RegisterLogCallback(HandleLog);
    }

    void OnGUI()
    {
        GUI.skin = mySkin;
        labelStyle = GUI.skin.label;
        if (_isOpen)
        {
            // Window id -1 is used for both drawing and BringWindowToFront, and the function comes
            // from the current tab.
            _windowRect = GUI.Window(-1, _windowRect, windowMethods[toolbarIndex], "DebugConsole");
            GUI.BringWindowToFront(-1);
            GUI.FocusControl("CmdInput");
        }
        //Input command
        if (GUI.GetNameOfFocusedControl() == "CmdInput" && Event.current.keyCode == KeyCode.Return && _inputStr != string.Empty)
        {
            // Only commands sent with the Return key go into the history; the Enter button in
            // LogWindow runs the command without AddCmd.
            _cmdMgr.EvalInputString(_inputStr);

            AddCmd();
            _inputStr = string.Empty;
        }

        if (Event.current.type == EventType.KeyUp && _cmdList.Count > 0)
        {
            if (Event.current.keyCode == KeyCode.UpArrow)
            {
                // Up moves to older entries and stops at index 0.
                _lastCmdIndex--;
                if (_lastCmdIndex < 0)
                {
                    _lastCmdIndex = 0;
                }
                _inputStr = _cmdList[_lastCmdIndex];
            }
            else if (Event.current.keyCode == KeyCode.DownArrow)
            {
                _lastCmdIndex++;
                // Down moves to newer entries and stops at the last one.
                if (_lastCmdIndex > _cmdList.Count - 1)
                {
                    _lastCmdIndex = _cmdList.Count - 1;
                }
                _inputStr = _cmdList[_lastCmdIndex];
            }
        }
        // The current server name is drawn at the top of the screen even when the console is
        // closed, as long as the index is valid.
        if(nowServer < this.ServerInfoList.Count && nowServer >= 0)
        {
            string nowServerName = "当前的服务器:";
            nowServerName += this.ServerInfoList[nowServer].ID;
            GUI.Label(new Rect(0, 0, Screen.width, 100), nowServerName);
        }
    }

    void LogWindow(int windowID)
    {
        //------Message Scroll-----
        GUI.Box(scrollRect, string.Empty);
        // The content is at least as tall as the view, so the scroll view stays valid when there
        // are few messages.
        innerRect.height = (innerHeight < scrollRect.height) ? scrollRect.height : innerHeight;
        _debugScrollPos = GUI.BeginScrollView(scrollRect, _debugScrollPos, innerRect, false, true);
        
        if(_messageList != null && _messageList.Count > 0)
        {
            Color cacheColor = GUI.contentColor;
            this.messageLine.y = 0;
            foreach (Message message in _messageList)
            {
                GUI.contentColor = message.TextColor;
                this.guiContent.text = message.MessageText;
                // Each line's height comes from word-wrapping its text to the line width, so long
                // messages use several rows.
                this.messageLine.height = labelStyle.CalcHeight(this.guiContent, this.messageLine.width);
                GUI.Label(messageLine, this.guiContent);
                this.messageLine.y += this.messageLine.height + lineOffset;

                // The result is read at the start of the next LogWindow call, so the scroll extent
                // lags the messages by one frame.
                innerHeight = (this.messageLine.y > scrollRect.height) ? (int)this.messageLine.y : (int)scrollRect.height;
            }
            GUI.contentColor = cacheColor;
        } 
        GUI.EndScrollView();

        // The name has to be set just before the TextField so that OnGUI's focus check and
        // FocusControl find this field.
        GUI.SetNextControlName("CmdInput");
        _inputStr = GUI.TextField(inputRect, _inputStr);
        GUI.FocusControl("CmdInput");

        if (GUI.Button(enterButtonRect, "Enter"))
        {
            _cmdMgr.EvalInputString(_inputStr);
            _inputStr = string.Empty;
        }
        DrawBottomControls();
    }

    void ServerListWindow(int windowID)
    {
        GUILayout.BeginHorizontal();
        string nowServerName = "当前的服务器:";
        // -1 is shown as the default server; an out-of-range index only shows the prefix.
        if(nowServer == -1)
        {
            nowServerName += "默认服务器";
        }else if(nowServer < this.ServerInfoList.Count && nowServer >= 0)
        {
            nowServerName += this.ServerInfoList[nowServer].ID;
        }
        GUILayout.FlexibleSpace();
        GUILayout.Label(nowServerName);
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        bool isDefSever = (nowServer == -1);
        // The toggle returns true while it is shown checked, so the added index check lets only a
        // real change call ChangeSever.
        if (GUILayout.Toggle(isDefSever, "默认服务器") && nowServer != -1)
		{
            ChangeSever(-1);
		}
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();

        // A fixed 5 by 2 grid shows at most 10 servers; cells with no server are filled with
        // flexible space.
        for(int i = 0; i < 5; i++)
        {
            GUILayout.BeginHorizontal();
            for(int j = 0; j < 2; j++)
            {
                // Row-major index, so row 2, column 1 is server 5.
                int serverIndex = i * 2 + j;
                GUILayout.BeginVertical();
                GUILayout.FlexibleSpace();
                if (serverIndex < this.ServerInfoList.Count)
                {
                    if (GUILayout.Toggle(nowServer == serverIndex, this.ServerInfoList[serverIndex].ID) && nowServer != serverIndex)
                    {
                        ChangeSever(serverIndex);
                    }
                }
                else
                {
                    GUILayout.FlexibleSpace();
                }
                GUILayout.EndVertical();
            }
            GUILayout.Space(40);
            GUILayout.EndHorizontal();
        }
        

        DrawBottomControls();
    }

    void WatchVarWindow(int windowID)
    {
        GUI.color = Color.white;
        GUI.Label(scrollRect, sysInfo);
        DrawBottomControls();
    }

    void DrawBottomControls()
    {
        //Toolbar buttons
        int selected = GUI.Toolbar(toolbarRect, toolbarIndex, tabs);
        if (selected != toolbarIndex)
        {
            toolbarIndex = selected;
            Debug.Log(toolbarIndex);
            // Tab 2 is the system info page; the text is built once on each switch to it, not
            // every frame.
            if (toolbarIndex == 2)
            {
                sysInfo = GetSystemInfo();
            }            
        }
        if (GUI.Button(closeButtonRect, "Close"))
        {
            _isOpen = false;
        }
    }

    void ChangeSever(int server)
    {
        // "Clear" is lowercased to the registered clear command, which calls the Lua
        // ClearPlayerPrefs; the new index is saved after that call.
        _cmdMgr.EvalInputString("Clear");
        nowServer = server;
        PlayerPrefs.SetInt("Debug_SeverType", server);
        // The app quits so the new server choice takes effect on the next launch, when Awake reads
        // it.
        Application.Quit();
    }

    private string GetSystemInfo()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Unity Ver: " + Application.unityVersion);
        sb.AppendLine("Platform: " + Application.platform);
        sb.AppendLine("Language: " + Application.systemLanguage);
        sb.AppendLine(string.Format("Level: {0} [{1}]", Application.loadedLevelName, Application.loadedLevel));
        sb.AppendLine("Data Path: " + Application.dataPath);
        sb.AppendLine("Persistent Path: " + Application.persistentDataPath);

        sb.AppendLine("SystemMemorySize: " + SystemInfo.systemMemorySize);
        sb.AppendLine("DeviceModel: " + SystemInfo.deviceModel);
        sb.AppendLine("DeviceType: " + SystemInfo.deviceType);
        sb.AppendLine("GraphicsDeviceName: " + SystemInfo.graphicsDeviceName);
        sb.AppendLine("GraphicsMemorySize: " + SystemInfo.graphicsMemorySize);
        sb.AppendLine("GraphicsPixelFillrate: " + SystemInfo.graphicsPixelFillrate);
        sb.AppendLine("GraphicsShaderLevel: " + SystemInfo.graphicsShaderLevel);
        sb.AppendLine("MaxTextureSize: " + SystemInfo.maxTextureSize);
        sb.AppendLine("OperatingSystem: " + SystemInfo.operatingSystem);
        sb.AppendLine("ProcessorCount: " + SystemInfo.processorCount);

        sb.AppendLine("Profiler.enabled = : " + Profiler.enabled);
        // A collection runs first, and GetTotalMemory(true) waits for it again, so the total is
        // divided by 1024 to report live kilobytes.
        GC.Collect();
        sb.AppendLine(string.Format("Total memory: {0:###,###,###,##0} kb", GC.GetTotalMemory(true) / 1024.0f));

        return sb.ToString();
    }

    void AddCmd()
    {
        // The oldest command is removed first, so the history holds at most _maxCmdNum entries.
        if (_cmdList.Count >= _maxCmdNum)
        {
            _cmdList.RemoveAt(0);
        }
        _cmdList.Add(_inputStr);
        _lastCmdIndex = _cmdList.Count;
    }

    void AddLogMessage(Message msg)
    {
        if(_messageList != null )
        {
            if (_messageList.Count > _maxMessageNum)
            {
                _messageList.RemoveAt(0);
            }
            _messageList.Add(msg);
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Home))
        {
            _isOpen = true;
        }

        // The starting touch positions are recorded once, then each frame the current touches are
        // compared against them.
        if (Input.touchCount > 1)
        {
            if (pos_1 == Vector3.zero && pos_2 == Vector3.zero)
            {
                pos_1 = Input.GetTouch(0).position;
                pos_2 = Input.GetTouch(1).position;
            }

            // Opens when the two touches move toward each other by more than 5 pixels on x or y;
            // with starts at x 300 and 100, moving to 290 and 110 gives 10 > 5 and -10 < -5.
            if ((pos_1.x > pos_2.x && pos_1.x - Input.GetTouch(0).position.x > 5 && pos_2.x - Input.GetTouch(1).position.x < -5)
                || (pos_1.x < pos_2.x && pos_1.x - Input.GetTouch(0).position.x < -5 && pos_2.x - Input.GetTouch(1).position.x > 5)
                || (pos_1.y > pos_2.y && pos_1.y - Input.GetTouch(0).position.y > 5 && pos_2.y - Input.GetTouch(1).position.y < -5)
                || (pos_1.y < pos_2.y && pos_1.y - Input.GetTouch(0).position.y < -5 && pos_2.y - Input.GetTouch(1).position.y > 5))
            {

                _isOpen = true;
            }
        }
        else
        {
            // With fewer than two touches the recorded positions reset, so the next two-finger
            // touch starts a new gesture.
            pos_1 = Vector3.zero;
            pos_2 = Vector3.zero;
        }
    }

    public static void Log(string messageText, string stackTrace = "")
    {
        if (_instance != null)
        {
            _instance.AddLogMessage(new Message(messageText, stackTrace, MessageType.Log));
        }
    }
    public static void LogWarning(string messageText, string stackTrace = "")
    {
        if(_instance != null)
        {
            _instance.AddLogMessage(new Message(messageText, stackTrace, MessageType.Warning));
        }
    }
    public static void LogError(string messageText, string stackTrace = "")
    {
        if (_instance != null)
        {
            _instance.AddLogMessage(new Message(messageText, stackTrace, MessageType.Error));
        }
    }

    /// <summary>
    /// Used by DebugCmdMgr to add lines of a chosen type with no stack trace.
    /// </summary>
    public void Log(string messageText, MessageType messageType)
    {
        AddLogMessage(new Message(messageText, string.Empty, messageType));
    }

    void OnDisable()
    {
        Application.RegisterLogCallback(null);
    }

    /// <summary>
    /// Converts Unity's LogType to MessageType; any other value stays Log.
    /// </summary>
    void HandleLog(string logString, string stackTrace, LogType type)
    {
        MessageType messageType = MessageType.Log;
        switch (type)
        {
            case LogType.Assert:
                messageType = MessageType.Asserts;
                break;
            case LogType.Error:
                messageType = MessageType.Error;
                break;
            case LogType.Exception:
                messageType = MessageType.Exception;
                break;
            case LogType.Log:
                messageType = MessageType.Log;
                break;
            case LogType.Warning:
                messageType = MessageType.Warning;
                break;
        }
        AddLogMessage(new Message(logString, stackTrace, messageType));
    }

    /// <summary>
    /// Appends one line to CheckError.log under Application.dataPath, creating the file if it does
    /// not exist.
    /// </summary>
    void WriteLogFile(string str)
    {
        string fileName = Application.dataPath + "/CheckError.log";
        StreamWriter sw = null;
        if (!File.Exists(fileName))
        {
            sw = File.CreateText(fileName);
        }
        else
        {
            sw = File.AppendText(fileName);
        }
        sw.WriteLine(str);
        sw.Close();
    }
}
