// Stands in for the Unity engine (UnityEngine): the built-in components and assets the scripts use.
// Assets are blank named placeholders; what a component shows is kept so the host can print it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Shader shader { get; set; }

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source) : this(source.shader)
        {
            name = source.name + " (Instance)";
        }
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        // A trigger stays set until the animation would use it; here nothing does.
        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }
    }

    public class Collider : Behaviour
    {
    }

    public class Renderer : Behaviour
    {
        Material[] slots = new Material[1];
        bool ownCopy;

        public Material[] materials
        {
            get { return slots; }
            set { slots = value; ownCopy = false; }
        }

        // Reading it makes this renderer its own copy of the material, once.
        public Material material
        {
            get
            {
                if (!ownCopy)
                {
                    slots[0] = new Material(slots[0]);
                    ownCopy = true;
                }
                return slots[0];
            }
            set { materials = new Material[] { value }; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Light : Behaviour
    {
        public Color color { get; set; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        public static Camera main => GameObject.live.Find(go => go.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("Play clip: " + clip?.name);
        }
    }

    public class Canvas : Behaviour
    {
    }

    public enum KeyCode
    {
        E, Q, R
    }

    // What the host says is pressed, scrolled and pointed at during this frame.
    public static class Input
    {
        internal static KeyCode? key;
        internal static float scroll;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode k) => key == k;
        public static bool GetKeyDown(KeyCode k) => key == k;
        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scroll : 0;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message ?? "Null");
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            quitting?.Invoke();
        }
    }
}
