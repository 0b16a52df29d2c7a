using System;
using System.Reflection;
using LuaInterface;

/// <summary>
/// Makes C# delegates that call Lua functions. Any void delegate type of up to three parameters
/// works: its target is a LuaAction closed over the parameter types, whose Call passes the
/// arguments (after self, when given) to the Lua function.
/// </summary>
public static class DelegateFactory
{
    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        return CreateDelegate(t, func, null);
    }

    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        ParameterInfo[] parameters = t.GetMethod("Invoke").GetParameters();
        Type[] types = new Type[parameters.Length];
        for (int i = 0; i < types.Length; i++)
        {
            types[i] = parameters[i].ParameterType;
        }
        Type[] actions = { typeof(LuaAction), typeof(LuaAction<>), typeof(LuaAction<,>), typeof(LuaAction<,,>) };
        Type action = types.Length == 0 ? actions[0] : actions[types.Length].MakeGenericType(types);
        LuaDelegate target = (LuaDelegate)Activator.CreateInstance(action);
        target.func = func;
        target.self = self;
        return Delegate.CreateDelegate(t, target, "Call");
    }

    class LuaActionBase : LuaDelegate
    {
        protected void Invoke(params object[] args)
        {
            if (self == null)
            {
                func.Call(args);
                return;
            }
            object[] withSelf = new object[args.Length + 1];
            withSelf[0] = self;
            args.CopyTo(withSelf, 1);
            func.Call(withSelf);
        }
    }

    class LuaAction : LuaActionBase
    {
        public void Call()
        {
            Invoke();
        }
    }

    class LuaAction<T1> : LuaActionBase
    {
        public void Call(T1 a1)
        {
            Invoke(a1);
        }
    }

    class LuaAction<T1, T2> : LuaActionBase
    {
        public void Call(T1 a1, T2 a2)
        {
            Invoke(a1, a2);
        }
    }

    class LuaAction<T1, T2, T3> : LuaActionBase
    {
        public void Call(T1 a1, T2 a2, T3 a3)
        {
            Invoke(a1, a2, a3);
        }
    }
}
