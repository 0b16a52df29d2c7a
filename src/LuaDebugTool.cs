using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Debug view of a C# object seen from Lua.
/// </summary>
public class LuaDebugTool
{
    /// <summary>
    /// One row per public instance field and readable property of obj (none for nil).
    /// </summary>
    public static List<LuaValueInfo> getUserDataInfo(object obj)
    {
        List<LuaValueInfo> rows = new List<LuaValueInfo>();
        if (obj == null)
        {
            return rows;
        }
        Type t = obj.GetType();
        foreach (FieldInfo field in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            rows.Add(MakeRow(field.Name, field.FieldType, field.GetValue(obj)));
        }
        foreach (PropertyInfo property in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.CanRead && property.GetIndexParameters().Length == 0)
            {
                rows.Add(MakeRow(property.Name, property.PropertyType, property.GetValue(obj, null)));
            }
        }
        return rows;
    }

    static LuaValueInfo MakeRow(string name, Type type, object value)
    {
        LuaValueInfo row = new LuaValueInfo();
        row.name = name;
        row.valueType = type.Name;
        row.valueStr = value == null ? "null" : value.ToString();
        row.isValue = type.IsValueType || type == typeof(string);
        return row;
    }
}
