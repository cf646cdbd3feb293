// Stand-in for the Unity engine, written for this project (Unity is not on these machines).
// Scene objects, components and their hierarchy; only the members the project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        internal bool destroyed;

        /// <summary>As in Unity, the object goes at the end of the step; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if ((object)obj != null)
            {
                SceneHost.pendingDestroy.Add(obj);
            }
        }

        /// <summary>
        /// Unity copies the whole object, with its children and its components' field values. This
        /// stub gives the clone only new default components of the same types and a fresh Transform
        /// at the origin.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    clone.AddComponent(component.GetType());
                }
            }
            return clone;
        }

        /// <summary>
        /// The rotation argument is ignored here, while Unity applies it to the clone.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = Instantiate(original);
            clone.transform.position = position;
            return clone;
        }

        static bool isNull(Object obj)
        {
            return (object)obj == null || obj.destroyed;
        }

        public static implicit operator bool(Object obj)
        {
            return !isNull(obj);
        }

        public static bool operator ==(Object a, Object b)
        {
            if (isNull(a) || isNull(b))
            {
                return isNull(a) && isNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object obj && this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneHost.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>This object first, then its children depth first; inactive objects are left out.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            collect(transform, found);
            return found.ToArray();
        }

        static void collect<T>(Transform node, List<T> found) where T : Component
        {
            if (!node.gameObject.activeSelf)
            {
                return;
            }
            foreach (Component component in node.gameObject.components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            foreach (Transform child in node.children)
            {
                collect(child, found);
            }
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        internal Transform parent { get; private set; }

        /// <summary>World position: the parent's position plus the local one.</summary>
        public Vector3 position
        {
            // The parent's position and the local one are only added. Unlike Unity, the parent's
            // rotation and scale are not applied, so a child of a scaled parent ends up elsewhere
            // than it would in Unity.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// localPosition is kept, so the world position shifts with the new parent. Unity's
        /// one-argument SetParent keeps the world position instead.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }
}
