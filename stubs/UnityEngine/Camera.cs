// Stand-in for UnityEngine.Camera: an orthographic camera at its transform's position looking down
// +z (its rotation is not used). Its view is orthographicSize * 2 world units high, fills its
// normalised viewport rect of the screen and keeps the screen's aspect.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

        // The first enabled camera on an active object in the scene, preferring one named "Main Camera".
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (GameObject root in Host.roots)
                {
                    foreach (Camera cam in root.GetComponentsInChildren<Camera>())
                    {
                        if (!cam.enabled)
                        {
                            continue;
                        }
                        if (cam.name == "Main Camera")
                        {
                            return cam;
                        }
                        if (first == null)
                        {
                            first = cam;
                        }
                    }
                }
                return first;
            }
        }

        float UnitsPerPixel { get { return orthographicSize * 2 / (rect.height * Screen.height); } }

        Vector3 ViewCentre
        {
            get { return new Vector3((rect.x + rect.width / 2) * Screen.width, (rect.y + rect.height / 2) * Screen.height, 0); }
        }

        // Screen pixels from the bottom left; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return ViewCentre + new Vector3(d.x / UnitsPerPixel, d.y / UnitsPerPixel, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 d = position - ViewCentre;
            return transform.position + new Vector3(d.x * UnitsPerPixel, d.y * UnitsPerPixel, d.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), new Vector3(0, 0, 1));
        }
    }
}
