/*
 * Startup component: on Start it launches the application facade, then puts the agent into debug
 * mode, initializes it with an app id and enables its exception handler.
 */
using UnityEngine;
using LuaInterface;



namespace LuaFramework
{
    public class Main : MonoBehaviour
    {
        void Start()
        {
            AppFacade.Instance.StartUp();   //启动游戏.
            
            BuglyAgent.ConfigDebugMode(true); //启用debug模式
            BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID"); //初始化SDK                  
            BuglyAgent.EnableExceptionHandler();

        }



    }
}
