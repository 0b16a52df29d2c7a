// Stand-in for UnityEngine.Debug and LogType: prints to the console and hands each message to the
// callback set by Application.RegisterLogCallback. As with that Unity callback, messages logged on
// other threads reach it on the main thread (at the start of the next frame).
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace UnityEngine
{
    public sealed class Debug
    {
        static readonly ConcurrentQueue<string[]> queued = new ConcurrentQueue<string[]>();

        public static void Log(object message) { Write(message, LogType.Log, Environment.StackTrace); }
        public static void LogWarning(object message) { Write(message, LogType.Warning, Environment.StackTrace); }
        public static void LogError(object message) { Write(message, LogType.Error, Environment.StackTrace); }

        internal static void LogException(Exception e)
        {
            Write(e.GetType().Name + ": " + e.Message, LogType.Exception, e.StackTrace);
        }

        static void Write(object message, LogType type, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            if (Thread.CurrentThread.ManagedThreadId == Host.mainThread)
            {
                Application.RaiseLog(text, stackTrace, type);
            }
            else
            {
                queued.Enqueue(new string[] { text, stackTrace, type.ToString() });
            }
        }

        internal static void DeliverQueued()
        {
            string[] m;
            while (queued.TryDequeue(out m))
            {
                Application.RaiseLog(m[0], m[1], (LogType)Enum.Parse(typeof(LogType), m[2]));
            }
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }
}
