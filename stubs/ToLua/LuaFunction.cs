// Stand-in for tolua's LuaInterface.LuaFunction, LuaTable, LuaDictTable and their common base: C#
// references to Lua values held in the Lua registry.
using System;
using System.Collections;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        readonly LuaState state;
        int reference;
        // The Lua value's address: two references to one Lua value are equal.
        readonly IntPtr pointer;

        internal LuaBaseRef(LuaState state, Lua l, int stackPos)
        {
            this.state = state;
            l.PushCopy(stackPos);
            pointer = l.ToPointer(-1);
            reference = l.Ref(LuaRegistry.Index);
        }

        // A finalizer must not touch Lua: the reference is released at the next call into Lua.
        ~LuaBaseRef()
        {
            if (reference > 0)
            {
                state.finalized.Enqueue(reference);
            }
        }

        public void Dispose()
        {
            if (reference > 0 && state.lua != null)
            {
                state.lua.Unref(LuaRegistry.Index, reference);
            }
            reference = 0;
            GC.SuppressFinalize(this);
        }

        internal void Push(Lua l)
        {
            l.RawGetInteger(LuaRegistry.Index, reference);
        }

        internal Lua PushSelf()
        {
            state.ReleaseRefs();
            Push(state.lua);
            return state.lua;
        }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return ReferenceEquals(a, b);
            }
            return a.state == b.state && a.pointer == b.pointer;
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return this == o as LuaBaseRef;
        }

        public override int GetHashCode()
        {
            return pointer.GetHashCode();
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        internal LuaFunction(LuaState state, Lua l, int stackPos) : base(state, l, stackPos)
        {
        }

        /// <summary>Calls the function in protected mode; a Lua error throws LuaException.</summary>
        public object[] Call(params object[] args)
        {
            Lua l = PushSelf();
            IntPtr L = l.Handle;
            int top = l.GetTop() - 1;
            l.CheckStack(args.Length + 1);
            foreach (object arg in args)
            {
                ToLua.Push(L, arg);
            }
            if (l.PCall(args.Length, -1, 0) != LuaStatus.OK)
            {
                string message = l.ToString(-1, false);
                l.SetTop(top);
                throw new LuaException(message);
            }
            object[] results = new object[l.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = ToLua.ToVarObject(L, top + 1 + i);
            }
            l.SetTop(top);
            return results;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, Lua l, int stackPos) : base(state, l, stackPos)
        {
        }

        /// <summary>A snapshot of the table's pairs, keys and values converted like ToVarObject.</summary>
        public LuaDictTable ToDictTable()
        {
            Lua l = PushSelf();
            IntPtr L = l.Handle;
            int t = l.GetTop();
            Hashtable pairs = new Hashtable();
            l.PushNil();
            while (l.Next(t))
            {
                // The key is read from a copy: converting the key slot itself would upset Next.
                l.PushCopy(-2);
                pairs[ToLua.ToVarObject(L, -1)] = ToLua.ToVarObject(L, -2);
                l.Pop(2);
            }
            l.SetTop(t - 1);
            return new LuaDictTable(pairs);
        }
    }

    public class LuaDictTable
    {
        readonly Hashtable pairs;

        internal LuaDictTable(Hashtable pairs)
        {
            this.pairs = pairs;
        }

        public Hashtable ToHashtable()
        {
            return new Hashtable(pairs);
        }
    }

    /// <summary>Target of the delegates DelegateFactory makes: the Lua function (and self) they call.</summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
    }
}
