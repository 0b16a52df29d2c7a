// Stand-in for UnityEngine.AssetBundle, TextAsset and Resources, in the stand-in's own plain
// formats. An asset bundle is a JSON object mapping asset names to values: a value loads as a
// TextAsset (the string, or the JSON text of any other value); a name ending in ".prefab" holds a
// view, loaded as a template GameObject kept off the scene (callers Instantiate it). A view is
// {"name": "...", "active": true, "layer": 0, "components": ["UISlider", {"type": "UILabel",
// "fields": {"text": "x"}}], "children": [ ...views ]}; component names are simple type names
// looked up over all loaded assemblies. Resources.Load reads <dataPath>/Resources/<path>.prefab,
// or a sound <path>.wav (see Audio.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        readonly Dictionary<string, JsonElement> assets = new Dictionary<string, JsonElement>();
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        internal static AssetBundle FromJson(string json)
        {
            try
            {
                AssetBundle bundle = new AssetBundle();
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    foreach (JsonProperty asset in doc.RootElement.EnumerateObject())
                    {
                        bundle.assets[asset.Name] = asset.Value.Clone();
                    }
                }
                return bundle;
            }
            catch (Exception e)
            {
                Debug.LogError("Failed to read the asset bundle: " + e.Message);
                return null;
            }
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return File.Exists(path) ? FromJson(File.ReadAllText(path)) : null;
        }

        public string[] AllAssetNames() { return new List<string>(assets.Keys).ToArray(); }

        // By full name, or by file name without its extension (any case); null when absent.
        public Object LoadAsset(string name)
        {
            string key = null;
            foreach (string k in assets.Keys)
            {
                if (k == name || key == null && string.Equals(Path.GetFileNameWithoutExtension(k), name, StringComparison.OrdinalIgnoreCase))
                {
                    key = k;
                }
            }
            if (key == null)
            {
                return null;
            }
            Object asset;
            if (loaded.TryGetValue(key, out asset) && asset)
            {
                return asset;
            }
            JsonElement value = assets[key];
            if (key.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase))
            {
                asset = View.Build(value, null);
            }
            else
            {
                TextAsset text = new TextAsset();
                text.content = value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
                asset = text;
            }
            asset.name = Path.GetFileNameWithoutExtension(key);
            loaded[key] = asset;
            return asset;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in loaded.Values)
                {
                    Host.DestroyNow(asset);
                }
            }
            loaded.Clear();
            destroyed = true;
        }
    }

    public class TextAsset : Object
    {
        internal string content;

        public string text { get { return content; } }

        public override string ToString() { return content; }
    }

    public sealed class Resources
    {
        internal static readonly Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();

        // A view, or else a sound: <path>.wav, loaded as a blank clip named after the file.
        public static Object Load(string path)
        {
            string sound = Path.Combine(Application.dataPath, "Resources", path + ".wav");
            if (File.Exists(sound))
            {
                // Each call makes a new clip named after the file, while Unity's Resources.Load
                // returns the same loaded clip each time.
                return new AudioClip { name = Path.GetFileNameWithoutExtension(sound) };
            }
            string file = Path.Combine(Application.dataPath, "Resources", path + ".prefab");
            GameObject view;
            if (cache.TryGetValue(file, out view) && view)
            {
                return view;
            }
            if (!File.Exists(file))
            {
                return null;
            }
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                view = View.Build(doc.RootElement, null);
            }
            cache[file] = view;
            return view;
        }
    }

    // Builds a template GameObject (off the scene) from a view.
    static class View
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static GameObject Build(JsonElement view, Transform parent)
        {
            JsonElement e;
            GameObject go = new GameObject(view.TryGetProperty("name", out e) ? e.GetString() : "GameObject", false);
            if (parent != null)
            {
                go.transform.parentT = parent;
                parent.children.Add(go.transform);
            }
            if (view.TryGetProperty("active", out e) && !e.GetBoolean())
            {
                go.SetActive(false);
            }
            if (view.TryGetProperty("layer", out e))
            {
                go.layer = e.GetInt32();
            }
            if (view.TryGetProperty("components", out e))
            {
                foreach (JsonElement entry in e.EnumerateArray())
                {
                    bool plain = entry.ValueKind == JsonValueKind.String;
                    string typeName = plain ? entry.GetString() : entry.GetProperty("type").GetString();
                    Type type = Find(typeName);
                    if (type == null)
                    {
                        Debug.LogWarning("view " + go.name + ": no component type named " + typeName);
                        continue;
                    }
                    Component c = type == typeof(Transform) ? go.transform : go.GetComponent(type) ?? go.AddComponent(type);
                    JsonElement fields;
                    if (!plain && entry.TryGetProperty("fields", out fields))
                    {
                        SetFields(c, fields);
                    }
                }
            }
            if (view.TryGetProperty("children", out e))
            {
                foreach (JsonElement child in e.EnumerateArray())
                {
                    Build(child, go.transform);
                }
            }
            return go;
        }

        static void SetFields(Component c, JsonElement fields)
        {
            JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
            foreach (JsonProperty p in fields.EnumerateObject())
            {
                FieldInfo f = c.GetType().GetField(p.Name);
                PropertyInfo prop = f == null ? c.GetType().GetProperty(p.Name) : null;
                if (f != null)
                {
                    f.SetValue(c, p.Value.Deserialize(f.FieldType, options));
                }
                else if (prop != null && prop.CanWrite)
                {
                    prop.SetValue(c, p.Value.Deserialize(prop.PropertyType, options));
                }
                else
                {
                    Debug.LogWarning(c.GetType().Name + " has no field " + p.Name);
                }
            }
        }

        static Type Find(string name)
        {
            Type found;
            lock (types)
            {
                if (types.TryGetValue(name, out found))
                {
                    return found;
                }
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] all;
                    try
                    {
                        all = a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        all = e.Types;
                    }
                    foreach (Type t in all)
                    {
                        if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t))
                        {
                            found = t;
                        }
                    }
                    if (found != null)
                    {
                        break;
                    }
                }
                if (found != null)
                {
                    types[name] = found;
                }
            }
            return found;
        }
    }
}
