// Stand-in for UnityEngine's IMGUI (GUI, GUILayout, GUILayoutOption, GUISkin, GUIStyle, GUIContent,
// Event, EventType): nothing is drawn. Controls return their current value unless the host queued
// input on Host for this frame's OnGUI: typed text goes to the focused text field (the named focus,
// else the first text field), a click to the button, toggle or toolbar entry with that label, a key
// to Event.current as a KeyUp event.
namespace UnityEngine
{
    public class GUI
    {
        public delegate void WindowFunction(int id);

        internal static string typed, clicked;
        internal static KeyCode queuedKey;
        static string focused, nextName;
        static bool fieldSeen;
        static GUISkin currentSkin;

        public static Color color { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;

        // Setting null gives back the default skin, as in Unity.
        public static GUISkin skin
        {
            get { return currentSkin ?? (currentSkin = new GUISkin()); }
            set { currentSkin = value; }
        }

        internal static void BeginPass()
        {
            fieldSeen = false;
            Event.current = new Event(queuedKey == KeyCode.None ? EventType.Layout : EventType.KeyUp, queuedKey);
        }

        internal static void EndPass()
        {
            typed = null;
            clicked = null;
            queuedKey = KeyCode.None;
            nextName = null;
            Event.current = new Event(EventType.Layout, KeyCode.None);
        }

        internal static void ResetState()
        {
            EndPass();
            focused = null;
            currentSkin = null;
            color = Color.white;
            contentColor = Color.white;
        }

        internal static bool Clicked(string label)
        {
            if (clicked == null || clicked != label)
            {
                return false;
            }
            clicked = null;
            return true;
        }

        internal static string Field(string text)
        {
            string name = nextName;
            nextName = null;
            bool isFocused = string.IsNullOrEmpty(focused) ? !fieldSeen : name == focused;
            fieldSeen = true;
            if (isFocused && typed != null)
            {
                text += typed;
                typed = null;
            }
            return text;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            // The window function runs right here, inside the Window call, while Unity calls it
            // after the rest of the OnGUI code. The rect passed in comes back unchanged because
            // nothing here can drag the window.
            func(id);
            return clientRect;
        }

        /// <summary>
        /// Does nothing here; Unity raises that window above the other windows.
        /// </summary>
        public static void BringWindowToFront(int windowID) { }
        public static void FocusControl(string name) { focused = name; }
        public static string GetNameOfFocusedControl() { return focused ?? ""; }
        public static void SetNextControlName(string name) { nextName = name; }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            // The position comes back as given because nothing here scrolls it, where Unity
            // returns the position after the user's scrolling.
            return scrollPosition;
        }

        public static void EndScrollView() { }
        public static void Box(Rect position, string text) { }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, GUIContent content) { }
        public static bool Button(Rect position, string text) { return Clicked(text); }
        public static string TextField(Rect position, string text) { return Field(text); }

        public static int Toolbar(Rect position, int selected, string[] texts)
        {
            for (int i = 0; i < texts.Length; i++)
            {
                if (Clicked(texts[i]))
                {
                    return i;
                }
            }
            return selected;
        }
    }

    public class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void FlexibleSpace() { }
        public static void Space(float pixels) { }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Clicked(text); }
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return GUI.Clicked(text) ? !value : value; }
        public static string TextField(string text, params GUILayoutOption[] options) { return GUI.Field(text); }
    }

    public sealed class GUILayoutOption
    {
    }

    public sealed class GUISkin : Object
    {
        readonly GUIStyle labelStyle = new GUIStyle();

        public GUIStyle label { get { return labelStyle; } }
    }

    public sealed class GUIStyle
    {
        int size = 14;

        /// <summary>
        /// Zero or less becomes 14 here, and there is no getter. In Unity fontSize can be read too,
        /// and 0 means the font's own size.
        /// </summary>
        public int fontSize { set { size = value > 0 ? value : 14; } }

        // Lines of text at about half the font size per character, wrapped at the width.
        public float CalcHeight(GUIContent content, float width)
        {
            int lines = 0;
            int perLine = System.Math.Max(1, (int)(width / (size * 0.5f)));
            foreach (string line in (content.content ?? "").Split('\n'))
            {
                lines += System.Math.Max(1, (line.Length + perLine - 1) / perLine);
            }
            return lines * (size + 4);
        }
    }

    public class GUIContent
    {
        internal string content;

        public string text { set { content = value; } }
    }

    public sealed class Event
    {
        readonly EventType eventType;
        readonly KeyCode key;

        internal Event(EventType type, KeyCode keyCode)
        {
            eventType = type;
            key = keyCode;
        }

        /// <summary>
        /// Always an Event here, a Layout one outside OnGUI passes, whereas Unity gives null
        /// outside OnGUI.
        /// </summary>
        public static Event current { get; internal set; } = new Event(EventType.Layout, KeyCode.None);

        public EventType type { get { return eventType; } }
        public KeyCode keyCode { get { return key; } }
    }

    public enum EventType { Layout, KeyUp }
}
