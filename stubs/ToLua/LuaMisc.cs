// Stand-in for tolua's LuaInterface.EventObject, EventOp, LuaMisc and LuaFileUtils: what the wraps
// need to add and remove Lua handlers on C# events, and the file helper the update code calls.
using System;
using System.Reflection;

namespace LuaInterface
{
    public enum EventOp
    {
        None,
        Add,
        Sub,
    }

    /// <summary>An event read from Lua; `event + fn` / `event - fn` set op and func for the event's setter.</summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public LuaFunction func;
        readonly string name;

        public EventObject(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class LuaMisc
    {
        /// <summary>The delegate in a field-like event's backing field (null when it has no handler).</summary>
        public static Delegate GetEventHandler(object obj, Type t, string eventName)
        {
            FieldInfo field = t.GetField(eventName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return field == null ? null : field.GetValue(obj) as Delegate;
        }
    }

    public class LuaFileUtils
    {
        static LuaFileUtils instance;

        public static LuaFileUtils Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LuaFileUtils();
                }
                return instance;
            }
        }

        /// <summary>Nothing to release: LuaState.DoFile reads scripts from disk and keeps no bundles.</summary>
        public void UnloadAllAssets()
        {
        }
    }
}
