// Stand-in for Unity's Camera, Ray, RaycastHit, Collider and Physics.Raycast (a plain stand-in, not
// a rebuild of the engine): every collider is a sphere of radius 1 around its object, and a camera
// casts its ray along its forward axis.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// The camera on the active object tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        /// <summary>
        /// The only point the scripts ask for is the screen centre, so the ray runs along the
        /// camera's forward axis.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position, transform.forward);
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Component
    {
        internal const float Radius = 1;
    }

    public static class Physics
    {
        /// <summary>
        /// Finds the nearest collider in front of the ray's origin.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            float nearest = float.MaxValue;
            float length = Vector3.Distance(ray.direction, Vector3.zero);
            Vector3 direction = ray.direction * (1 / length);
            foreach (GameObject gameObject in EngineHost.objects)
            {
                Collider collider = gameObject.GetComponent<Collider>();
                if (collider == null || !gameObject.activeInHierarchy)
                {
                    continue;
                }
                Vector3 toCentre = gameObject.transform.position - ray.origin;
                float along = toCentre.x * direction.x + toCentre.y * direction.y + toCentre.z * direction.z;
                float apart = Vector3.Distance(toCentre, direction * along);
                if (apart > Collider.Radius)
                {
                    continue;
                }
                float half = (float)Math.Sqrt(Collider.Radius * Collider.Radius - apart * apart);
                float distance = along - half >= 0 ? along - half : along + half;
                if (distance >= 0 && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
