// Stand-in for tolua's LuaInterface.LuaState: one Lua 5.4 state (KeraLua) with the class tables the
// generated *Wrap.cs files register, the C# objects pushed to Lua, and the host's entry points.
//
// C# never raises a Lua error itself (lua_error from inside a catch block crashes the process): a
// registered function returns the sentinel and a message, and the Lua closure wrapped around it
// (see Helpers) raises the error from Lua.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaState
    {
        // Marks an error result of a registered function, and (as a key) the class tables.
        internal static readonly IntPtr Sentinel = Marshal.AllocHGlobal(1);

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        // wrap(raw) gives the error-raising Lua closure around a C function; class(C) installs the
        // __index/__newindex dispatch on a class table (also on C itself, for static access).
        const string Helpers = @"
local SENT = ...
local rawget, rawset, rawequal, error, tostring, setmetatable = rawget, rawset, rawequal, error, tostring, setmetatable
local function check(a, ...)
    if rawequal(a, SENT) then error((...), 2) end
    return a, ...
end
local function wrap(raw)
    return function(...) return check(raw(...)) end
end
local function class(C)
    local function index(self, k)
        local t = C
        repeat
            local v = rawget(t, k)
            if v ~= nil then return v end
            local get = rawget(t, '.get')[k]
            if get then return get(self) end
            t = rawget(t, '.base')
        until not t
        error(""field or property '"" .. tostring(k) .. ""' does not exist"", 2)
    end
    local function newindex(self, k, v)
        local t = C
        repeat
            local set = rawget(t, '.set')[k]
            if set then return set(self, v) end
            if rawget(t, '.get')[k] then error(""property '"" .. tostring(k) .. ""' is read-only"", 2) end
            t = rawget(t, '.base')
        until not t
        error(""field or property '"" .. tostring(k) .. ""' does not exist"", 2)
    end
    rawset(C, '__index', index)
    rawset(C, '__newindex', newindex)
    setmetatable(C, { __index = index, __newindex = newindex })
end
return wrap, class
";

        internal Lua lua;
        readonly int wrapRef, classRef;
        readonly KeraLua.LuaFunction gc;
        // Delegates handed to native code must stay reachable for the state's lifetime.
        readonly List<KeraLua.LuaFunction> callbacks = new List<KeraLua.LuaFunction>();
        readonly Dictionary<Type, int> typeRefs = new Dictionary<Type, int>();
        readonly List<string> searchPaths = new List<string>();

        // Pushed objects: a userdata holds an index into objects; userdataRef is a weak-valued
        // table index -> userdata, so one object keeps one userdata while it lives in Lua.
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeIds = new Stack<int>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(new ObjectComparer());
        readonly int userdataRef;

        readonly List<LuaFunction> delayed = new List<LuaFunction>();
        internal readonly ConcurrentQueue<int> finalized = new ConcurrentQueue<int>();

        public LuaState()
        {
            lua = new Lua(false);
            lua.Encoding = System.Text.Encoding.UTF8;
            lua.OpenBasicLibrary();
            lua.SetTop(0);
            states[lua.Handle] = this;
            gc = Collected;
            callbacks.Add(gc);

            lua.LoadString(Helpers, "=LuaState");
            lua.PushLightUserData(Sentinel);
            Check(lua.PCall(1, 2, 0));
            classRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);

            lua.NewTable();
            lua.NewTable();
            lua.PushString("__mode");
            lua.PushString("v");
            lua.RawSet(-3);
            lua.SetMetaTable(-2);
            userdataRef = lua.Ref(LuaRegistry.Index);

            TypeRef(typeof(object));
            // Arrays and lists reach Lua as one userdata indexed from 0 like in C#, with # and
            // Length (arrays) or Count (lists).
            lua.RawGetInteger(LuaRegistry.Index, TypeRef(typeof(IList)));
            RegFunction("__index", ToLua.ListIndex);
            RegFunction("__len", ToLua.ListLength);
            lua.RawGetInteger(LuaRegistry.Index, TypeRef(typeof(EventObject)));
            RegFunction("__add", ToLua.EventAdd);
            RegFunction("__sub", ToLua.EventSub);
            lua.SetTop(0);
        }

        public static LuaState Get(IntPtr L)
        {
            LuaState state;
            if (!states.TryGetValue(L, out state))
            {
                states.TryGetValue(Lua.FromIntPtr(L).MainThread.Handle, out state);
            }
            return state;
        }

        /// <summary>Opens the standard libraries (the base library is there from the start).</summary>
        public void Start()
        {
            lua.OpenLibs();
        }

        public void AddSearchPath(string dir)
        {
            if (!searchPaths.Contains(dir))
            {
                searchPaths.Add(dir);
            }
        }

        /// <summary>Runs name.lua (".lua" may already be given) from the first search path that has it.</summary>
        public void DoFile(string name)
        {
            string file = name.EndsWith(".lua") ? name : name + ".lua";
            foreach (string dir in searchPaths)
            {
                string path = Path.Combine(dir, file);
                if (File.Exists(path))
                {
                    ReleaseRefs();
                    Run(lua.LoadBuffer(File.ReadAllBytes(path), "@" + file));
                    return;
                }
            }
            throw new LuaException("cannot find " + file + " in the search paths");
        }

        void Run(LuaStatus loaded)
        {
            int top = lua.GetTop() - 1;
            if (loaded == LuaStatus.OK)
            {
                loaded = lua.PCall(0, 0, 0);
            }
            if (loaded != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(message);
            }
            lua.SetTop(top);
        }

        /// <summary>The function at a global name, dotted names walking tables (raw access); null if absent.</summary>
        public LuaFunction GetFunction(string name)
        {
            int top = lua.GetTop();
            lua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table)
                {
                    lua.SetTop(top);
                    return null;
                }
                lua.PushString(part);
                lua.RawGet(-2);
                lua.Remove(-2);
            }
            LuaFunction func = lua.Type(-1) == LuaType.Function ? new LuaFunction(this, lua, -1) : null;
            lua.SetTop(top);
            return func;
        }

        /// <summary>
        /// Releases the references given up since the last call into Lua: the functions handed to
        /// DelayDispose and those whose C# object was finalized.
        /// </summary>
        internal void ReleaseRefs()
        {
            foreach (LuaFunction func in delayed)
            {
                func.Dispose();
            }
            delayed.Clear();
            int reference;
            while (finalized.TryDequeue(out reference))
            {
                lua.Unref(LuaRegistry.Index, reference);
            }
        }

        public void Dispose()
        {
            if (lua == null)
            {
                return;
            }
            states.Remove(lua.Handle);
            lua.Dispose();
            lua = null;
            objects.Clear();
            ids.Clear();
            callbacks.Clear();
        }

        public void DelayDispose(LuaFunction func)
        {
            delayed.Add(func);
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            int r = TypeRef(t);
            int baseRef = baseType == null ? 0 : TypeRef(baseType);
            lua.RawGetInteger(LuaRegistry.Index, r);
            if (baseType != null)
            {
                lua.PushString(".base");
                lua.RawGetInteger(LuaRegistry.Index, baseRef);
                lua.RawSet(-3);
            }
            // The class goes under its namespace (LuaFramework.X) or in the globals.
            lua.PushGlobalTable();
            if (!string.IsNullOrEmpty(t.Namespace))
            {
                foreach (string part in t.Namespace.Split('.'))
                {
                    lua.PushString(part);
                    if (lua.RawGet(-2) != LuaType.Table)
                    {
                        lua.Pop(1);
                        lua.NewTable();
                        lua.PushString(part);
                        lua.PushCopy(-2);
                        lua.RawSet(-4);
                    }
                    lua.Remove(-2);
                }
            }
            lua.PushString(name ?? t.Name);
            lua.PushCopy(-3);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        public void EndClass()
        {
            lua.Pop(1);
        }

        public void BeginEnum(Type enumType)
        {
            BeginClass(enumType, null);
        }

        public void EndEnum()
        {
            EndClass();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            lua.PushString(name);
            PushWrapped(func);
            lua.RawSet(-3);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            SetAccessor(".get", name, get);
            if (set != null)
            {
                SetAccessor(".set", name, set);
            }
        }

        void SetAccessor(string kind, string name, LuaCSFunction func)
        {
            lua.PushString(kind);
            lua.RawGet(-2);
            lua.PushString(name);
            PushWrapped(func);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        void PushWrapped(LuaCSFunction func)
        {
            KeraLua.LuaFunction raw = L =>
            {
                try
                {
                    return func(L);
                }
                catch (Exception e)
                {
                    return LuaDLL.toluaL_exception(L, e);
                }
            };
            callbacks.Add(raw);
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            lua.PushCFunction(raw);
            Check(lua.PCall(1, 1, 0));
        }

        void Check(LuaStatus status)
        {
            if (status != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(message);
            }
        }

        /// <summary>
        /// Registry reference of the class table of t, made on first use so that a base class can
        /// be linked before (or without) its own registration. The table is also the metatable of
        /// t's userdata.
        /// </summary>
        int TypeRef(Type t)
        {
            int r;
            if (typeRefs.TryGetValue(t, out r))
            {
                return r;
            }
            lua.NewTable();
            lua.PushLightUserData(Sentinel);
            lua.PushBoolean(true);
            lua.RawSet(-3);
            lua.PushString("__name");
            lua.PushString(t.FullName ?? t.Name);
            lua.RawSet(-3);
            lua.PushString("__gc");
            lua.PushCFunction(gc);
            lua.RawSet(-3);
            RegFunction("__tostring", ToLua.op_ToString);
            lua.PushString(".get");
            lua.NewTable();
            lua.RawSet(-3);
            lua.PushString(".set");
            lua.NewTable();
            lua.RawSet(-3);
            lua.RawGetInteger(LuaRegistry.Index, classRef);
            lua.PushCopy(-2);
            Check(lua.PCall(1, 0, 0));
            r = lua.Ref(LuaRegistry.Index);
            typeRefs[t] = r;
            return r;
        }

        internal void PushUserData(Lua l, object o)
        {
            int id;
            if (ids.TryGetValue(o, out id))
            {
                l.RawGetInteger(LuaRegistry.Index, userdataRef);
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            if (freeIds.Count > 0)
            {
                id = freeIds.Pop();
                objects[id] = o;
            }
            else
            {
                id = objects.Count;
                objects.Add(o);
            }
            ids[o] = id;
            int r = 0;
            // Arrays and lists share one class table; a JSON value (list and dictionary at once) does not.
            for (Type t = o is IList && !(o is IDictionary) ? typeof(IList) : o.GetType(); !typeRefs.TryGetValue(t, out r); t = t.BaseType)
            {
            }
            Marshal.WriteInt32(l.NewUserData(4), id);
            l.RawGetInteger(LuaRegistry.Index, r);
            l.SetMetaTable(-2);
            l.RawGetInteger(LuaRegistry.Index, userdataRef);
            l.PushCopy(-2);
            l.RawSetInteger(-2, id);
            l.Pop(1);
        }

        /// <summary>The C# object of one of our userdata at idx.</summary>
        internal static bool TryGetObject(Lua l, int idx, out object o)
        {
            o = null;
            if (l.Type(idx) != LuaType.UserData || !l.GetMetaTable(idx))
            {
                return false;
            }
            l.PushLightUserData(Sentinel);
            bool ours = l.RawGet(-2) == LuaType.Boolean;
            l.Pop(2);
            if (ours)
            {
                o = Get(l.Handle).objects[Marshal.ReadInt32(l.ToUserData(idx))];
            }
            return ours;
        }

        // __gc of our userdata: frees its slot; the object keeps its id only if no newer userdata took it over.
        int Collected(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(1) == LuaType.UserData)
            {
                int id = Marshal.ReadInt32(l.ToUserData(1));
                object o = objects[id];
                int current;
                if (o != null && ids.TryGetValue(o, out current) && current == id)
                {
                    ids.Remove(o);
                }
                objects[id] = null;
                freeIds.Push(id);
            }
            return 0;
        }

        // Identity for objects, value for enum boxes (so equal enum values share one userdata).
        class ObjectComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
