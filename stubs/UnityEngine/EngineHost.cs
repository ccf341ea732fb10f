// Stand-in for the Unity player loop (a plain stand-in, not a rebuild of the engine). The host (the
// example or a test) gives the code that creates each scene's objects, loads a scene by name, sets
// the input for the next frame and runs frames: Awake and OnEnable once, Start before the first
// Update, then Update, coroutines and LateUpdate on the behaviours of active objects.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frameCount;
        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();
        static AsyncOperation pendingLoad;
        static string pendingScene;

        /// <summary>
        /// Creates the objects of the scene of that name, as its scene file would.
        /// </summary>
        public static Action<string> SceneBuilder;

        public static string ActiveScene { get; private set; } = "";

        public static bool QuitRequested { get; internal set; }

        /// <summary>
        /// Every object of the scene, prefabs and inactive ones included, in the order they were
        /// created.
        /// </summary>
        public static IReadOnlyList<GameObject> SceneObjects
        {
            get { return objects; }
        }

        /// <summary>
        /// Destroys the current scene's objects and creates those of the scene named.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject gameObject in objects)
            {
                Destroyed(gameObject);
            }
            objects.Clear();
            ActiveScene = sceneName;
            SceneBuilder?.Invoke(sceneName);
        }

        /// <summary>
        /// Empties the scene and puts the engine and the ad stand-ins back as they start.
        /// </summary>
        public static void Reset()
        {
            LoadScene("");
            pendingLoad = null;
            QuitRequested = false;
            Time.timeScale = 1;
            ClearInput();
            Advertisement.Reset();
            AppLovin.Reset();
        }

        /// <summary>
        /// Presses a key for the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            Input.keysDown.Add(key);
            Input.keysHeld.Add(key);
        }

        /// <summary>
        /// Holds a key down through the next frame, without a new press.
        /// </summary>
        public static void Hold(KeyCode key)
        {
            Input.keysHeld.Add(key);
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        public static void SetMouse(bool pressed, bool held, Vector3 position)
        {
            Input.mouseDown = pressed;
            Input.mouseHeld = held;
            Input.mousePosition = position;
        }

        /// <summary>
        /// Runs one frame of the given length in seconds, scaled by Time.timeScale.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime * Time.timeScale;
            if (pendingLoad != null)
            {
                pendingLoad.progress = 1;
            }
            ForEach(Wake);
            ForEach(behaviour =>
            {
                Wake(behaviour);
                if (behaviour is MonoBehaviour script && script.enabled && !script.started)
                {
                    script.started = true;
                    Message(script, "Start");
                }
            });
            ForEach(behaviour =>
            {
                if (behaviour is MonoBehaviour script)
                {
                    if (script.started && script.enabled)
                    {
                        Message(script, "Update");
                    }
                }
                else if (behaviour.enabled)
                {
                    behaviour.EngineUpdate();
                }
            });
            ForEach(RunCoroutines);
            ForEach(behaviour =>
            {
                if (behaviour is MonoBehaviour script && script.started && script.enabled)
                {
                    Message(script, "LateUpdate");
                }
            });
            if (pendingLoad != null && pendingLoad.progress == 1)
            {
                LoadScene(pendingScene);
                pendingLoad.isDone = true;
                pendingLoad = null;
            }
            foreach (GameObject gameObject in objects)
            {
                if (gameObject.pendingDestroy)
                {
                    Destroyed(gameObject);
                    if (gameObject.transform.parent != null && !gameObject.transform.parent.gameObject.pendingDestroy)
                    {
                        gameObject.transform.SetParent(null, false);
                    }
                }
            }
            objects.RemoveAll(gameObject => gameObject.destroyed);
            ClearInput();
        }

        internal static AsyncOperation RequestLoad(string sceneName)
        {
            pendingScene = sceneName;
            pendingLoad = new AsyncOperation();
            return pendingLoad;
        }

        /// <summary>
        /// Runs Awake and OnEnable on the behaviours of a new object and its active children.
        /// </summary>
        internal static void Wake(GameObject root)
        {
            if (root.activeInHierarchy)
            {
                root.components.ForEach(component => Wake(component as Behaviour));
                root.transform.children.ForEach(child => Wake(child.gameObject));
            }
        }

        internal static void MarkDestroyed(GameObject gameObject)
        {
            gameObject.pendingDestroy = true;
            gameObject.transform.children.ForEach(child => MarkDestroyed(child.gameObject));
        }

        internal static GameObject FindActive(Predicate<GameObject> match)
        {
            return objects.Find(gameObject => gameObject.activeInHierarchy && match(gameObject));
        }

        /// <summary>
        /// The method of that name, whatever its access, that takes no argument or the value given.
        /// </summary>
        internal static MethodInfo FindMethod(Type type, string name, object value)
        {
            var key = (type, name, value?.GetType());
            if (!methods.TryGetValue(key, out MethodInfo found))
            {
                for (Type declaring = type; found == null && declaring != null; declaring = declaring.BaseType)
                {
                    foreach (MethodInfo method in declaring.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        ParameterInfo[] parameters = method.GetParameters();
                        bool takesValue = value != null && parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(value);
                        if (method.Name == name && (parameters.Length == 0 || takesValue))
                        {
                            found = method;
                        }
                    }
                }
                methods[key] = found;
            }
            return found;
        }

        /// <summary>
        /// Calls a script's method; an exception is printed and the frame goes on, as in Unity.
        /// </summary>
        internal static void Call(Component target, MethodInfo method, object[] arguments)
        {
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + method.Name + " on " + target.name + ": " + e.InnerException.Message);
            }
        }

        static void ForEach(Action<Behaviour> action)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                GameObject gameObject = objects[i];
                foreach (Component component in gameObject.components.ToArray())
                {
                    if (component is Behaviour behaviour && gameObject.activeInHierarchy)
                    {
                        action(behaviour);
                    }
                }
            }
        }

        static void Wake(Behaviour behaviour)
        {
            if (behaviour is MonoBehaviour script && !script.awoken)
            {
                script.awoken = true;
                Message(script, "Awake");
                if (script.enabled)
                {
                    Message(script, "OnEnable");
                }
            }
        }

        static void Message(MonoBehaviour script, string name)
        {
            MethodInfo method = FindMethod(script.GetType(), name, null);
            if (method != null)
            {
                Call(script, method, null);
            }
        }

        static void RunCoroutines(Behaviour behaviour)
        {
            if (!(behaviour is MonoBehaviour script))
            {
                return;
            }
            foreach (MonoBehaviour.Routine routine in script.routines.ToArray())
            {
                if (routine.frame == frameCount)
                {
                    continue;
                }
                routine.wait -= Time.deltaTime;
                if (routine.wait > 0.0001f)
                {
                    continue;
                }
                bool running;
                try
                {
                    running = MonoBehaviour.Advance(routine);
                }
                catch (Exception e)
                {
                    Debug.LogError(e.GetType().Name + " in a coroutine of " + script.GetType().Name + ": " + e.Message);
                    running = false;
                }
                if (!running)
                {
                    script.routines.Remove(routine);
                }
            }
        }

        static void Destroyed(GameObject gameObject)
        {
            gameObject.destroyed = true;
            gameObject.components.ForEach(component => component.destroyed = true);
        }

        static void ClearInput()
        {
            Input.keysDown.Clear();
            Input.keysHeld.Clear();
            Input.axes.Clear();
            Input.mouseDown = false;
            Input.mouseHeld = false;
        }
    }
}
