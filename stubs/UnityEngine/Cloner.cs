// Part of the stand-in for UnityEngine.Object.Instantiate: copies a GameObject hierarchy with its
// components, as Unity copies a prefab. Component fields of serializable kinds are copied (value
// types, strings, engine objects, arrays and lists of these, [Serializable] classes); references to
// objects inside the copied hierarchy point at their copies. Other fields (delegates, dictionaries,
// ...) keep what the new component's constructor gave them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    static class Cloner
    {
        internal static Object Clone(Object original)
        {
            GameObject go = original as GameObject;
            if (go == null && original is Component)
            {
                go = ((Component)original).owner;
            }
            if (go == null)
            {
                Object copy = (Object)RuntimeHelpers.GetUninitializedObject(original.GetType());
                CopyFields(original, copy, original.GetType(), new Dictionary<object, object>(), 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject clone = CloneTree(go, null, map);
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map, 0);
                }
            }
            clone.name = go.name + "(Clone)";
            clone.inScene = true;
            Host.roots.Add(clone);
            SetInScene(clone);
            if (clone.live)
            {
                Host.LiveChanged(clone, true);
            }
            return (Object)map[original];
        }

        static void SetInScene(GameObject go)
        {
            go.inScene = true;
            foreach (Transform child in go.transform.children)
            {
                SetInScene(child.gameObject);
            }
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(src.name, false);
            go.layer = src.layer;
            if (!src.activeSelf)
            {
                go.SetActive(false);
            }
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            if (parent != null)
            {
                go.transform.parentT = parent;
                parent.children.Add(go.transform);
            }
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = go;
                go.components.Add(copy);
                if (copy is MonoBehaviour)
                {
                    Host.behaviours.Add((MonoBehaviour)copy);
                }
                if (c is Behaviour && !((Behaviour)c).enabled)
                {
                    ((Behaviour)copy).enabled = false;
                }
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children)
            {
                CloneTree(child.gameObject, go.transform, map);
            }
            return go;
        }

        // Copies the instance fields the class chain declares below the stand-in's base classes.
        static void CopyFields(object from, object to, Type type, Dictionary<object, object> map, int depth)
        {
            for (Type t = type; t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                // Every instance field of these classes is copied, including private fields
                // without SerializeField and readonly value-type fields, and any struct value is
                // copied even when its type lacks [Serializable]. Unity's Instantiate carries over
                // only what its serializer writes, which leaves all of those out.
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly && !f.FieldType.IsValueType)
                    {
                        continue;
                    }
                    object value;
                    if (Copy(f.GetValue(from), f.FieldType, map, depth, out value))
                    {
                        f.SetValue(to, value);
                    }
                }
            }
        }

        static bool Copy(object value, Type type, Dictionary<object, object> map, int depth, out object result)
        {
            result = value;
            if (value == null || type.IsValueType || value is string)
            {
                return !typeof(Delegate).IsAssignableFrom(type);
            }
            if (value is Object)
            {
                object mapped;
                if (map.TryGetValue(value, out mapped))
                {
                    result = mapped;
                }
                return true;
            }
            if (depth > 7)
            {
                return false;
            }
            if (value is Array)
            {
                Array array = (Array)((Array)value).Clone();
                Type element = type.GetElementType();
                for (int i = 0; i < array.Length; i++)
                {
                    object item;
                    if (Copy(array.GetValue(i), element, map, depth + 1, out item))
                    {
                        array.SetValue(item, i);
                    }
                }
                result = array;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                Type element = type.GetGenericArguments()[0];
                foreach (object old in (IList)value)
                {
                    object item;
                    list.Add(Copy(old, element, map, depth + 1, out item) ? item : null);
                }
                result = list;
                return true;
            }
            Type kind = value.GetType();
            if (kind.IsDefined(typeof(SerializableAttribute), false) && !kind.FullName.StartsWith("System.") && kind.GetConstructor(Type.EmptyTypes) != null)
            {
                result = Activator.CreateInstance(kind);
                CopyFields(value, result, kind, map, depth + 1);
                return true;
            }
            return false;
        }
    }
}
