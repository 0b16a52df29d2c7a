// Stand-in for UnityEngine.GameObject: a named node with a Transform and components, an active
// state and a layer. Objects made with `new` are in the scene (found by Find, run by the frame loop);
// view templates loaded from bundles or Resources are kept off the scene until instantiated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        bool activeFlag = true;
        Transform ownTransform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            ownTransform = new Transform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            if (inScene)
            {
                Host.roots.Add(this);
            }
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Takes any int here, while Unity accepts only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }
        public bool activeSelf { get { return activeFlag; } }

        /// <summary>
        /// Internal here, while Unity exposes activeInHierarchy as a public property.
        /// </summary>
        internal bool activeInHierarchy
        {
            get { return activeFlag && (ownTransform.parentT == null || ownTransform.parentT.gameObject.activeInHierarchy); }
        }

        // Live: in the scene and active in the hierarchy, so its behaviours get their messages.
        internal bool live { get { return inScene && activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (activeFlag == value)
            {
                return;
            }
            bool was = live;
            activeFlag = value;
            if (was != live)
            {
                Host.LiveChanged(this, !was);
            }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component AddComponent(Type componentType)
        {
            if (destroyed)
            {
                throw new InvalidOperationException("AddComponent on the destroyed object " + name);
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(req.type) == null)
                {
                    AddComponent(req.type);
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.owner = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Host.behaviours.Add(mb);
                if (live)
                {
                    Host.Wake(mb);
                }
            }
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        // By the class's simple or full name.
        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if ((c.GetType().Name == type || c.GetType().FullName == type) && !c.destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public void SendMessage(string methodName)
        {
            Host.SendMessage(this, methodName, null);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive, false);
            return found.ToArray();
        }

        /// <summary>
        /// Internal here, and there is no overload without includeInactive, while Unity offers both
        /// publicly.
        /// </summary>
        internal T GetComponentInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive, true);
            return found.Count > 0 ? found[0] : default(T);
        }

        void Collect<T>(List<T> found, bool includeInactive, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is T && !c.destroyed)
                {
                    found.Add((T)(object)c);
                    if (firstOnly)
                    {
                        return;
                    }
                }
            }
            foreach (Transform child in ownTransform.children)
            {
                child.gameObject.Collect(found, includeInactive, firstOnly);
                if (firstOnly && found.Count > 0)
                {
                    return;
                }
            }
        }

        // Find by name, or by path ("UI/Camera": an object named Camera whose parent is named UI;
        // a leading '/' anchors the path at a root). Only active objects in the scene are found.
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            bool anchored = name.StartsWith("/");
            foreach (GameObject root in Host.roots.ToArray())
            {
                GameObject hit = FindIn(root, parts, anchored);
                if (hit != null)
                {
                    return hit;
                }
            }
            return null;
        }

        static GameObject FindIn(GameObject go, string[] parts, bool anchored)
        {
            if (go.destroyed || !go.activeSelf)
            {
                return null;
            }
            if (go.name == parts[parts.Length - 1] && PathMatches(go.transform, parts, anchored))
            {
                return go;
            }
            foreach (Transform child in go.transform.children)
            {
                GameObject hit = FindIn(child.gameObject, parts, anchored);
                if (hit != null)
                {
                    return hit;
                }
            }
            return null;
        }

        static bool PathMatches(Transform t, string[] parts, bool anchored)
        {
            for (int i = parts.Length - 2; i >= 0; i--)
            {
                t = t.parentT;
                if (t == null || t.name != parts[i])
                {
                    return false;
                }
            }
            return !anchored || t.parentT == null;
        }
    }
}
