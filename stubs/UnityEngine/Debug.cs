// Stand-in for UnityEngine.Debug: prints to the console and hands each message to the callback
// set by Application.RegisterLogCallback.
using System;

namespace UnityEngine
{
    public sealed class Debug
    {
        public static void Log(object message) { Write(message, LogType.Log); }
        public static void LogWarning(object message) { Write(message, LogType.Warning); }
        public static void LogError(object message) { Write(message, LogType.Error); }

        static void Write(object message, LogType type)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.RaiseLog(text, Environment.StackTrace, type);
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }
}
