// Stand-in for the Unity engine, which can't run here: the members that the scripts call, a scene
// of objects, frames of a fixed 0.1 s and a GUI whose drawing is kept as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Here a GameObject leaves the scene at once and a component is left in place, whereas
        /// Unity removes a given component and delays all destruction until after the current
        /// Update loop.
        /// </summary>
        public static void Destroy(Object o)
        {
            Engine.objects.Remove(o as GameObject);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            Engine.making = true;
            var c = new T { gameObject = this };
            Engine.making = false;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string m, object arg = null)
        {
            if (!Engine.Message(this, m, arg))
                Console.WriteLine("SendMessage " + m + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Transform parent;
    }

    public class Collider : Component { }
    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string m, float t)
        {
            Engine.Later(this, t, () => Engine.Send(this, m, null));
        }

        public void StartCoroutine(IEnumerator e)
        {
            if (e.MoveNext())
                Engine.Later(this, (e.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(e));
        }

        public static void print(object o)
        {
            Console.WriteLine(o);
        }
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// Play only prints the object and clip name in this stub, while Unity starts the named
        /// clip.
        /// </summary>
        public void Play(string clip)
        {
            Console.WriteLine(gameObject.name + " plays " + clip);
        }
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class ControllerColliderHit
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct RaycastHit { }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            // Each value is rounded to two places without labels, unlike Unity's Rect.ToString,
            // which labels x, y, width and height.
            return string.Format("({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
        }
    }

    public class GUIStyle { }

    public static class GUI
    {
        public static bool Button(Rect r, string text, GUIStyle s)
        {
            Engine.Draw("Button", r, text);
            var c = Engine.click;
            if (c == null || c.Value.x < r.x || c.Value.y < r.y || c.Value.x >= r.x + r.width || c.Value.y >= r.y + r.height)
                return false;
            Engine.click = null;
            return true;
        }

        public static void Box(Rect r, string text, GUIStyle s)
        {
            Engine.Draw("Box", r, text);
        }

        public static void Label(Rect r, string text, GUIStyle s)
        {
            Engine.Draw("Label", r, text);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 1920 by 1080 here; Unity reports the real window size.
        /// </summary>
        public static int width = 1920, height = 1080;
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode k)
        {
            return Engine.key == k;
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        public static void LoadLevel(string name)
        {
            LoadLevel(Array.FindIndex(Engine.levels, l => l.name == name));
        }

        public static void LoadLevel(int i)
        {
            Engine.next = i;
        }

        public static void OpenURL(string url)
        {
            // OpenURL only prints the address in this stub, unlike Unity, which opens it.
            Console.WriteLine("OpenURL " + url);
        }
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";

        static Dictionary<string, int> Read()
        {
            if (Engine.making)
                throw new Exception("PlayerPrefs is not allowed to be called from a MonoBehaviour constructor or field initializer");
            if (!File.Exists(file))
                return new Dictionary<string, int>();
            return File.ReadLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }

        public static int GetInt(string key)
        {
            Read().TryGetValue(key, out int v);
            return v;
        }

        public static void SetInt(string key, int v)
        {
            var d = Read();
            d[key] = v;
            File.WriteAllLines(file, d.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Random
    {
        static System.Random r = new System.Random();

        public static int Range(int min, int max)
        {
            return r.Next(min, max);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Not Unity's: the loop that the engine runs, driven by the console start.
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static (string name, Action build)[] levels;
        public static int? next;
        public static bool making;
        public static (float x, float y)? click;
        public static KeyCode? key;
        public static List<string> drawn = new List<string>();
        static List<(MonoBehaviour by, double at, Action run)> timers = new List<(MonoBehaviour, double, Action)>();
        static HashSet<Component> started = new HashSet<Component>();
        static double now;

        public static bool Send(Component c, string m, object arg)
        {
            var f = c.GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f == null)
                return false;
            if (f.Invoke(c, f.GetParameters().Length > 0 ? new[] { arg } : null) is IEnumerator e)
                ((MonoBehaviour)c).StartCoroutine(e);
            return true;
        }

        public static bool Message(GameObject o, string m, object arg)
        {
            bool got = false;
            foreach (var c in o.components.ToArray())
                got |= Send(c, m, arg);
            return got;
        }

        static void Broadcast(string m)
        {
            foreach (var o in objects.ToArray())
                Message(o, m, null);
        }

        public static void Later(MonoBehaviour by, float t, Action run)
        {
            timers.Add((by, now + t, run));
        }

        public static void Draw(string kind, Rect r, string text)
        {
            drawn.Add(kind + " " + r + " \"" + text + "\"");
        }

        // Runs one frame; input comes in after Start, before Update.
        public static void Frame(Action input)
        {
            Time.deltaTime = 0.1f * Time.timeScale;
            now += Time.deltaTime;
            // Components added since the last frame get Awake only here, at the next frame's
            // start, whereas Unity calls Awake while the component is being added.
            var fresh = objects.SelectMany(o => o.components).Where(started.Add).ToList();
            foreach (var c in fresh)
                Send(c, "Awake", null);
            foreach (var c in fresh)
                Send(c, "Start", null);
            input?.Invoke();
            Broadcast("Update");
            foreach (var t in timers.Where(t => t.at <= now + 1e-3).ToList())
            {
                timers.Remove(t);
                if (objects.Contains(t.by.gameObject))
                    t.run();
            }
            // Unity calls OnGUI once for the click's event, then again to repaint.
            Broadcast("OnGUI");
            click = null;
            key = null;
            drawn.Clear();
            foreach (var g in objects.Select(o => o.GetComponent<GUITexture>()).Where(g => g != null))
                Draw("GUITexture", g.pixelInset, "");
            Broadcast("OnGUI");
            if (next == null)
                return;
            objects.Clear();
            timers.Clear();
            started.Clear();
            Application.loadedLevel = next.Value;
            next = null;
            levels[Application.loadedLevel].build();
        }
    }
}
