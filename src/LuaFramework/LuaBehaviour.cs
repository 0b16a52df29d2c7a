using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Marks a scene or panel whose Lua script has run; OnInit hands the object to the Lua
    /// callback.
    /// </summary>
    public class LuaBehaviour : View
    {
        public void OnInit(AssetBundle bundle, LuaFunction func)
        {
            if (func != null)
            {
                func.Call(gameObject);
            }
        }
    }
}
