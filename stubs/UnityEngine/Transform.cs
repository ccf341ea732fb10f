// Stand-in for Unity's Transform and RectTransform (a plain stand-in, not a rebuild of the
// engine): local position, rotation and scale, with world position and rotation taken through the
// parents (scale does not carry to children here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                // With worldPositionStays, only position and rotation are restored here; Unity
                // also adjusts localScale so that the world scale is kept.
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public void Translate(float x, float y, float z)
        {
            position += rotation * new Vector3(x, y, z);
        }

        public void Rotate(float x, float y, float z)
        {
            localRotation = localRotation * Quaternion.Euler(x, y, z);
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers.x, eulers.y, eulers.z);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            float flat = (float)Math.Sqrt(direction.x * direction.x + direction.z * direction.z);
            if (flat == 0 && direction.y == 0)
            {
                return;
            }
            float yaw = (float)(Math.Atan2(direction.x, direction.z) * 180 / Math.PI);
            float pitch = (float)(-Math.Atan2(direction.y, flat) * 180 / Math.PI);
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            // Here simply the local x and y; in Unity it is the pivot's offset from its anchors,
            // which matches localPosition only for some anchor settings.
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
