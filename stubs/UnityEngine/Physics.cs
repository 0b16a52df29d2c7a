// Stand-in for UnityEngine.Physics, Ray, RaycastHit, BoxCollider and LayerMask: rays hit the
// BoxColliders of active objects in the scene, each an axis-aligned box at its transform's position,
// size times the transform's lossyScale; the nearest hit on a layer in the mask wins.
using System;

namespace UnityEngine
{
    public class Physics
    {
        // Every layer but Ignore Raycast (2), as Unity's default mask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity, ~(1 << 2));
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            bool hit = false;
            foreach (GameObject root in Host.roots)
            {
                foreach (BoxCollider box in root.GetComponentsInChildren<BoxCollider>())
                {
                    float distance;
                    if ((layerMask & (1 << box.gameObject.layer)) != 0 && box.Hit(ray, out distance)
                        && (hit ? distance < nearest : distance <= nearest))
                    {
                        nearest = distance;
                        hitInfo.transform = box.transform;
                        hit = true;
                    }
                }
            }
            return hit;
        }
    }

    public struct Ray
    {
        internal Vector3 origin, direction;

        internal Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public sealed class BoxCollider : Component
    {
        public Vector3 size { get; set; } = Vector3.one;

        // Slab test; a ray that starts inside the box does not hit it.
        internal bool Hit(Ray ray, out float distance)
        {
            Vector3 centre = transform.position, scale = transform.lossyScale;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float o = Axis(ray.origin, i), d = Axis(ray.direction, i);
                float half = Math.Abs(Axis(size, i) * Axis(scale, i)) / 2;
                float lo = Axis(centre, i) - half, hi = Axis(centre, i) + half;
                if (d == 0)
                {
                    if (o < lo || o > hi)
                    {
                        distance = 0;
                        return false;
                    }
                    continue;
                }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near >= 0 && near <= far;
        }

        static float Axis(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }
    }

    public struct LayerMask
    {
        internal int value;

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask;
            mask.value = intVal;
            return mask;
        }
    }
}
