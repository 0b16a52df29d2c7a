using UnityEngine;

/// <summary>
/// Attaching this script to a child Camera lets you create another camera looking at the same scene.
/// It's useful for rendering viewports, like a rear-view mirror for example.
/// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    Camera mCam;

    void Start ()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 top = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 bot = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Viewport rect is normalized from the bottom-left, so y and height come from
            // bottomRight. E.g. corners at (100,500) and (300,200) on a 1000x1000 screen give
            // (0.1, 0.2, 0.2, 0.3).
            Rect rect = new Rect(
                top.x / Screen.width,
                bot.y / Screen.height,
                (bot.x - top.x) / Screen.width,
                (top.y - bot.y) / Screen.height);

            // Orthographic size scales with the viewport's height fraction.
            float size = fullSize * rect.height;
            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
