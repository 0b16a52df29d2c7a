using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Creates the Lua panels from their bundles "UI/&lt;name&gt;" under the root of their UIType
    /// (children of the "UI" object, found or made on Awake) and keeps them by name.
    /// </summary>
    public class PanelManager : Manager
    {
        public Transform UI_Background_Root;
        public Transform UI_FullScreen_Root;
        public Transform UI_PopUp_Root;
        public Transform UI_Suspend_Root;
        public Transform UI_Loading_Root;
        public Transform UI_Net_Root;
        public GameObject GameSenceRoot;

        Dictionary<string, UIData> panels = new Dictionary<string, UIData>();

        void Awake()
        {
            UI_Background_Root = Root("UI_Background_Root");
            UI_FullScreen_Root = Root("UI_FullScreen_Root");
            UI_PopUp_Root = Root("UI_PopUp_Root");
            UI_Suspend_Root = Root("UI_Suspend_Root");
            UI_Loading_Root = Root("UI_Loading_Root");
            UI_Net_Root = Root("UI_Net_Root");
            // The scenes' parent, which SceneManager finds or makes.
            GameSenceRoot = GameObject.Find("GameScene");
            if (GameSenceRoot == null)
            {
                GameSenceRoot = new GameObject("GameScene");
            }
        }

        static Transform Root(string name)
        {
            GameObject go = GameObject.Find(name);
            if (go == null)
            {
                go = new GameObject(name);
                GameObject ui = GameObject.Find("UI");
                if (ui != null)
                {
                    go.transform.parent = ui.transform;
                }
            }
            return go.transform;
        }

        Transform RootOf(UIType type)
        {
            switch (type)
            {
                case UIType.UI_Background: return UI_Background_Root;
                case UIType.UI_FullScreen: return UI_FullScreen_Root;
                case UIType.UI_PopUp: return UI_PopUp_Root;
                case UIType.UI_Suspend: return UI_Suspend_Root;
                case UIType.UI_Loading: return UI_Loading_Root;
                default: return UI_Net_Root;
            }
        }

        GameObject Panel(string name)
        {
            UIData data;
            if (!panels.TryGetValue(name, out data)) return null;
            Transform panel = data.GoRoot.transform.Find(name);
            return panel != null ? panel.gameObject : null;
        }

        /// <summary>
        /// Loads the panel's view, puts it under its root, runs its Lua file and calls func with the
        /// panel. A panel already created or without a view is not created.
        /// </summary>
        public void CreatePanel(string name, UIType type, LuaFunction func, string luaPath)
        {
            if (panels.ContainsKey(name))
            {
                Debug.LogWarning("This Panel:" + name + " has been created");
                return;
            }
            AssetBundle bundle = ResManager.LoadAssetBundle("UI/" + name.ToLower());
            GameObject prefab = Util.LoadAsset(bundle, name);
            if (prefab == null)
            {
                Debug.LogError("CreatePanel: no view " + name);
                return;
            }
            UIData data = new UIData();
            data.Name = name;
            data.uiType = type;
            data.Func = func;
            data.luaPath = luaPath;
            data.GoRoot = RootOf(type).gameObject;
            GameObject go = Instantiate(prefab);
            go.name = name;
            go.transform.parent = data.GoRoot.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            panels.Add(name, data);
            LuaManager.DoFile(luaPath);
            go.AddComponent<LuaBehaviour>().OnInit(bundle, func);
        }

        /// <summary>
        /// Shows (or hides) a created panel.
        /// </summary>
        public void OpenUI(string name, bool show)
        {
            GameObject panel = Panel(name);
            if (panel != null)
            {
                panel.SetActive(show);
            }
        }

        public void ClosePanel(string name)
        {
            GameObject panel = Panel(name);
            if (panel != null)
            {
                Destroy(panel);
            }
            panels.Remove(name);
        }

        public void CloseAllPanel()
        {
            foreach (string name in new List<string>(panels.Keys))
            {
                ClosePanel(name);
            }
        }

        public bool HavePanel(string name)
        {
            return panels.ContainsKey(name);
        }

        /// <summary>
        /// Hands the message to each panel's Lua module, as &lt;panel name&gt;.OnUIMsg(msg).
        /// </summary>
        public void SendUIMsg(object msg)
        {
            foreach (string name in new List<string>(panels.Keys))
            {
                Util.CallMethod(name, "OnUIMsg", msg);
            }
        }

        /// <summary>
        /// Hides every panel but the named one.
        /// </summary>
        public void HideAllPanel(string name)
        {
            foreach (string key in panels.Keys)
            {
                if (key != name)
                {
                    OpenUI(key, false);
                }
            }
        }

        public void ShowAllPanel()
        {
            foreach (string key in panels.Keys)
            {
                OpenUI(key, true);
            }
        }

        public TweenAlpha AddTweenAlpha(GameObject go)
        {
            TweenAlpha tween = go.GetComponent<TweenAlpha>();
            if (tween == null)
            {
                tween = go.AddComponent<TweenAlpha>();
            }
            return tween;
        }

        /// <summary>
        /// Moves the depths of the NGUI panels under go (go's own included) so that the lowest is
        /// depth, keeping their order.
        /// </summary>
        public static void SetTargetMinPanel(GameObject go, int depth)
        {
            UIPanel[] list = go.GetComponentsInChildren<UIPanel>(true);
            if (list.Length == 0) return;
            int shift = depth - GetMinTargetDepth(go, true);
            foreach (UIPanel panel in list)
            {
                panel.depth += shift;
            }
        }

        /// <summary>
        /// The lowest depth of the NGUI panels under go, inactive ones too when includeInactive; 0
        /// when there is none.
        /// </summary>
        public static int GetMinTargetDepth(GameObject go, bool includeInactive)
        {
            GameObject panel = GetPanelDepthMaxMin(go, false, includeInactive);
            return panel != null ? panel.GetComponent<UIPanel>().depth : 0;
        }

        public static int GetMaxTargetDepth(GameObject go, bool includeInactive)
        {
            GameObject panel = GetPanelDepthMaxMin(go, true, includeInactive);
            return panel != null ? panel.GetComponent<UIPanel>().depth : 0;
        }

        /// <summary>
        /// The object of the deepest (isMax) or shallowest NGUI panel under go; null when there is none.
        /// </summary>
        public static GameObject GetPanelDepthMaxMin(GameObject go, bool isMax, bool includeInactive)
        {
            UIPanel found = null;
            foreach (UIPanel panel in go.GetComponentsInChildren<UIPanel>(includeInactive))
            {
                if (found == null || (isMax ? panel.depth > found.depth : panel.depth < found.depth))
                {
                    found = panel;
                }
            }
            return found != null ? found.gameObject : null;
        }

        /// <summary>
        /// Puts go and everything under it on the layer.
        /// </summary>
        public static void SetLayer(GameObject go, int layer)
        {
            go.layer = layer;
            foreach (Transform child in go.transform)
            {
                SetLayer(child.gameObject, layer);
            }
        }
    }
}
