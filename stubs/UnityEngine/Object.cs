// Stands in for the Unity engine (UnityEngine): objects, components and the scripts' messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeFieldAttribute : Attribute
    {
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Unity destroys at the end of the frame and also removes a component passed to it; this
        /// stub takes a GameObject out of the live list at once and ignores any other object.
        /// </summary>
        public static void DestroyObject(Object obj)
        {
            if (obj is GameObject go)
            {
                GameObject.live.Remove(go);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            go.kept = true;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class GameObject : Object
    {
        // Every object of the loaded scenes, in the order they were made.
        internal static readonly List<GameObject> live = new List<GameObject>();
        // While a scene is built, Awake waits until all its objects hold their values.
        internal static List<Component> awaiting;

        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            foreach (Type type in components)
            {
                if (type != typeof(RectTransform))
                {
                    AddComponent(type);
                }
            }
            live.Add(this);
        }

        public static GameObject Find(string name)
        {
            return live.Find(go => go.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (awaiting != null)
            {
                awaiting.Add(c);
            }
            else
            {
                c.Call("Awake");
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        // Calls the method of that name on every script of this object, enabled or not.
        public void SendMessage(string methodName)
        {
            // A message that no component defines is silently skipped here, whereas Unity's
            // SendMessage by default logs an error when no receiver is found.
            foreach (Component c in components.ToArray())
            {
                c.Call(methodName);
            }
        }
    }

    public class Component : Object
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Runs a message such as Awake, Update or OnMouseDown by name, private ones included.
        internal void Call(string methodName)
        {
            (Type, string) key = (GetType(), methodName);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = GetType(); t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            method?.Invoke(this, null);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }
}
