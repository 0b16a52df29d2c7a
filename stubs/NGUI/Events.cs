// Stand-in for NGUI's UICamera (the hovered object) and UIEventListener (click callbacks), and the
// stand-in's own NGUIHost (not an NGUI API): the host simulates a click on an object with it.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    // The object under the mouse or touch; set by the host (and by NGUIHost.Click).
    public static GameObject hoveredObject;
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }

    // NGUI's click message.
    void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}

public static class NGUIHost
{
    // A click as NGUI delivers it: the object becomes the hovered one and gets OnPress(true),
    // OnPress(false) and OnClick (which runs its UIEventListener.onClick). An inactive object
    // gets nothing.
    public static void Click(GameObject go)
    {
        if (!go || !go.activeInHierarchy)
        {
            return;
        }
        UICamera.hoveredObject = go;
        Host.SendMessage(go, "OnPress", true);
        Host.SendMessage(go, "OnPress", false);
        Host.SendMessage(go, "OnClick", null);
    }
}
