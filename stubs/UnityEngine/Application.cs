// Stand-in for UnityEngine.Application.
namespace UnityEngine
{
    public sealed class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static LogCallback logCallback;

        public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback handler = logCallback;
            if (handler != null) handler(condition, stackTrace, type);
        }
    }
}
