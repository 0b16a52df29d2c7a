using System;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// UI资源类，用来收集UI数据,提供UIManager使用.类型Manager使用.
    /// </summary>
    public class UIData
    {
        public string Name;//UI名字
        public UIType uiType;//UI类型
        public LuaFunction Func;//加载成功后的回调
        public GameObject GoRoot;//UI挂载的父节点
        public int senceId;//需要加载的UI在哪个场景
        public int Depth;//深度
        public string luaPath;//Lua目录
    }
    /// <summary>
    /// 发给UI的消息类型
    /// </summary>

    public class UImsg
    {
        /// <summary>
        /// Carries a numeric message id and a string payload; nothing here checks or interprets
        /// either.
        /// </summary>
        public int msgId;
        public string Data;
    }
}
