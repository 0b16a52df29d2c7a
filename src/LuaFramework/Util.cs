using UnityEngine;

namespace LuaFramework
{
    public class Util
    {
        public static void Log(string str)
        {
            Debug.Log(str);
        }
    }
}
