using System.Collections.Generic;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Owns the Lua state: scripts are found under Util.DataPath + "lua/".
    /// </summary>
    public class LuaManager : Manager
    {
        private LuaState lua;

        /// <summary>
        /// (Re)starts the state with every binding registered.
        /// </summary>
        public void InitStart()
        {
            Close();
            lua = new LuaState();
            lua.AddSearchPath(Util.DataPath + "lua/");
            lua.Start();
            LuaBinder.Bind(lua);
        }

        public void DoFile(string filename)
        {
            lua.DoFile(filename);
        }

        /// <summary>
        /// Runs the given Lua files again after a hot update.
        /// </summary>
        public void Restart(List<string> luaFiles)
        {
            for (int i = 0; i < luaFiles.Count; i++)
            {
                lua.DoFile(luaFiles[i]);
            }
        }

        /// <summary>
        /// Calls the global function (a dotted name such as "Game.OnInitOK") and returns its
        /// results, or null when it is not defined.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args)
        {
            if (lua == null) return null;
            LuaFunction func = lua.GetFunction(funcName);
            if (func == null) return null;
            object[] results = func.Call(args);
            func.Dispose();
            return results;
        }

        public void Close()
        {
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
        }
    }
}
