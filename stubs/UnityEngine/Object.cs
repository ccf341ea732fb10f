// Stand-in for Unity's UnityEngine.Object (a plain stand-in, not a rebuild of the engine):
// names, Instantiate with Unity's re-pointing of references inside the cloned hierarchy, Destroy,
// and the null checks that treat a destroyed object as null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates UnityEngine.Object, where a destroyed object compares equal to null; unlike Unity,
    /// ToString gives the bare name without the type in brackets.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        internal bool destroyed;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = Clone(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            EngineHost.Wake(clone);
            return (T)map[original];
        }

        /// <summary>
        /// A GameObject leaves the scene with its children at the end of the frame; a component is
        /// removed at once.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Unlike Unity, no OnDisable or OnDestroy runs on the destroyed scripts.
            if (obj is GameObject gameObject)
            {
                EngineHost.MarkDestroyed(gameObject);
            }
            else if (obj is Component component)
            {
                // Unity waits for the end of the frame before removing a component.
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name) { tag = source.tag };
            clone.SetActive(source.activeSelf);
            map[source] = clone;
            foreach (Component component in source.components)
            {
                Component copy;
                if (component is Transform transform)
                {
                    Transform target = transform is RectTransform ? clone.AddComponent<RectTransform>() : clone.transform;
                    target.localPosition = transform.localPosition;
                    target.localRotation = transform.localRotation;
                    target.localScale = transform.localScale;
                    copy = target;
                }
                else
                {
                    copy = (Component)Activator.CreateInstance(component.GetType(), true);
                    copy.gameObject = clone;
                    clone.components.Add(copy);
                }
                map[component] = copy;
            }
            if (parent != null)
            {
                clone.transform.SetParent(parent, false);
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, clone.transform, map);
            }
            return clone;
        }

        // Copies the fields that Unity serializes (public or [SerializeField]); a reference into
        // the original hierarchy is pointed at its counterpart in the clone.
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                    if (!serialized || field.IsNotSerialized || field.IsInitOnly)
                    {
                        continue;
                    }
                    // A List or any other value that is not an Object stays shared with the
                    // original, while Unity gives the clone its own serialized copy.
                    object value = field.GetValue(from);
                    if (value is Object reference && map.TryGetValue(reference, out Object counterpart))
                    {
                        value = counterpart;
                    }
                    else if (value is Object[] array)
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                        {
                            if (copy[i] != null && map.TryGetValue(copy[i], out Object element))
                            {
                                copy[i] = element;
                            }
                        }
                        value = copy;
                    }
                    field.SetValue(to, value);
                }
            }
        }

        static bool IsNull(Object obj)
        {
            return (object)obj == null || obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        /// <summary>
        /// Unlike Unity, where a destroyed object Equals null, this compares references only.
        /// </summary>
        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
