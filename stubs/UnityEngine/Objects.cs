// Stand-in for the game engine: not the engine, only the members that the game scripts (src/) and
// the start (example/) call. Objects, components and the transform hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Objects, components and transforms kept in plain lists. Here a reference tests true whenever
    /// it is not null, unlike in Unity, where a destroyed object also tests false.
    /// </summary>
    public class Object
    {
        private string ownName;

        public virtual string name
        {
            get { return ownName; }
            set { ownName = value; }
        }

        public static implicit operator bool(Object value)
        {
            return !ReferenceEquals(value, null);
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool selfActive = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
        }

        public Transform transform { get; }

        public bool activeSelf
        {
            get { return selfActive; }
        }

        public bool activeInHierarchy
        {
            get { return selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            selfActive = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Here Awake waits for the next Loop.Frame, unlike in Unity, which calls it inside
            // AddComponent when the object is active.
            T component = new T();
            Attach(component);
            Loop.Add(component);
            return component;
        }

        /// <summary>Finds the first component of type T or of a subclass of it.</summary>
        public T GetComponent<T>() where T : class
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

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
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
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Position is in world space and carries the children along when it changes; rotation and
    /// scale belong to each object alone.
    /// </summary>
    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        private Vector3 worldPosition;
        private Transform parentTransform;

        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return worldPosition; }
            set
            {
                Vector3 shift = value - worldPosition;
                worldPosition = value;
                foreach (Transform child in children)
                {
                    child.position += shift;
                }
            }
        }

        public Transform parent
        {
            get { return parentTransform; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Finds a direct child by name, or null.</summary>
        public Transform Find(string childName)
        {
            // Only an exact direct child name matches here, whereas Unity also accepts paths such
            // as "a/b".
            return children.Find(child => child.name == childName);
        }

        /// <summary>The names from the root down, joined by '/'.</summary>
        internal string path
        {
            get { return parentTransform == null ? name : parentTransform.path + "/" + name; }
        }
    }
}
