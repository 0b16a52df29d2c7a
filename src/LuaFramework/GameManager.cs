/*
 * Boots the game. On Awake it reads the stored caningame flag. Init then keeps this object alive
 * across scene loads, locks the screen to portrait, keeps the device awake, caps the frame rate at
 * 30 and runs resource extraction with InitMiniGame as the continuation. Both startup paths reset
 * the Lua manager with InitStart, run a Lua script and then call that module's OnInitOK. The main
 * game starts only through GoToGame, which does nothing unless CanInGame is set. The Lua manager
 * is closed when this object is destroyed.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;


namespace LuaFramework {
    public class GameManager : Manager {

        protected static bool initialize = false;
        public bool IsPortraitScreen = false;
        public bool CanInGame = false;

        List<string> downloadFiles = new List<string>();

        void Awake()
        {

            // Only a stored value of "1" sets CanInGame; any other value keeps the field's initial
            // false.
            string result = LocalData.Instance.GetLocalData("caningame");
            if (result != string.Empty)
            {
                if (result == "1")
                {
                    CanInGame = true;
                }
            }

            Init();
        }

        /// <summary>
        /// 初始化游戏管理器
        /// </summary>
        void Init()
        {
            DontDestroyOnLoad(gameObject);  //防止销毁自己

            Screen.orientation= ScreenOrientation.Portrait;
            IsPortraitScreen = true;
            

            UpdateManager.CheckExtractResource(InitMiniGame); //释放资源

            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            Application.targetFrameRate = 30;


            if (DebugConsole.Instance == null)
            {
                Input.multiTouchEnabled = false;
            }
            




        }

        public void UpdateFinish()
        {
            Util.Log("开始启动游戏");
            LuaManager.InitStart();
            LuaManager.DoFile("Logic/Game");         //加载游戏
            Util.CallMethod("Game", "OnInitOK");     //初始化完成
        }

        public void InitMiniGame()
        {
            Util.Log("开始启动小游戏");
            LuaManager.InitStart();
            LuaManager.DoFile("MiniGame/MiniGame");         //加载游戏
            Util.CallMethod("MiniGame", "OnInitOK");     //初始化完成
        }

        public void GoToGame()
        {
            if (CanInGame == false)
            {
                return;
            }
            // Extraction is checked again, this time with UpdateFinish as the continuation, so
            // Logic/Game is loaded instead of the mini game.
            UpdateManager.CheckExtractResource(UpdateFinish); //释放资源
        }

        void OnDestroy() {
            if (LuaManager != null) {
                LuaManager.Close();
            }
            DebugConsole.Log("~GameManager was destroyed");
        }
    }
}
