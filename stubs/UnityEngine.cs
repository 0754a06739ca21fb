// Stand-in for the Unity engine, not an engine: only the members the game's scripts call, plus the host's two
// hooks (Application.Frame runs one frame, Application.sceneBuilder builds a named scene).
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
        internal bool destroyed;

        /// <summary>
        /// Casts to GameObject and destroys at once, children included, unlike Unity, which also
        /// accepts a component and destroys at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject)obj;
            go.Kill();
            go.Refresh();
        }

        /// <summary>
        /// Only a GameObject is accepted here; Unity also takes a component and keeps its object.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            ((GameObject)obj).kept = true;
        }

        public static T FindObjectOfType<T>()
        {
            return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }

        // A destroyed Object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : (object)a == b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        // Every object of the loaded scene and those kept across scenes, hidden ones included.
        public static List<GameObject> all = new List<GameObject>();
        public List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelf && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Refresh();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(System.Type type)
        {
            Component c = (Component)System.Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Refresh();
            return c;
        }

        internal void Kill()
        {
            destroyed = true;
            all.Remove(this);
            foreach (Component c in components)
                c.destroyed = true;
            foreach (Transform child in transform.children)
                child.gameObject.Kill();
        }

        // Sends Awake at the first activation and OnEnable/OnDisable when the object turns on or off.
        internal void Refresh()
        {
            if (Application.loading)
                return;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                if (!b.awoken && activeInHierarchy)
                {
                    b.awoken = true;
                    b.Send("Awake");
                }
                if (b.awoken && b.live != activeInHierarchy)
                {
                    b.live = !b.live;
                    b.routines.Clear();
                    b.Send(b.live ? "OnEnable" : "OnDisable");
                }
            }
            foreach (Transform child in transform.children.ToList())
                child.gameObject.Refresh();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if ((object)parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                // Setting null throws here, unlike Unity, where a null parent moves the transform
                // to the root.
                value.children.Add(this);
                gameObject.Refresh();
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// enabled is never read here, so a disabled script still gets Start and Update, unlike in
        /// Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal class Routine
        {
            public IEnumerator body;
            public float wait;
        }

        internal bool awoken, live, started;
        internal List<Routine> routines = new List<Routine>();

        internal void Send(string message)
        {
            MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
                m.Invoke(this, null);
        }

        public void StartCoroutine(IEnumerator body)
        {
            Routine r = new Routine { body = body };
            routines.Add(r);
            Step(r);
        }

        public void StopCoroutine(string methodName)
        {
            routines.RemoveAll(r => r.body.GetType().Name.StartsWith("<" + methodName + ">"));
        }

        void Step(Routine r)
        {
            if (!r.body.MoveNext())
                routines.Remove(r);
            else
                r.wait = r.body.Current is WaitForSeconds ? ((WaitForSeconds)r.body.Current).seconds : 0;
        }

        internal void Frame()
        {
            if (!started)
            {
                started = true;
                Send("Start");
            }
            // Only Start and Update are sent; FixedUpdate, LateUpdate and the other messages Unity
            // sends are not.
            Send("Update");
            foreach (Routine r in routines.ToList())
            {
                r.wait -= Time.deltaTime;
                if (r.wait <= 0 && live && routines.Contains(r))
                    Step(r);
            }
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        // The clip last played, for the host and tests to read.
        public AudioClip lastPlayed;

        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where it turns false when a clip that
        /// does not loop ends.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            lastPlayed = clip;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            lastPlayed = oneShot;
        }

        public void Stop()
        {
            isPlaying = false;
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

    public class WaitForFixedUpdate
    {
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime = 0.02f;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)System.Math.Round(f);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static string loadedLevelName;
        /// <summary>
        /// Fixed at the LAN value unless set by hand, while Unity reports the device's actual
        /// connection.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // Set by the host: builds the named scene's objects.
        public static System.Action<string> sceneBuilder;
        internal static bool loading;

        /// <summary>
        /// Only logs the URL, and nothing is opened.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            Debug.Log("Quit");
        }

        /// <summary>
        /// Loads at once, before returning, unlike Unity, where the new level takes effect after
        /// the current frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject g in GameObject.all.Where(g => !g.kept && (object)g.transform.parent == null).ToList())
                Object.Destroy(g);
            loadedLevelName = name;
            loading = true;
            sceneBuilder(name);
            loading = false;
            foreach (GameObject g in GameObject.all.ToList())
                g.Refresh();
        }

        // One frame: Start, Update and the coroutines of every active script.
        public static void Frame()
        {
            // Every frame lasts the fixed step times timeScale, unlike Unity, where deltaTime is
            // the measured time since the last frame.
            Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
            foreach (MonoBehaviour b in GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                if (b.live)
                    b.Frame();
        }
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2 { x = v.x, y = v.y };
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color clear = new Color();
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
            return new Color { r = c.r / 255f, g = c.g / 255f, b = c.b / 255f, a = c.a / 255f };
        }
    }

    // Kept in a small text file in the working folder, so that coins and settings last between runs.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> prefs = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        static string Get(string key, object defaultValue)
        {
            string value;
            return prefs.TryGetValue(key, out value) ? value : System.Convert.ToString(defaultValue, CultureInfo.InvariantCulture);
        }

        static void Set(string key, object value)
        {
            prefs[key] = System.Convert.ToString(value, CultureInfo.InvariantCulture);
            // Each set rewrites the whole file at once, whereas Unity writes to disk on Save or on
            // quit.
            File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return int.Parse(Get(key, defaultValue));
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return float.Parse(Get(key, defaultValue), CultureInfo.InvariantCulture);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static void DeleteAll()
        {
            prefs.Clear();
            File.Delete(file);
        }
    }
}
