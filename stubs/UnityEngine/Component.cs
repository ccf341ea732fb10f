// Stand-in for Unity's Component, Behaviour and MonoBehaviour (a plain stand-in, not a rebuild of
// the engine): coroutines started by method name run up to their first yield at once and resume
// after Update each frame, as EngineHost.Frame drives them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        /// <summary>
        /// The engine's own per-frame work of a built-in component, run in the Update pass.
        /// </summary>
        internal virtual void EngineUpdate()
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal readonly List<Routine> routines = new List<Routine>();

        internal class Routine
        {
            public IEnumerator steps;
            public float wait;
            public int frame;
        }

        public void StartCoroutine(string methodName, object value = null)
        {
            MethodInfo method = EngineHost.FindMethod(GetType(), methodName, value);
            var steps = (IEnumerator)method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            var routine = new Routine { steps = steps, frame = EngineHost.frameCount };
            if (Advance(routine))
            {
                routines.Add(routine);
            }
        }

        /// <summary>
        /// Runs the coroutine to its next yield; false once it has ended.
        /// </summary>
        internal static bool Advance(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                return false;
            }
            routine.wait = routine.steps.Current is WaitForSeconds delay ? delay.seconds : 0f;
            return true;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
