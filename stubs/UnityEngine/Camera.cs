// Stand-in for UnityEngine.Camera and Physics: a perspective camera's screen-to-world mapping, and raycasts against the
// active box colliders in world space.
using System;
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        /// <summary>A screen point in pixels, z being the distance in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float half = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f) * position.z;
            float x = (position.x / Screen.width * 2f - 1f) * half * Screen.width / Screen.height;
            float y = (position.y / Screen.height * 2f - 1f) * half;
            return transform.position + transform.rotation * new Vector3(x, y, position.z);
        }

        /// <summary>The pixel a world point is seen at, z being its distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float half = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f) * local.z;
            return new Vector3((local.x / (half * Screen.width / Screen.height) + 1f) / 2f * Screen.width, (local.y / half + 1f) / 2f * Screen.height, local.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            // The ray starts at the camera's position here, while Unity starts it on the near
            // clipping plane.
            return new Ray(transform.position, (ScreenToWorldPoint(new Vector3(position.x, position.y, 1f)) - transform.position).normalized);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public float distance;
        public Vector3 point;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            direction = direction.normalized;
            // Only enabled box colliders on active objects are tested, while Unity's raycast also
            // hits its other collider kinds.
            foreach (GameObject go in Engine.objects.Where(o => o.activeInHierarchy).ToArray())
                foreach (BoxCollider box in go.GetComponents<BoxCollider>())
                {
                    if (!box.enabled) continue;
                    // The box is taken as centred on its object's origin, since this collider has
                    // no center offset.
                    Vector3 o = go.transform.InverseTransformPoint(origin);
                    Vector3 d = go.transform.InverseTransformPoint(origin + direction) - go.transform.InverseTransformPoint(origin);
                    // As in Unity, a ray that starts inside a collider does not hit it.
                    if (Math.Abs(o.x) <= box.size.x / 2f && Math.Abs(o.y) <= box.size.y / 2f && Math.Abs(o.z) <= box.size.z / 2f) continue;
                    float near = 0f, far = float.PositiveInfinity;
                    if (!Slab(o.x, d.x, box.size.x / 2f, ref near, ref far) || !Slab(o.y, d.y, box.size.y / 2f, ref near, ref far) ||
                        !Slab(o.z, d.z, box.size.z / 2f, ref near, ref far) || near >= hitInfo.distance) continue;
                    hitInfo = new RaycastHit { distance = near, point = origin + direction * near, collider = box };
                }
            return hitInfo.collider != null;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo); }

        static bool Slab(float o, float d, float half, ref float near, ref float far)
        {
            if (Math.Abs(d) < 1e-7f) return Math.Abs(o) <= half;
            float t1 = (-half - o) / d, t2 = (half - o) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }
}
