// Stand-in for UnityEngine.Application: paths (settable by the host), the platform of this
// machine, the log callback, and Quit/OpenURL, which are recorded on Host and logged.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public sealed class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static LogCallback logCallback;
        static string persistentPath = Path.Combine(Path.GetTempPath(), "UnityStandIn", "Persistent");
        static string cachePath = Path.Combine(Path.GetTempPath(), "UnityStandIn", "Cache");

        public static string dataPath { get; set; } = AppContext.BaseDirectory + "Assets";

        /// <summary>
        /// This path is settable, sits under the system temp folder and is created on each read,
        /// and temporaryCachePath works the same way. Unity's two paths are read-only per-app
        /// folders.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(persistentPath);
                return persistentPath;
            }
            set { persistentPath = value; }
        }

        public static string temporaryCachePath
        {
            get
            {
                Directory.CreateDirectory(cachePath);
                return cachePath;
            }
            set { cachePath = value; }
        }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static SystemLanguage systemLanguage
        {
            get
            {
                // Only Chinese and English are told apart, by the two-letter code of the current
                // UI culture, and every other language gives Unknown. Unity tells many more
                // languages apart.
                string lang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                return lang == "zh" ? SystemLanguage.Chinese : lang == "en" ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }

        public static string unityVersion { get { return "stand-in"; } }
        /// <summary>
        /// These are fixed values here, while Unity reports the index and name of the loaded level.
        /// </summary>
        public static int loadedLevel { get { return 0; } }
        public static string loadedLevelName { get { return ""; } }
        public static int targetFrameRate { get; set; }

        public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback handler = logCallback;
            if (handler != null)
            {
                handler(condition, stackTrace, type);
            }
        }

        public static void Quit()
        {
            Host.QuitRequested = true;
            Debug.Log("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            Host.OpenedUrls.Add(url);
            Debug.Log("Application.OpenURL: " + url);
        }

        // A blank PNG of the screen's size in persistentDataPath, written when the frame ends.
        public static void CaptureScreenshot(string filename)
        {
            Host.screenshots.Add(Path.Combine(persistentDataPath, filename));
        }
    }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android, LinuxPlayer }

    public enum SystemLanguage { Chinese, English, Unknown }
}
