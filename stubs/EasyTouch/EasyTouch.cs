// Stand-in for the EasyTouch plug-in (EasyTouch, Gesture). Its static events are raised when the
// host simulates a touch with SimulateTouchStart/SimulateDrag/SimulateTouchUp (the stand-in's own
// entry points): the touch becomes the mouse position and, while an enabled EasyTouch is on an
// active object, the event gets a Gesture with the finger and the object picked under the point by
// mainCam (or Camera.main) on the pickable layers (every layer until set).
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
    public delegate void TouchStartHandler(Gesture gesture);
    public delegate void TouchUpHandler(Gesture gesture);
    public delegate void DragHandler(Gesture gesture);

    public static event TouchStartHandler On_TouchStart;
    public static event TouchUpHandler On_TouchUp;
    public static event DragHandler On_Drag;

    public bool enable2FingersGesture;
    public Camera mainCam;
    public LayerMask pickableLayers = -1;

    public static void SimulateTouchStart(Vector2 screenPos, int finger)
    {
        Gesture gesture = Pick(screenPos, finger);
        if (gesture != null && On_TouchStart != null)
        {
            On_TouchStart(gesture);
        }
    }

    public static void SimulateDrag(Vector2 screenPos, int finger)
    {
        Gesture gesture = Pick(screenPos, finger);
        if (gesture != null && On_Drag != null)
        {
            On_Drag(gesture);
        }
    }

    public static void SimulateTouchUp(Vector2 screenPos, int finger)
    {
        Gesture gesture = Pick(screenPos, finger);
        if (gesture != null && On_TouchUp != null)
        {
            On_TouchUp(gesture);
        }
    }

    // The touch is the mouse position from now on; null when no enabled EasyTouch is in the scene.
    static Gesture Pick(Vector2 screenPos, int finger)
    {
        Host.MousePosition = screenPos;
        foreach (GameObject root in Host.roots)
        {
            foreach (EasyTouch touch in root.GetComponentsInChildren<EasyTouch>())
            {
                if (!touch.enabled)
                {
                    continue;
                }
                Gesture gesture = new Gesture();
                gesture.fingerIndex = finger;
                Camera cam = touch.mainCam != null ? touch.mainCam : Camera.main;
                RaycastHit hit;
                if (cam != null && Physics.Raycast(cam.ScreenPointToRay(screenPos), out hit, float.PositiveInfinity, touch.pickableLayers.value))
                {
                    gesture.pickObject = hit.transform.gameObject;
                }
                return gesture;
            }
        }
        return null;
    }
}

public class Gesture
{
    public int fingerIndex;
    public GameObject pickObject;
}
