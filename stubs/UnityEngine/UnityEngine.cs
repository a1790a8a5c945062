// Stand-in for the Unity engine, which can't be had here: one plain scene of GameObjects and a frame
// step for the host, with only the members that the scripts and the start call. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            // Only a GameObject is handled, and at once: it is hidden (sending OnDisable) and
            // leaves the scene list. Unity also removes a destroyed component, and does so at the
            // end of the frame.
            if (gameObject != null)
            {
                gameObject.SetActive(false);
                GameObject.scene.Remove(gameObject);
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value)
        {
            if (activeSelf != value)
            {
                activeSelf = value;
                foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
                {
                    behaviour.Send(value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            // Only OnEnable is sent here. Unity also sends Awake to a script added to an active
            // object, which never happens in this stub.
            if (activeSelf && behaviour != null)
            {
                behaviour.Send("OnEnable");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        Dictionary<IEnumerator, float> coroutines = new Dictionary<IEnumerator, float>();

        public static void print(object message)
        {
            Debug.Log(message);
        }

        // Runs the routine up to its first yield; the frame step resumes it when its wait has passed.
        public void StartCoroutine(IEnumerator routine)
        {
            coroutines.Remove(routine);
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                coroutines[routine] = PlayerLoop.time + (wait == null ? 0 : wait.seconds);
            }
        }

        internal void ResumeCoroutines()
        {
            foreach (KeyValuePair<IEnumerator, float> coroutine in coroutines.ToList())
            {
                if (coroutine.Value <= PlayerLoop.time)
                {
                    StartCoroutine(coroutine.Key);
                }
            }
        }

        // Calls one of Unity's messages (Start, Update, OnEnable, ...) where the script has it.
        internal void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }
    }

    // The host's part of Unity's player loop: frames of 0.02 s, on the stand-in's own clock.
    public static class PlayerLoop
    {
        const float frame = 0.02f;
        internal static float time;

        public static void Play(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / frame); i++)
            {
                time += frame;
                List<MonoBehaviour> behaviours = GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
                foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
                // FixedUpdate runs once per 0.02 s frame here, where Unity runs it on its own
                // fixed step, apart from the frame rate.
                behaviours.ForEach(b => b.Send("FixedUpdate"));
                behaviours.ForEach(b => b.Send("Update"));
                behaviours.ForEach(b => b.ResumeCoroutines());
            }
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Font : Object
    {
        public Material material = new Material();
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public Font font;
    }

    public struct Color
    {
        public static readonly Color red = new Color(1, 0, 0, 1);
        public static readonly Color yellow = new Color(1, 0.92156863f, 0.015686275f, 1);
        public static readonly Color green = new Color(0, 1, 0, 1);
        public static readonly Color blue = new Color(0, 0, 1, 1);
        public static readonly Color black = new Color(0, 0, 0, 1);
        public static readonly Color magenta = new Color(1, 0, 1, 1);
        public static readonly Color white = new Color(1, 1, 1, 1);

        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public static class Resources
    {
        static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        // An asset is a file name.* under Assets/Resources beside the program; each loads once.
        public static T Load<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
            if (!loaded.ContainsKey(path) && Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0)
            {
                // The object made carries only its name, not the file's content as a loaded Unity
                // asset would.
                loaded[path] = new T { name = path };
            }
            return loaded.ContainsKey(path) ? loaded[path] as T : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed size here; Unity gives the real screen or window size.
        /// </summary>
        public static readonly int width = 720;
        public static readonly int height = 1280;
    }
}
