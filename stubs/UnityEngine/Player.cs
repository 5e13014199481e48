// Stand-in for the Unity engine's player loop and runtime services (Time, Input, Debug,
// PlayerPrefs, Application, ScreenCapture, WaitForSeconds, SceneManager). The engine is not
// rebuilt: Player runs frames at 60 a second of real time, calls Awake, Start, Update and
// FixedUpdate (every 0.02 s of scaled time), Invoke timers and coroutines, moves rigidbodies by
// their wheels and velocity and builds scenes with the builders a host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Deltas and rigidbody physics are not rebuilt here: each frame adds timeScale/60 of scaled
    /// time, whatever real time passed, unlike Unity, which measures each frame's length. Six
    /// frames at timeScale 1 give 0.1 s, which holds five 0.02 s FixedUpdate steps.
    /// </summary>
    public static class Player
    {
        internal class Timer { public MonoBehaviour owner; public string method; public float due; public int frame; }

        /// <summary>Where log lines go.</summary>
        public static Action<string> Output = Console.WriteLine;
        public static bool QuitRequested { get; internal set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Timer> invokes = new List<Timer>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static bool loading;
        internal static int frame;
        private static float fixedTime;
        private static string pendingScene;

        public static string Scene { get; private set; }
        public static IEnumerable<GameObject> Objects => objects.FindAll(o => !o.destroyed);

        public static void Register(string scene, Action build) => scenes[scene] = build;

        /// <summary>Clears every object, stored preference, input and service state, as a new run of the game.</summary>
        public static void Reset()
        {
            objects.Clear(); destroyQueue.Clear(); invokes.Clear(); coroutines.Clear();
            frame = 0; fixedTime = 0; pendingScene = null; QuitRequested = false;
            Time.Reset(); Input.Reset(); PlayerPrefs.prefs.Clear();
            Social.Active = null;
            Purchasing.UnityPurchasing.Pays = false;
            GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
            GooglePlayGames.PlayGamesPlatform.instance = null;
        }

        /// <summary>Destroys the objects not kept by DontDestroyOnLoad and builds the named scene.</summary>
        public static void Load(string scene)
        {
            foreach (GameObject o in objects.ToArray()) if (!o.transform.root.gameObject.kept) Remove(o);
            Scene = scene;
            loading = true;
            scenes[scene]();
            loading = false;
            foreach (GameObject o in objects.ToArray()) if (o.transform.parent == null) AwakeTree(o);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0 && !QuitRequested; i--) Frame();
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour m in Live()) if (m.awoken && !m.started) { m.started = true; Call(m, "Start", null); }
            float frameDelta = Time.deltaTime;
            for (fixedTime += frameDelta; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
            {
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "FixedUpdate", null);
                foreach (GameObject o in objects.ToArray())
                {
                    Rigidbody body = o.destroyed || !o.activeInHierarchy ? null : o.GetComponent<Rigidbody>();
                    body?.Step(Time.fixedDeltaTime);
                }
            }
            Time.deltaTime = frameDelta;
            foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "Update", null);
            foreach (Timer t in invokes.ToArray())
            {
                if (t.frame < frame && t.due <= Time.time && invokes.Remove(t) && !t.owner.destroyed) Call(t.owner, t.method, null);
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (c.frame < frame && c.resumeAt <= Time.time) Step(c);
            }
            Input.EndFrame();
            foreach (Object o in destroyQueue.ToArray())
            {
                if (o is GameObject go) Remove(go);
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            destroyQueue.Clear();
            if (pendingScene != null) { string s = pendingScene; pendingScene = null; Load(s); }
        }

        /// <summary>Physics: obj enters the trigger of other.</summary>
        public static void Enter(GameObject obj, GameObject other) => obj.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());

        /// <summary>Physics: obj collides with other.</summary>
        public static void Hit(GameObject obj, GameObject other) =>
            obj.SendMessage("OnCollisionEnter", new Collision { collider = other.GetComponent<Collider>() });

        internal static void LoadLater(string scene) => pendingScene = scene;

        private static List<MonoBehaviour> Live()
        {
            var live = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
            {
                if (o.destroyed || !o.activeInHierarchy || destroyQueue.Contains(o)) continue;
                foreach (Component c in o.components) if (c is MonoBehaviour m && m.enabled) live.Add(m);
            }
            return live;
        }

        private static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            go.transform.parent?.children.Remove(go.transform);
            objects.Remove(go);
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour m && !m.awoken) { m.awoken = true; Call(m, "Awake", null); }
        }

        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy || loading) return;
            foreach (Component c in go.components.ToArray()) Awake(c);
            foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            bool wasLoading = loading;
            loading = true;
            var go = new GameObject(parent == null ? original.name + "(Clone)" : original.name) { tag = original.tag };
            go.SetActive(original.activeSelf);
            go.transform.parent = parent;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localRotation = original.transform.localRotation;
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component copy = c.CloneTo(go);
                if (copy is MonoBehaviour m) m.awoken = m.started = false;
                go.components.Add(copy);
            }
            foreach (Transform child in original.transform.children) Clone(child.gameObject, go.transform);
            loading = wasLoading;
            return go;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        private static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext()) { coroutines.Remove(c); return; }
            c.frame = frame;
            // Only WaitForSeconds sets a resume time. Any other yielded value resumes after one
            // frame, even a nested coroutine, whereas Unity waits for a yielded coroutine to
            // finish.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        /// <summary>Calls a method by name on a script or its base classes, private ones too, as the engine does.</summary>
        internal static object Call(MonoBehaviour m, string method, object[] args)
        {
            MethodInfo info = Method(m.GetType(), method, args?.Length ?? 0);
            try { return info?.Invoke(m, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal static MethodInfo Method(Type type, string method, int parameters)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo info in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (info.Name == method && info.GetParameters().Length == parameters) return info;
                }
            }
            return null;
        }
    }

    public static class Time
    {
        /// <summary>
        /// This is fixed at 0.02 s and cannot be set. Unity's Time.fixedDeltaTime has the same
        /// default but can be changed.
        /// </summary>
        internal const float fixedDeltaTime = 0.02f;
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// This returns the raw deltaTime, while Unity smooths it over recent frames.
        /// </summary>
        public static float smoothDeltaTime => deltaTime;
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1;

        internal static void Reset() { deltaTime = 0; time = 0; timeScale = 1; }
    }

    /// <summary>
    /// Only four key codes exist here, against Unity's full set of keys.
    /// </summary>
    public enum KeyCode { None, C, L, Escape }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        private static KeyCode down;
        private static Touch[] frameTouches = new Touch[0];

        public static Vector3 acceleration { get; private set; }
        public static int touchCount => frameTouches.Length;
        public static Touch[] touches => frameTouches;

        /// <summary>
        /// Only one key can be down at a time, since Press replaces the held key. Unity reports
        /// every key that is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => down == key && key != KeyCode.None;
        /// <summary>
        /// This is the same as GetKey, because a pressed key lasts a single frame. In Unity,
        /// GetKeyDown is true only in the frame the key goes down, while GetKey stays true as long
        /// as it is held.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => GetKey(key);

        /// <summary>The key is down for the next frame.</summary>
        public static void Press(KeyCode key) => down = key;

        /// <summary>The device's tilt on x from now on.</summary>
        public static void Tilt(float x) => acceleration = new Vector3(x, 0, 0);

        /// <summary>A touch begins at the screen point for the next frame.</summary>
        public static void Tap(float x, float y) => frameTouches = new[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Began } };

        internal static void EndFrame() { down = KeyCode.None; frameTouches = new Touch[0]; }
        internal static void Reset() { EndFrame(); acceleration = Vector3.zero; }
    }

    public static class Debug
    {
        public static void Log(object message) => Player.Output(message?.ToString() ?? "Null");
        internal static void LogException(Exception e) => Player.Output(e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());

        /// <summary>Lines are drawn in the editor's scene view only, which the player has not.</summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    /// <summary>
    /// Kept in memory while the game runs. The start reads them from one file under
    /// persistentDataPath and writes them back at its end, as the engine keeps them between launches.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        internal static string file => System.IO.Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        /// <summary>Each line of the file is a pref's type, key and value, separated by tabs.</summary>
        internal static void Read()
        {
            if (!System.IO.File.Exists(file)) return;
            foreach (string line in System.IO.File.ReadAllLines(file))
            {
                string[] part = line.Split('\t', 3);
                prefs[part[1]] = part[0] == "int" ? int.Parse(part[2], CultureInfo.InvariantCulture)
                    : part[0] == "float" ? float.Parse(part[2], CultureInfo.InvariantCulture) : (object)part[2];
            }
        }

        internal static void Write()
        {
            var lines = new List<string>();
            foreach (var pref in prefs)
            {
                string type = pref.Value is int ? "int" : pref.Value is float ? "float" : "string";
                lines.Add(type + "\t" + pref.Key + "\t" + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
            }
            System.IO.Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(file, lines);
        }

        public static void SetInt(string key, int value) => prefs[key] = value;
        public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static float GetFloat(string key) => prefs.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
    }

    public static class Application
    {
        /// <summary>The user's application data folder, as the engine's player uses on a desktop.</summary>
        public static string persistentDataPath => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AutoRacer");

        /// <summary>
        /// Unity closes the player here. This stub only logs the call and sets QuitRequested, which
        /// makes Run stop taking frames.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Player.QuitRequested = true;
        }
    }

    public static class ScreenCapture
    {
        /// <summary>The renderer is not rebuilt: the capture is reported, with no picture.</summary>
        public static void CaptureScreenshot(string filename) => Debug.Log("Screenshot captured: " + filename);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is loaded at the end of this frame.</summary>
        public static void LoadScene(string sceneName) => Player.LoadLater(sceneName);
    }
}
