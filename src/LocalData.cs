/*
 * Lazily built singleton that gives Lua callers PlayerPrefs storage, the device identifier, GET
 * and POST requests, and touch picking. Its constructor creates one GameObject carrying the
 * request, timer and picking components, and later calls look those components up on it. Pick and
 * drag events flow from PickGameObjectHelper into PickCallback and DragCallback, which forward
 * them to whichever Lua functions SetClickAction and SetDrugAction stored last.
 */
using UnityEngine;
using System;
using LuaInterface;

public class LocalData  {

    /// <summary>
    /// Private, so instances come only from Instance. The picking helper is wired to this
    /// instance's callbacks before any Lua function is set, which is why those callbacks check for
    /// null.
    /// </summary>
    LocalData() {
        if (local == null) {
            local = new GameObject("localData");
            local.AddComponent<GetDataFromUrl>();
            local.AddComponent<GetDataFromUrlPost>();
            local.AddComponent<TimerTool>();
            PickGameObjectHelper pick = local.AddComponent<PickGameObjectHelper>();
            pick.SetAction(PickCallback);
            pick.SetDrugAction(DragCallback);
        }
    }

    static LocalData ms_Instance;

    public static LocalData Instance {
        get {
            if (ms_Instance == null) {
                ms_Instance = new LocalData();
            }
            return ms_Instance;
        }
    }

    /// <summary>
    /// Starts empty and is handed out by reference, so every caller of GetLocalJsonRoot reads and
    /// edits the same tree.
    /// </summary>
    private LitJson.JsonData m_DataRoot = new LitJson.JsonData();
    private GameObject local;
    /// <summary>
    /// 获得本地的数据
    /// </summary>
    public string GetLocalData(string key) 
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key);
        }
        // A missing key yields an empty string, so callers cannot tell it apart from a stored
        // empty value without HasKey.
        return string.Empty;
    }

    /// <summary>
    /// 保存本地数据
    /// </summary>
    public void SetLocalData(string key,string value ) {
        PlayerPrefs.SetString(key,value);
    }

    /// <summary>
    /// 是否有本地数据存在
    /// </summary>
    public bool HasKey(string key) {
        return PlayerPrefs.HasKey(key);
    }

    /// <summary>
    /// 清空本地缓存
    /// </summary>
    public void ClearPlayerPrefs() {
        // Removes every PlayerPrefs key, not only the ones written through SetLocalData.
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// 获得设备的唯一标识
    /// </summary>
    public string GetDeviceUniqueIdentifier() {
        return SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// 点击事件的启用和禁用
    /// </summary>
    /// <param name="is_touch">if set to <c>true</c> 启用点击事件.</param>
    public void TouchControl (bool is_touch ) {
        if (is_touch) {
            local.GetComponent<PickGameObjectHelper>().Open();
        } else {
            local.GetComponent<PickGameObjectHelper>().Close();
        }
    }

    public void GetUrlData(string url, System.Action<string> callback) {
        GetDataFromUrl u = local.GetComponent<GetDataFromUrl>();
        u.GetData(url, callback);
    }
    public void GetUrlData(string url, object luafuc) {
        GetDataFromUrl u = local.GetComponent<GetDataFromUrl>();
        u.GetData(url,luafuc);
    }

    public void PostUrlData(string url, LuaTable data, object luafuc) {
        GetDataFromUrlPost u = local.GetComponent<GetDataFromUrlPost>();
        u.GetDataPost(url, data, luafuc);
    }

    /// <summary>
    /// 返回本地的数据，
    /// 真个项目通用的Json的数据结果
    /// </summary>
    public LitJson.JsonData GetLocalJsonRoot() {
        return m_DataRoot;
    }

    /// <summary>
    /// 注册点击事件
    /// 当触发点击事件时，执行lua 函数
    /// </summary>
    public void RegClick(GameObject go,LuaFunction luafunc) {
        // Assigning replaces any earlier click handler on this object, and the Lua function
        // receives the registered object rather than the listener's argument.
        UIEventListener.Get(go).onClick = delegate (GameObject o) {
            luafunc.Call(go);
        };
    }

    public void PickCallback(GameObject go) {
        if (m_PickFunction != null) {
            m_PickFunction.Call(go);
        }
    }

    public void DragCallback(Vector3 vec) {
        if (m_DrugFunction != null) {
            m_DrugFunction.Call(vec);
        }
    }

    public void SetClickAction(LuaFunction luafunc) {
        m_PickFunction = luafunc;
    }

    public void SetDrugAction(LuaFunction luafunc) {
        m_DrugFunction = luafunc;
    }

    private LuaFunction m_PickFunction;
    private LuaFunction m_DrugFunction;
}
