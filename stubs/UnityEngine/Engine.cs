// Stand-in for the Unity engine, written for this project (Unity is not on these machines).
// Logging, level loading, input, saved preferences and resources.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>There are no scene files: the name is recorded for the host.</summary>
        public static void LoadLevelAdditive(string name)
        {
            SceneHost.loadedLevels.Add(name);
        }
    }

    public static class Input
    {
        /// <summary>Only the left button (0) is pressed and released, by the host.</summary>
        public static bool GetMouseButton(int button)
        {
            return button == 0 && SceneHost.mouseDown;
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void Save()
        {
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>
        /// A prefab comes from the plain file Resources/&lt;path&gt;.prefab beside the program: one
        /// component type name a line, '#' lines are comments; no file gives null. The art is
        /// missing, so any other asset is a blank placeholder named after the path's last part.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string key = typeof(T).Name + ":" + path;
            if (!loaded.TryGetValue(key, out Object asset))
            {
                asset = typeof(T) == typeof(GameObject) ? loadPrefab(path) : placeholder(typeof(T), path);
                loaded[key] = asset;
            }
            return (T)asset;
        }

        /// <summary>A blank sheet whose cells are named &lt;last part&gt;_0 up to _74.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            T[] cells = new T[75];
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i] = Load<T>(path + "_" + i);
            }
            return cells;
        }

        /// <summary>Every scene object, or component of a scene object, of type T, hidden ones too.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in SceneHost.objects)
            {
                if (gameObject is T match)
                {
                    found.Add(match);
                }
                foreach (Component component in gameObject.components)
                {
                    if (component is T componentMatch)
                    {
                        found.Add(componentMatch);
                    }
                }
            }
            return found.ToArray();
        }

        static Object placeholder(Type type, string path)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (name.Length == 0)
            {
                return null;
            }
            Object asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }

        static Object loadPrefab(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            GameObject template = new GameObject(Path.GetFileName(path));
            SceneHost.objects.Remove(template);
            foreach (string line in File.ReadAllLines(file))
            {
                string typeName = line.Trim();
                if (typeName.Length > 0 && !typeName.StartsWith("#"))
                {
                    template.AddComponent(findType(typeName));
                }
            }
            return template;
        }

        static Type findType(string typeName)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Components live in this assembly or in those built on it.
                if (assembly != typeof(Component).Assembly
                    && !Array.Exists(assembly.GetReferencedAssemblies(), reference => reference.Name == "UnityEngine"))
                {
                    continue;
                }
                foreach (Type type in assembly.GetTypes())
                {
                    if (type.Name == typeName && typeof(Component).IsAssignableFrom(type))
                    {
                        return type;
                    }
                }
            }
            throw new InvalidOperationException("No component type " + typeName);
        }
    }
}
