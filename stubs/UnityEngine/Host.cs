// The stand-in's own frame loop (not a Unity API): the host calls Frame to run one frame with a
// given time step, Reset between tests, SendMessage to deliver a message by name, and sets the
// input of the next frame here. Messages (Awake, Start, Update, ...) are found by reflection on the
// most-derived class that declares them, public or private. An exception in a message, coroutine or
// timer is logged, as in Unity, and the loop goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static bool inEndOfFrame;
        // Screenshots asked for during a frame: blank PNGs of the screen's size, written when it ends.
        internal static readonly List<string> screenshots = new List<string>();
        internal static int mainThread = Thread.CurrentThread.ManagedThreadId;

        // Records of what the game asked of the platform.
        public static bool QuitRequested;
        public static readonly List<string> OpenedUrls = new List<string>();

        // Input for the next frame; all but MousePosition is consumed by that frame.
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> KeysUp = new HashSet<KeyCode>();
        public static readonly HashSet<int> MouseButtonsDown = new HashSet<int>();
        public static readonly HashSet<int> MouseButtonsUp = new HashSet<int>();
        public static Vector3 MousePosition;
        public static readonly List<Vector2> Touches = new List<Vector2>();

        // IMGUI input for the next OnGUI: text typed into the focused text field, a click on the
        // button, toggle or toolbar entry with this label, a KeyUp event in Event.current.
        public static void TypeText(string text) { GUI.typed = GUI.typed + text; }
        public static void ClickButton(string label) { GUI.clicked = label; }
        public static void KeyEvent(KeyCode key) { GUI.queuedKey = key; }

        public static void Frame(float deltaTime)
        {
            mainThread = Thread.CurrentThread.ManagedThreadId;
            Debug.DeliverQueued();
            Time.frameCount++;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += deltaTime;

            MonoBehaviour[] list = behaviours.ToArray();
            foreach (MonoBehaviour mb in list)
            {
                if (Runs(mb) && !mb.started)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in list)
            {
                if (Runs(mb) && mb.started)
                {
                    Call(mb, "Update");
                }
            }
            RunCoroutines();
            RunInvokes();
            foreach (MonoBehaviour mb in list)
            {
                if (Runs(mb) && mb.started)
                {
                    Call(mb, "LateUpdate");
                }
            }
            // OnGUI is called once per frame here, in a single pass between GUI.BeginPass and
            // GUI.EndPass, whereas Unity calls it several times per frame, once for each GUI event
            // such as Layout, Repaint and each input event.
            GUI.BeginPass();
            foreach (MonoBehaviour mb in list)
            {
                if (Runs(mb) && mb.started)
                {
                    Call(mb, "OnGUI");
                }
            }
            GUI.EndPass();
            DestroyPending();
            inEndOfFrame = true;
            RunCoroutines();
            inEndOfFrame = false;
            DestroyPending();
            foreach (string path in screenshots)
            {
                File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
            }
            screenshots.Clear();

            KeysDown.Clear();
            KeysUp.Clear();
            MouseButtonsDown.Clear();
            MouseButtonsUp.Clear();
            Touches.Clear();
        }

        // Objects destroyed during the frame go before its end-of-frame coroutines run, as in Unity,
        // and those destroyed by these coroutines go after them.
        static void DestroyPending()
        {
            Object[] doomed = pendingDestroy.ToArray();
            pendingDestroy.Clear();
            foreach (Object o in doomed)
            {
                DestroyNow(o);
            }
        }

        public static void Reset()
        {
            mainThread = Thread.CurrentThread.ManagedThreadId;
            foreach (GameObject go in roots.ToArray())
            {
                DestroyNow(go);
            }
            roots.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            screenshots.Clear();
            Time.frameCount = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            Time.realtimeSinceStartup = 0;
            Time.timeScale = 1;
            KeysDown.Clear();
            KeysUp.Clear();
            MouseButtonsDown.Clear();
            MouseButtonsUp.Clear();
            Touches.Clear();
            MousePosition = Vector3.zero;
            QuitRequested = false;
            OpenedUrls.Clear();
            Application.RegisterLogCallback(null);
            Debug.DeliverQueued();
            PlayerPrefs.Unload();
            GUI.ResetState();
            Resources.cache.Clear();
            RenderTexture.active = null;
            CrashReport.lastReport = null;
            Input.location.Stop();
        }

        public static void SendMessage(GameObject go, string method, object arg)
        {
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed || !mb.enabled)
                {
                    continue;
                }
                // When no enabled behaviour on the object declares the method, this stub does
                // nothing; Unity's SendMessage, with its default
                // SendMessageOptions.RequireReceiver, logs an error in that case.
                MethodInfo m = FindMethod(mb.GetType(), method, 1);
                if (m != null && (arg == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
                {
                    Invoke(mb, m, new object[] { arg });
                }
                else if ((m = FindMethod(mb.GetType(), method, 0)) != null)
                {
                    Invoke(mb, m, null);
                }
            }
        }

        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.owner.live; }

        // Calls a message with no arguments; false when the class does not declare it.
        internal static bool Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m == null)
            {
                return false;
            }
            Invoke(mb, m, null);
            return true;
        }

        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + argCount;
            MethodInfo found;
            lock (methods)
            {
                if (methods.TryGetValue(key, out found))
                {
                    return found;
                }
                for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition)
                        {
                            found = m;
                            break;
                        }
                    }
                }
                methods[key] = found;
            }
            return found;
        }

        // Awake once, then OnEnable, when a behaviour first becomes live.
        internal static void Wake(MonoBehaviour mb)
        {
            if (mb.awoken)
            {
                return;
            }
            mb.awoken = true;
            Call(mb, "Awake");
            if (!mb.destroyed && mb.enabled && mb.owner.live)
            {
                Call(mb, "OnEnable");
            }
        }

        // The object's subtree became live (active in the scene) or stopped being live.
        internal static void LiveChanged(GameObject go, bool nowLive)
        {
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed)
                {
                    continue;
                }
                if (nowLive)
                {
                    if (!mb.awoken)
                    {
                        Wake(mb);
                    }
                    else if (mb.enabled)
                    {
                        Call(mb, "OnEnable");
                    }
                }
                else
                {
                    if (mb.awoken && mb.enabled)
                    {
                        Call(mb, "OnDisable");
                    }
                    StopCoroutines(mb);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf && !child.destroyed)
                {
                    LiveChanged(child.gameObject, nowLive);
                }
            }
        }

        internal static void DestroyLater(Object obj)
        {
            if (obj && !pendingDestroy.Contains(obj))
            {
                pendingDestroy.Add(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                Transform parent = go.transform.parentT;
                if (parent != null)
                {
                    parent.children.Remove(go.transform);
                }
                else
                {
                    roots.Remove(go);
                }
                DestroyTree(go);
            }
            else if (obj is Component)
            {
                RemoveComponent((Component)obj, ((Component)obj).owner.live);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            bool live = go.live;
            foreach (Component c in go.components.ToArray())
            {
                RemoveComponent(c, live);
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            go.destroyed = true;
        }

        static void RemoveComponent(Component c, bool live)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb.awoken && live && mb.enabled)
                {
                    Call(mb, "OnDisable");
                }
                if (mb.awoken)
                {
                    Call(mb, "OnDestroy");
                }
                behaviours.Remove(mb);
                StopCoroutines(mb);
                invokes.RemoveAll(i => i.owner == mb);
            }
            c.destroyed = true;
            if (!(c is Transform))
            {
                c.owner.components.Remove(c);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.owner.live)
            {
                Debug.LogError("StartCoroutine: " + owner.name + " is not active, the coroutine does not run");
                return null;
            }
            Coroutine co = new Coroutine();
            co.owner = owner;
            co.stack.Push(routine);
            Step(co);
            if (!co.done)
            {
                coroutines.Add(co);
            }
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines)
            {
                if (co.owner == (object)owner)
                {
                    co.done = true;
                }
            }
        }

        // Runs the coroutine until it waits for something (nested enumerators run to their end first).
        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.done = true;
                    return;
                }
                if (co.done)
                {
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        co.done = true;
                    }
                    continue;
                }
                object wait = top.Current;
                if (wait is IEnumerator)
                {
                    co.stack.Push((IEnumerator)wait);
                    continue;
                }
                co.waitFor = wait;
                co.waitFrame = Time.frameCount + (inEndOfFrame && wait is WaitForEndOfFrame ? 1 : 0);
                if (wait is WaitForSeconds)
                {
                    co.waitUntil = Time.time + ((WaitForSeconds)wait).seconds;
                }
                return;
            }
        }

        static bool Ready(Coroutine co)
        {
            object wait = co.waitFor;
            if (wait is WaitForEndOfFrame)
            {
                return inEndOfFrame && Time.frameCount >= co.waitFrame;
            }
            if (inEndOfFrame || Time.frameCount <= co.waitFrame)
            {
                return false;
            }
            if (wait is WaitForSeconds)
            {
                return Time.time >= co.waitUntil;
            }
            if (wait is WWW)
            {
                return ((WWW)wait).isDone;
            }
            if (wait is Coroutine)
            {
                return ((Coroutine)wait).done;
            }
            return true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed)
                {
                    co.done = true;
                }
                if (!co.done && Ready(co))
                {
                    Step(co);
                }
            }
            coroutines.RemoveAll(co => co.done);
        }

        internal sealed class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float due;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            Invocation i = new Invocation();
            i.owner = owner;
            i.method = method;
            i.due = Time.time + time;
            invokes.Add(i);
        }

        internal static int FindInvoke(MonoBehaviour owner, string method)
        {
            return invokes.FindIndex(i => i.owner == (object)owner && i.method == method);
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.due > Time.time || !invokes.Remove(i) || i.owner.destroyed)
                {
                    continue;
                }
                // A timer naming a method the class does not declare is dropped silently here,
                // since Call only returns false; Unity logs an error when Invoke cannot find the
                // method.
                Call(i.owner, i.method);
            }
        }
    }
}
