using UnityEngine;
/// <summary>
/// Lua 运行时显示类
/// </summary>
public class LuaValueInfo
{
    /// <summary>
    /// Unset strings stay null and isValue starts false; no constructor sets them.
    /// </summary>
    public string name;
    public string valueType;
    public string valueStr;
    public bool isValue;

}
