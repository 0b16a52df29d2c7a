using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// A scene requested from SceneManager: its Lua file (null: "Logic/" + name), the callback
    /// OnInit hands it to, and its object once built.
    /// </summary>
    public class SceneData
    {
        public string name;
        public string luaPath;
        public LuaFunction callback;
        public GameObject SenceRoot;
    }
}
