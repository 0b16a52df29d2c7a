namespace LuaFramework
{
    /// <summary>
    /// Settings of the app. The server addresses (the crash log server's included) default to the
    /// stand-in server on this machine; WebUrl, PlatformUrl and DownloadWeb are filled from the
    /// server config at start-up.
    /// </summary>
    public class AppConst
    {
        public const string AppName = "CardGame";
        public const int DefaultWidth = 720;
        public const int DefaultMaxHeight = 1280;
        public static int GameType = 0;

        public static string ConfigUrl = "http://127.0.0.1:18080/config/serverconfig.unity3d";
        public static string ServerUrl = "http://127.0.0.1:18080/api/login_server";
        public static string CrashLogUrl = "http://127.0.0.1:18080";

        public static string WebUrl = string.Empty;
        public static string PlatformUrl = string.Empty;
        public static string DownloadWeb = string.Empty;

        public static string AllLoginServerIp = string.Empty;
        public static string AllLoginServerPort = string.Empty;

        public static string GetConfigUrl()
        {
            return ConfigUrl;
        }
    }
}
