// Stand-in for the Unity engine, written for this project (Unity is not on these machines).
// The host's part, under plain names of its own: it runs fixed steps the way Unity calls the
// scripts, presses and releases the mouse, keeps the levels loaded so far and empties the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class SceneHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<string> loadedLevels = new List<string>();
        internal static bool mouseDown;

        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>The levels loaded so far, in order.</summary>
        public static IReadOnlyList<string> LoadedLevels
        {
            get { return loadedLevels; }
        }

        public static void SetMouseButton(bool down)
        {
            mouseDown = down;
        }

        /// <summary>
        /// One fixed step: Start for each behaviour of an active object not yet started, checking
        /// enabled just before each call; then FixedUpdate, Update and OnRenderObject on the enabled
        /// behaviours of active objects; then destroyed objects go.
        /// </summary>
        public static void Step()
        {
            foreach (MonoBehaviour behaviour in activeBehaviours())
            {
                if (!behaviour.started && behaviour.enabled)
                {
                    behaviour.started = true;
                    call(behaviour, "Start");
                }
            }
            foreach (string message in new[] { "FixedUpdate", "Update", "OnRenderObject" })
            {
                foreach (MonoBehaviour behaviour in activeBehaviours())
                {
                    if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                    {
                        call(behaviour, message);
                    }
                }
            }
            foreach (Object obj in pendingDestroy.ToArray())
            {
                destroyNow(obj);
            }
            pendingDestroy.Clear();
        }

        /// <summary>Empties the scene, the levels loaded, the mouse and the saved preferences.</summary>
        public static void Clear()
        {
            objects.Clear();
            pendingDestroy.Clear();
            loadedLevels.Clear();
            PlayerPrefs.ints.Clear();
            mouseDown = false;
        }

        static List<MonoBehaviour> activeBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        list.Add(behaviour);
                    }
                }
            }
            return list;
        }

        /// <summary>Finds the method by name, private ones too, the most derived class first.</summary>
        static void call(MonoBehaviour behaviour, string name)
        {
            string key = behaviour.GetType().FullName + "." + name;
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type type = behaviour.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                        | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            if (method != null)
            {
                try
                {
                    method.Invoke(behaviour, null);
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }

        static void destroyNow(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject gameObject = (GameObject)obj;
            objects.Remove(gameObject);
            foreach (Component part in gameObject.components)
            {
                part.destroyed = true;
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                destroyNow(child.gameObject);
            }
        }
    }
}
