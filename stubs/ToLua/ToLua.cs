// Stand-in for tolua's LuaInterface.ToLua and TypeChecker: moving values between the Lua stack and
// C#. The Check* helpers throw LuaException; the calling wrap's catch turns it into a Lua error.
using System;
using System.Collections;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count)
            {
                throw new LuaException("wrong number of arguments: " + count + " expected, got " + n);
            }
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            object o;
            LuaState.TryGetObject(Lua.FromIntPtr(L), stackPos, out o);
            return o;
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            object o = ToObject(L, stackPos);
            if (!type.IsInstanceOfType(o))
            {
                throw ArgError(L, stackPos, type.Name);
            }
            return o;
        }

        /// <summary>Like CheckObject, but nil gives null and a destroyed object fails.</summary>
        public static object CheckUnityObject(IntPtr L, int stackPos, Type type)
        {
            if (Lua.FromIntPtr(L).IsNil(stackPos))
            {
                return null;
            }
            object o = CheckObject(L, stackPos, type);
            if (o is UnityEngine.Object && (UnityEngine.Object)o == null)
            {
                throw new LuaException("bad argument #" + stackPos + " (" + type.Name + " was destroyed)");
            }
            return o;
        }

        public static void PushObject(IntPtr L, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            if (o == null)
            {
                l.PushNil();
            }
            else
            {
                LuaState.Get(L).PushUserData(l, o);
            }
        }

        /// <summary>Pushes by runtime type; objects without a Lua form (enums, delegates, arrays...) as userdata.</summary>
        public static void Push(IntPtr L, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            if (o == null || o is Enum)
            {
                PushObject(L, o);
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.String:
                    l.PushString((string)o);
                    return;
                case TypeCode.Boolean:
                    l.PushBoolean((bool)o);
                    return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    l.PushInteger(Convert.ToInt64(o));
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
                    return;
            }
            if (o is UnityEngine.Object && (UnityEngine.Object)o == null)
            {
                l.PushNil();
            }
            else if (o is Vector3)
            {
                Vector3 v = (Vector3)o;
                // Pushes a plain table holding only x, y and z, with no metatable. tolua pushes a
                // Vector3 as a table that carries its Lua Vector3 metatable, so the methods and
                // operators that work on those vectors raise errors on this one.
                l.CreateTable(0, 3);
                SetNumber(L, "x", v.x);
                SetNumber(L, "y", v.y);
                SetNumber(L, "z", v.z);
            }
            else if (o is LuaBaseRef)
            {
                ((LuaBaseRef)o).Push(l);
            }
            else
            {
                PushObject(L, o);
            }
        }

        static void SetNumber(IntPtr L, string key, double n)
        {
            Lua l = Lua.FromIntPtr(L);
            l.PushString(key);
            LuaDLL.lua_pushnumber(L, n);
            l.RawSet(-3);
        }

        /// <summary>Pushes a boxed copy of a value type.</summary>
        public static void PushValue(IntPtr L, ValueType v)
        {
            PushObject(L, v);
        }

        /// <summary>A string, or a number as its text; anything else (nil too) fails.</summary>
        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(stackPos);
            if (t != LuaType.String && t != LuaType.Number)
            {
                throw ArgError(L, stackPos, "string");
            }
            return l.ToString(stackPos, false);
        }

        /// <summary>A Lua string's bytes, not decoded as text (ByteBuffer wrap); anything else fails.</summary>
        public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(stackPos) != LuaType.String)
            {
                throw ArgError(L, stackPos, "string");
            }
            return l.ToBuffer(stackPos, false);
        }

        public static string ToString(IntPtr L, int stackPos)
        {
            return Lua.FromIntPtr(L).ToString(stackPos, false);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(stackPos) != LuaType.Function)
            {
                throw ArgError(L, stackPos, "function");
            }
            return new LuaFunction(LuaState.Get(L), l, stackPos);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(stackPos) == LuaType.Function ? new LuaFunction(LuaState.Get(L), l, stackPos) : null;
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(stackPos) != LuaType.Table)
            {
                throw ArgError(L, stackPos, "table");
            }
            return new LuaTable(LuaState.Get(L), l, stackPos);
        }

        public static LuaTable ToLuaTable(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(stackPos) == LuaType.Table ? new LuaTable(LuaState.Get(L), l, stackPos) : null;
        }

        /// <summary>nil, boolean, number (as double), string, table, function or our userdata's object.</summary>
        public static object ToVarObject(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            stackPos = l.AbsIndex(stackPos);
            switch (l.Type(stackPos))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(stackPos);
                case LuaType.Number:
                    return l.ToNumber(stackPos);
                case LuaType.String:
                    return l.ToString(stackPos, false);
                case LuaType.Table:
                    return new LuaTable(LuaState.Get(L), l, stackPos);
                case LuaType.Function:
                    return new LuaFunction(LuaState.Get(L), l, stackPos);
                default:
                    return ToObject(L, stackPos);
            }
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            object[] list = new object[Math.Max(count, 0)];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = ToVarObject(L, stackPos + i);
            }
            return list;
        }

        public static T[] CheckParamsNumber<T>(IntPtr L, int stackPos, int count)
        {
            T[] list = new T[Math.Max(count, 0)];
            for (int i = 0; i < list.Length; i++)
            {
                if (Lua.FromIntPtr(L).Type(stackPos + i) != LuaType.Number)
                {
                    throw ArgError(L, stackPos + i, "number");
                }
                list[i] = (T)Convert.ChangeType(LuaDLL.lua_tonumber(L, stackPos + i), typeof(T));
            }
            return list;
        }

        /// <summary>A Lua array (table 1..n) of values, or an object[] userdata.</summary>
        public static object[] CheckObjectArray(IntPtr L, int stackPos)
        {
            object o = ToObject(L, stackPos);
            if (o is object[])
            {
                return (object[])o;
            }
            return CheckTable<object>(L, stackPos);
        }

        /// <summary>nil, a T[] userdata, or a Lua array whose every element is a T.</summary>
        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos)
        {
            object o = ToObject(L, stackPos);
            if (o is T[] || Lua.FromIntPtr(L).IsNil(stackPos))
            {
                return (T[])o;
            }
            return CheckTable<T>(L, stackPos);
        }

        static T[] CheckTable<T>(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(stackPos) != LuaType.Table)
            {
                throw ArgError(L, stackPos, typeof(T).Name + "[]");
            }
            T[] list = new T[l.RawLen(stackPos)];
            for (int i = 0; i < list.Length; i++)
            {
                l.RawGetInteger(stackPos, i + 1);
                object item = ToVarObject(L, -1);
                l.Pop(1);
                if (!(item is T))
                {
                    throw new LuaException("bad argument #" + stackPos + " (element " + (i + 1) + " is not a " + typeof(T).Name + ")");
                }
                list[i] = (T)item;
            }
            return list;
        }

        /// <summary>A Vector3 given to C# as a table {x=, y=, z=}, the form C# pushes.</summary>
        public static Vector3 ToVector3(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            stackPos = l.AbsIndex(stackPos);
            if (l.Type(stackPos) != LuaType.Table)
            {
                throw ArgError(L, stackPos, "Vector3");
            }
            float[] xyz = new float[3];
            for (int i = 0; i < 3; i++)
            {
                l.PushString("xyz".Substring(i, 1));
                l.RawGet(stackPos);
                xyz[i] = (float)l.ToNumber(-1);
                l.Pop(1);
            }
            return new Vector3(xyz[0], xyz[1], xyz[2]);
        }

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            Lua.FromIntPtr(L).PushString((o == null ? null : o.ToString()) ?? "null");
            return 1;
        }

        internal static LuaException ArgError(IntPtr L, int stackPos, string expected)
        {
            Lua l = Lua.FromIntPtr(L);
            object o = ToObject(L, stackPos);
            string got = o != null ? o.GetType().Name : l.TypeName(l.Type(stackPos));
            return new LuaException("bad argument #" + stackPos + " (" + expected + " expected, got " + got + ")");
        }

        internal static int ListIndex(IntPtr L)
        {
            IList list = (IList)CheckObject(L, 1, typeof(IList));
            if (Lua.FromIntPtr(L).Type(2) == LuaType.Number)
            {
                Push(L, list[(int)LuaDLL.lua_tonumber(L, 2)]);
            }
            else if (ToString(L, 2) == (list is Array ? "Length" : "Count"))
            {
                LuaDLL.lua_pushinteger(L, list.Count);
            }
            else
            {
                throw new LuaException("field or property '" + ToString(L, 2) + "' does not exist");
            }
            return 1;
        }

        internal static int ListLength(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, ((IList)CheckObject(L, 1, typeof(IList))).Count);
            return 1;
        }

        internal static int EventAdd(IntPtr L)
        {
            return SetEventOp(L, EventOp.Add);
        }

        internal static int EventSub(IntPtr L)
        {
            return SetEventOp(L, EventOp.Sub);
        }

        // event + fn / event - fn: the EventObject the event's setter then reads.
        static int SetEventOp(IntPtr L, EventOp op)
        {
            EventObject ev = (EventObject)CheckObject(L, 1, typeof(EventObject));
            ev.func = CheckLuaFunction(L, 2);
            ev.op = op;
            PushObject(L, ev);
            return 1;
        }
    }

    public static class TypeChecker
    {
        /// <summary>Whether each slot from begin on matches its type; never raises.</summary>
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            Lua l = Lua.FromIntPtr(L);
            for (int i = 0; i < types.Length; i++)
            {
                Type t = types[i];
                int pos = begin + i;
                LuaType lt = l.Type(pos);
                bool ok;
                if (t == typeof(object))
                {
                    ok = true;
                }
                else if (t == typeof(string))
                {
                    ok = lt == LuaType.String;
                }
                else if (t.IsPrimitive)
                {
                    ok = lt == LuaType.Number;
                }
                else if (t == typeof(LuaFunction))
                {
                    ok = lt == LuaType.Function;
                }
                else if (t == typeof(LuaTable))
                {
                    ok = lt == LuaType.Table;
                }
                else
                {
                    ok = (typeof(Delegate).IsAssignableFrom(t) && lt == LuaType.Function) || t.IsInstanceOfType(ToLua.ToObject(L, pos));
                }
                if (!ok)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
