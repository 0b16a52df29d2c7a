// Stand-in for UnityEngine.Transform: parent and children, lookup by relative path, and local
// position, rotation and scale composed through the parents into world values.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, localRotation is a field here, rotation can be set only from inside this
    /// assembly, and localEulerAngles cannot be read.
    /// </summary>
    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Quaternion localRotation = Quaternion.identity;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 localEulerAngles { set { localRotation = Quaternion.Euler(value); } }

        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }

        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : Quaternion.Mul(parentT.rotation, localRotation); }
            internal set { localRotation = parentT == null ? value : Quaternion.Mul(Quaternion.Inverse(parentT.rotation), value); }
        }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.position + Quaternion.Rotate(parentT.rotation, Vector3.Scale(parentT.lossyScale, localPosition)); }
            set
            {
                if (parentT == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 local = Quaternion.Rotate(Quaternion.Inverse(parentT.rotation), value - parentT.position);
                Vector3 s = parentT.lossyScale;
                localPosition = new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
            }
        }

        // Plain reparent: the local values stay as they are.
        public Transform parent
        {
            get { return parentT; }
            set
            {
                if (parentT == value)
                {
                    return;
                }
                GameObject go = gameObject;
                bool was = go.live;
                if (parentT != null)
                {
                    parentT.children.Remove(this);
                }
                else
                {
                    Host.roots.Remove(go);
                }
                parentT = value;
                if (value != null)
                {
                    value.children.Add(this);
                    SetInScene(this, value.gameObject.inScene);
                }
                else if (go.inScene)
                {
                    Host.roots.Add(go);
                }
                if (was != go.live)
                {
                    Host.LiveChanged(go, !was);
                }
            }
        }

        static void SetInScene(Transform t, bool inScene)
        {
            t.gameObject.inScene = inScene;
            foreach (Transform child in t.children)
            {
                SetInScene(child, inScene);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                t = next;
            }
            return t;
        }

        public Transform FindChild(string name) { return Find(name); }
    }
}
