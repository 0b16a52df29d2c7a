using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class Util
    {
        /// <summary>
        /// The writable data folder, with a trailing separator.
        /// </summary>
        public static string DataPath
        {
            get { return Application.persistentDataPath + "/" + AppConst.AppName.ToLower() + "/"; }
        }

        /// <summary>
        /// The base URL of the hot-update files, with a trailing slash.
        /// </summary>
        public static string WebUrl
        {
            get { return AppConst.WebUrl + "/"; }
        }

        /// <summary>
        /// The content packaged with the app, with a trailing separator.
        /// </summary>
        public static string AppContentPath()
        {
            return Application.dataPath + "/StreamingAssets/";
        }

        public static string GetPlatformUrl()
        {
            return AppConst.PlatformUrl;
        }

        public static string GetGameLoginServerIp()
        {
            return AppConst.AllLoginServerIp;
        }

        public static string GetGameLoginServerPort()
        {
            return AppConst.AllLoginServerPort;
        }

        /// <summary>
        /// A view packaged with the app.
        /// </summary>
        public static GameObject LoadPrefab(string name)
        {
            return Resources.Load(name) as GameObject;
        }

        /// <summary>
        /// Calls the Lua function module.func; null when it is not defined.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>("LuaScriptMgr");
            if (luaMgr == null) return null;
            return luaMgr.CallFunction(module + "." + func, args);
        }

        /// <summary>
        /// The text as UTF-8, without a leading byte order mark.
        /// </summary>
        public static string GetUTF8String(string str)
        {
            return Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(str)).TrimStart('\uFEFF');
        }

        public static string md5file(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                return Convert.ToHexString(MD5.HashData(fs)).ToLower();
            }
        }

        public static void ClearMemory()
        {
            GC.Collect();
        }

        public static int Int(object o)
        {
            return Convert.ToInt32(o);
        }

        public static float Float(object o)
        {
            return Convert.ToSingle(o);
        }

        public static long Long(object o)
        {
            return Convert.ToInt64(o);
        }

        public static float Random(float min, float max)
        {
            return min + (max - min) * UnityEngine.Random.value;
        }

        public static int Random(int min, int max)
        {
            return UnityEngine.Random.Range(min, max);
        }

        /// <summary>
        /// The part of an id after its last '_'.
        /// </summary>
        public static string Uid(string uid)
        {
            return uid.Substring(uid.LastIndexOf('_') + 1);
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static long GetTime()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        public static GameObject Child(GameObject go, string subnode)
        {
            return Child(go.transform, subnode);
        }

        public static GameObject Child(Transform go, string subnode)
        {
            Transform tran = go.Find(subnode);
            if (tran == null) return null;
            return tran.gameObject;
        }

        public static GameObject Peer(GameObject go, string subnode)
        {
            return Peer(go.transform, subnode);
        }

        public static GameObject Peer(Transform go, string subnode)
        {
            Transform tran = go.parent.Find(subnode);
            if (tran == null) return null;
            return tran.gameObject;
        }

        /// <summary>
        /// The first object of that name anywhere below root, depth first.
        /// </summary>
        public static Transform FindChildInAll(Transform root, string name)
        {
            foreach (Transform child in root)
            {
                if (child.name == name) return child;
                Transform found = FindChildInAll(child, name);
                if (found != null) return found;
            }
            return null;
        }

        public static void ClearChild(Transform go)
        {
            if (go == null) return;
            for (int i = go.childCount - 1; i >= 0; i--)
            {
                GameObject.Destroy(go.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// The values of a Lua array, in order.
        /// </summary>
        public static List<uint> LuaTableToUintList(LuaTable table)
        {
            Hashtable hash = table.ToDictTable().ToHashtable();
            List<double> keys = new List<double>();
            foreach (object key in hash.Keys)
            {
                keys.Add(Convert.ToDouble(key));
            }
            keys.Sort();
            List<uint> list = new List<uint>();
            for (int i = 0; i < keys.Count; i++)
            {
                list.Add(Convert.ToUInt32(hash[keys[i]]));
            }
            return list;
        }

        public static string md5(string source)
        {
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(source))).ToLower();
        }

        /// <summary>
        /// A click on go calls the Lua function with go.
        /// </summary>
        public static void AddClick(GameObject go, object luafunc)
        {
            LuaFunction func = (LuaFunction)luafunc;
            UIEventListener.Get(go).onClick = delegate (GameObject o) {
                func.Call(go);
            };
        }

        public static void Log(string str)
        {
            Debug.Log(str);
        }

        public static void Log(string str, string tag)
        {
            Debug.Log("[" + tag + "] " + str);
        }

        public static void LogWarning(string str)
        {
            Debug.LogWarning(str);
        }

        public static void LogWarning(string str, string tag)
        {
            Debug.LogWarning("[" + tag + "] " + str);
        }

        public static void LogError(string str)
        {
            Debug.LogError(str);
        }

        public static void LogError(string str, string tag)
        {
            Debug.LogError("[" + tag + "] " + str);
        }

        public static GameObject LoadAsset(AssetBundle bundle, string name)
        {
            if (bundle == null) return null;
            return bundle.LoadAsset(name) as GameObject;
        }

        /// <summary>
        /// Adds the component whose type is named by a namespace (or assembly) and a class name.
        /// </summary>
        public static Component AddComponent(GameObject go, string assembly, string classname)
        {
            string fullName = string.IsNullOrEmpty(assembly) ? classname : assembly + "." + classname;
            foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = asm.GetType(fullName);
                if (t != null)
                {
                    return (Component)typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(t).Invoke(go, null);
                }
            }
            return null;
        }

        /// <summary>
        /// Whether the Lua scripts are in the data folder.
        /// </summary>
        public static bool CheckEnvironment()
        {
            return Directory.Exists(DataPath + "lua/");
        }

        public static int GetGameType()
        {
            return AppConst.GameType;
        }

        /// <summary>
        /// The HTTP address of the login server.
        /// </summary>
        public static string GetServerDataHttpUrl()
        {
            return "http://" + AppConst.AllLoginServerIp + ":" + AppConst.AllLoginServerPort + "/";
        }

        /// <summary>
        /// The name cut to n characters, with "..." when it was longer.
        /// </summary>
        public static string GetAbridgeName(string name, int n)
        {
            if (name.Length <= n) return name;
            return name.Substring(0, n) + "...";
        }
    }
}
