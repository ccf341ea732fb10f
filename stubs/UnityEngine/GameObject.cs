// Stand-in for Unity's GameObject (a plain stand-in, not a rebuild of the engine): components,
// active state, tags, SendMessage by method name and Find over the objects active in the scene.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's GameObject over the host's object list; unlike Unity, SetActive only flips
    /// a flag and calls no OnEnable or OnDisable, and AddComponent leaves Awake to the next host
    /// frame.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool pendingDestroy;
        bool active = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            EngineHost.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Unlike Unity, which skips inactive objects here, this also searches inactive children.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
            {
                found = transform.children[i].gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        /// <summary>
        /// Host side. A Transform added here replaces the object's own, as a RectTransform does in
        /// Unity.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform added)
            {
                components.Remove(transform);
                transform = added;
            }
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, whatever its access, on every MonoBehaviour of the object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component is MonoBehaviour ? EngineHost.FindMethod(component.GetType(), methodName, value) : null;
                if (method != null)
                {
                    received = true;
                    EngineHost.Call(component, method, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>
        /// Only an exact name matches; Unity also accepts a path with slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            return EngineHost.FindActive(gameObject => gameObject.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return EngineHost.FindActive(gameObject => gameObject.tag == tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }
    }
}
