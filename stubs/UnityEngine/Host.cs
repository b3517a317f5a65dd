// Stand-in for the Unity engine: the player loop (Host), messages, coroutines, Invoke, Destroy, Instantiate and levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's part of the engine: the frame loop and level switching, for player/ and the tests.</summary>
    public static class Host
    {
        internal static List<GameObject> s_objects = new List<GameObject>();
        internal static List<MonoBehaviour> s_starts = new List<MonoBehaviour>();
        internal static List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static List<Invocation> s_invokes = new List<Invocation>();
        internal static List<KeyValuePair<Object, double>> s_destroys = new List<KeyValuePair<Object, double>>();
        internal static Dictionary<string, int> s_levels = new Dictionary<string, int>();
        internal static string s_pendingLevel;
        internal static bool s_inFrame, s_atEndOfFrame, s_quitSent;

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;
        /// <summary>The folder Resources.Load reads.</summary>
        public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>
        /// Unlike Unity's clock, game time here is the frame count times a fixed 1/30 s and never
        /// follows real time, so after 45 frames it is 1.5 s.
        /// </summary>
        internal static double Now { get { return Time.s_frame * Time.Step; } }

        internal class Invocation
        {
            public MonoBehaviour target; public string method; public double due; public int frame;
            public Invocation(MonoBehaviour t, string m, float delay)
            {
                target = t; method = m; due = Now + delay; frame = Time.s_frame;
            }
        }

        /// <summary>Runs one frame of 1/30 s.</summary>
        public static void Frame()
        {
            s_inFrame = true;
            try
            {
                Time.s_frame++;
                RunStarts();
                foreach (Behaviour b in Behaviours())
                    if (Runs(b) && (!(b is MonoBehaviour) || ((MonoBehaviour)b).m_started))
                    {
                        b.EngineUpdate();
                        Call(b, "Update");
                    }
                RunInvokes();
                foreach (Coroutine c in s_coroutines.ToArray())
                    if (!c.m_done && c.m_waitFor == null && !c.m_waitEnd && Time.s_frame >= c.m_readyFrame
                        && (c.m_waitUntil < 0 || Now >= c.m_waitUntil - 1e-6))
                        Step(c);
                foreach (MonoBehaviour b in Scripts()) if (Runs(b) && b.m_started) Call(b, "LateUpdate");
                // OnGUI runs once per frame here, while Unity calls it once per GUI event, usually
                // several times a frame.
                foreach (MonoBehaviour b in Scripts()) if (Runs(b)) Call(b, "OnGUI");
                s_atEndOfFrame = true;
                foreach (Coroutine c in s_coroutines.ToArray())
                    if (!c.m_done && c.m_waitEnd && Time.s_frame >= c.m_readyFrame) Step(c);
                foreach (KeyValuePair<Object, double> d in s_destroys.ToArray())
                    if (Now >= d.Value - 1e-6) { s_destroys.Remove(d); DestroyNow(d.Key); }
                // OnApplicationQuit goes out once, at the end of the frame in which Quit was
                // asked. Frame still runs later frames after that, whereas a Unity player would
                // stop.
                if (QuitRequested && !s_quitSent)
                {
                    s_quitSent = true;
                    foreach (MonoBehaviour b in Scripts()) if (b.m_gameObject.Live) Call(b, "OnApplicationQuit");
                }
            }
            finally
            {
                s_inFrame = s_atEndOfFrame = false;
                Input.EndFrame();
                GUI.ClickedButton = null;
            }
            if (s_pendingLevel != null)
            {
                string level = s_pendingLevel;
                s_pendingLevel = null;
                LoadLevel(level);
            }
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        /// <summary>What Application.LoadLevel does, now: destroys what is not DontDestroyOnLoad, sends OnLevelWasLoaded.</summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject go in s_objects.ToArray())
                if (go.m_transform.m_parent == null && !go.m_dontDestroy) DestroyNow(go);
            int index;
            // Unlike Unity, no objects come from the level. Its index is the order in which its
            // name was first loaded here (first 0, then 1), not a build-settings index.
            if (!s_levels.TryGetValue(name, out index)) s_levels[name] = index = s_levels.Count;
            Application.s_loadedLevelName = name;
            foreach (MonoBehaviour b in Scripts())
                if (b.m_gameObject.Live) CallMethod(b, "OnLevelWasLoaded", index, true);
        }

        /// <summary>For tests: destroys every object (DontDestroyOnLoad ones too), resets Time, Input and the level.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_objects.ToArray()) if (go.m_transform.m_parent == null) DestroyNow(go);
            s_objects.Clear(); s_starts.Clear(); s_coroutines.Clear(); s_invokes.Clear(); s_destroys.Clear();
            s_pendingLevel = null;
            s_inFrame = s_atEndOfFrame = s_quitSent = false;
            QuitRequested = false;
            Time.s_frame = 0;
            Input.Reset();
            GUI.ClickedButton = null;
            Application.s_loadedLevelName = "";
            Resources.s_cache.Clear();
            PlayerPrefs.s_prefs = null;
        }

        // ---- internals ----

        static List<Behaviour> Behaviours()
        {
            List<Behaviour> r = new List<Behaviour>();
            foreach (GameObject go in s_objects.ToArray())
                if (go.Live)
                    foreach (Component c in go.m_components) if (c is Behaviour) r.Add((Behaviour)c);
            return r;
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> r = new List<MonoBehaviour>();
            foreach (Behaviour b in Behaviours()) if (b is MonoBehaviour) r.Add((MonoBehaviour)b);
            return r;
        }

        static bool Runs(Behaviour b) { return !b.m_destroyed && b.m_enabled && b.m_gameObject.Live; }

        static void RunStarts()
        {
            for (int round = 0; round < 100 && s_starts.Count > 0; round++)
            {
                bool any = false;
                foreach (MonoBehaviour b in s_starts.ToArray())
                {
                    if (b.m_destroyed || b.m_started) { s_starts.Remove(b); continue; }
                    if (!Runs(b)) continue;
                    s_starts.Remove(b);
                    b.m_started = true;
                    any = true;
                    object r = Call(b, "Start");
                    if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r);
                }
                if (!any) break;
            }
        }

        static void RunInvokes()
        {
            foreach (Invocation i in s_invokes.ToArray())
            {
                if (i.target.m_destroyed) { s_invokes.Remove(i); continue; }
                if (Now < i.due - 1e-6 || i.frame >= Time.s_frame) continue;
                s_invokes.Remove(i);
                if (Find(i.target.GetType(), i.method, 0) == null)
                    Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
                else Call(i.target, i.method);
            }
        }

        // ---- messages ----

        static Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int paramCount)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + paramCount;
            MethodInfo m;
            if (s_methods.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == paramCount && !mi.ContainsGenericParameters) { m = mi; break; }
            s_methods[key] = m;
            return m;
        }

        /// <summary>Calls a parameterless message; exceptions are logged, as Unity does.</summary>
        internal static object Call(Component target, string name)
        {
            if (!(target is MonoBehaviour)) return null;
            MethodInfo m = Find(target.GetType(), name, 0);
            return m == null ? null : Invoke(target, m, null);
        }

        /// <summary>Calls a method by name with one argument, or with none if it takes none.</summary>
        internal static object CallMethod(MonoBehaviour target, string name, object arg, bool hasArg)
        {
            MethodInfo m1 = Find(target.GetType(), name, 1), m0 = Find(target.GetType(), name, 0);
            if (m1 != null && (hasArg || m0 == null)) return Invoke(target, m1, new object[] { ArgFor(m1, arg) });
            if (m0 != null) return Invoke(target, m0, null);
            return null;
        }

        static object ArgFor(MethodInfo m, object arg)
        {
            Type p = m.GetParameters()[0].ParameterType;
            if (arg == null && p.IsValueType) return Activator.CreateInstance(p);
            return arg;
        }

        static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        internal static void SendMessage(GameObject[] targets, string name, object arg, SendMessageOptions options)
        {
            bool received = false;
            foreach (GameObject go in targets)
            {
                if (!go.Live) continue;
                foreach (Component c in go.m_components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || b.m_destroyed) continue;
                    if (Find(b.GetType(), name, 1) == null && Find(b.GetType(), name, 0) == null) continue;
                    received = true;
                    object r = CallMethod(b, name, arg, arg != null);
                    if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        // ---- activation ----

        internal static void CollectTree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform t in go.m_transform.m_children.ToArray()) CollectTree(t.gameObject, into);
        }

        /// <summary>Applies a change that can switch objects on or off, then sends Awake/OnEnable or OnDisable.</summary>
        internal static void ChangeActivation(GameObject root, Action change)
        {
            List<GameObject> tree = new List<GameObject>();
            CollectTree(root, tree);
            bool[] before = new bool[tree.Count];
            for (int i = 0; i < tree.Count; i++) before[i] = tree[i].Live;
            change();
            for (int i = 0; i < tree.Count; i++)
            {
                GameObject go = tree[i];
                bool now = go.Live;
                if (now && !before[i])
                    foreach (Component c in go.m_components.ToArray()) { if (go.Live) Activate(c); }
                else if (!now && before[i])
                    foreach (Component c in go.m_components.ToArray()) Deactivate(c);
            }
        }

        internal static void Activate(Component c)
        {
            if (c.m_destroyed) return;
            if (!c.m_awoken) { c.m_awoken = true; Call(c, "Awake"); }
            Behaviour b = c as Behaviour;
            if (b != null && b.m_enabled && !b.m_destroyed && b.m_gameObject.Live) { Call(b, "OnEnable"); b.EngineEnable(); }
        }

        static void Deactivate(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b != null && b.m_enabled && b.m_awoken && !b.m_destroyed) Call(b, "OnDisable");
            if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
        }

        // ---- destroy ----

        internal static void DestroyNow(Object o)
        {
            if (!o) return;
            GameObject go = o as GameObject;
            if (go != null)
            {
                List<GameObject> tree = new List<GameObject>();
                CollectTree(go, tree);
                foreach (GameObject g in tree)
                {
                    bool live = g.Live;
                    foreach (Component c in g.m_components.ToArray()) if (live) Deactivate(c);
                    foreach (Component c in g.m_components.ToArray()) Finish(c);
                    g.m_destroyed = true;
                    s_objects.Remove(g);
                }
                Transform p = go.m_transform.m_parent;
                if (p != null) p.m_children.Remove(go.m_transform);
                return;
            }
            Component comp = o as Component;
            if (comp is Transform) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
            if (comp != null)
            {
                if (comp.m_gameObject != null && comp.m_gameObject.Live) Deactivate(comp);
                Finish(comp);
                if (comp.m_gameObject != null) comp.m_gameObject.m_components.Remove(comp);
                return;
            }
            o.m_destroyed = true;
        }

        static void Finish(Component c)
        {
            if (c.m_awoken && c.m_gameObject.m_inScene) Call(c, "OnDestroy");
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null) { b.StopAllCoroutines(); b.CancelInvoke(); }
            c.m_destroyed = true;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine();
            c.m_owner = owner;
            c.m_routine = routine;
            if (routine == null || owner.m_gameObject == null || !owner.m_gameObject.Live)
            {
                if (owner.m_gameObject != null)
                    Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                c.m_done = true;
                return c;
            }
            s_coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void Step(Coroutine c)
        {
            while (!c.m_done)
            {
                bool more;
                try { more = c.m_routine.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; }
                if (c.m_done) return;
                if (!more) { Stop(c); return; }
                object y = c.m_routine.Current;
                c.m_waitUntil = -1; c.m_waitEnd = false; c.m_waitFor = null;
                c.m_readyFrame = Time.s_frame + 1;
                if (y is WaitForSeconds) c.m_waitUntil = Now + ((WaitForSeconds)y).m_Seconds;
                else if (y is WaitForEndOfFrame)
                {
                    c.m_waitEnd = true;
                    c.m_readyFrame = s_inFrame && !s_atEndOfFrame ? Time.s_frame : Time.s_frame + 1;
                }
                else if (y is Coroutine)
                {
                    Coroutine w = (Coroutine)y;
                    if (w.m_done) continue;
                    c.m_waitFor = w;
                    w.m_waiters.Add(c);
                }
                return;
            }
        }

        internal static void Stop(Coroutine c)
        {
            if (c.m_done) return;
            c.m_done = true;
            s_coroutines.Remove(c);
            foreach (Coroutine w in c.m_waiters.ToArray())
                if (!w.m_done && w.m_waitFor == c) { w.m_waitFor = null; Step(w); }
            c.m_waiters.Clear();
        }

        // ---- instantiate ----

        internal static Object Instantiate(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object o = original.CloneObject();
                o.name = original.name + "(Clone)";
                return o;
            }
            if (go == null) go = comp.m_gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(go, null, map);
            clone.name = go.name + "(Clone)";
            Transform ct = clone.m_transform, ot = go.m_transform;
            ct.m_localPosition = place ? position : ot.position;
            ct.m_localRotation = place ? rotation : ot.rotation;
            ct.m_localScale = ot.m_localScale;
            foreach (KeyValuePair<object, object> p in map)
                if (p.Key is Component && !(p.Key is Transform))
                {
                    CopyFields(p.Key, p.Value, map, 0);
                    ((Component)p.Value).EngineAfterClone();
                }
            List<GameObject> tree = new List<GameObject>();
            CollectTree(clone, tree);
            foreach (GameObject g in tree)
                foreach (Component c in g.m_components.ToArray()) if (g.Live) Activate(c);
            return comp != null ? (Object)map[comp] : clone;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.name, true);
            dst.m_active = src.m_active;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            map[src.m_transform] = dst.m_transform;
            Transform t = dst.m_transform;
            t.m_localPosition = src.m_transform.m_localPosition;
            t.m_localRotation = src.m_transform.m_localRotation;
            t.m_localScale = src.m_transform.m_localScale;
            if (parent != null) { t.m_parent = parent; parent.m_children.Add(t); }
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.Attach(n);
                map[c] = n;
            }
            foreach (Transform child in src.m_transform.m_children) CloneTree(child.gameObject, t, map);
            return dst;
        }

        // Copies what Unity serializes: public and [SerializeField] fields (all fields of the engine's own
        // components), object references into the cloned hierarchy re-pointed to their clones.
        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    if (!engine && (f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)
                        || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map, depth, engine));
                }
            }
        }

        static object Remap(object v, Dictionary<object, object> map, int depth, bool engine)
        {
            if (v == null) return null;
            object mapped;
            if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
            Type t = v.GetType();
            if (v is Array)
            {
                Array a = (Array)((Array)v).Clone();
                if (a.Rank == 1 && !t.GetElementType().IsPrimitive)
                    for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map, depth, engine), i);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList l = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) l.Add(Remap(e, map, depth, engine));
                return l;
            }
            if (!engine && t.IsClass && t != typeof(string) && t.IsDefined(typeof(SerializableAttribute), false) && depth < 7
                && !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
            {
                object n = Activator.CreateInstance(t);
                CopyFields(v, n, map, depth + 1);
                return n;
            }
            return v;
        }
    }

    public static class Time
    {
        internal const double Step = 1.0 / 30.0;
        internal static int s_frame;
        /// <summary>
        /// deltaTime is always the fixed 1/30 s step, however long a frame took or whatever
        /// targetFrameRate holds, where Unity measures it.
        /// </summary>
        public static float deltaTime { get { return (float)Step; } }
        public static float time { get { return (float)Host.Now; } }
        /// <summary>
        /// realtimeSinceStartup equals Time.time here, so it moves only with frames, unlike
        /// Unity's, which follows the real clock.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)Host.Now; } }
    }

    public static class Application
    {
        internal static string s_loadedLevelName = "";
        static string s_persistentDataPath;

        /// <summary>The last url given to OpenURL (nothing is opened).</summary>
        public static string OpenedURL;

        public static string loadedLevelName { get { return s_loadedLevelName; } }
        /// <summary>
        /// The frame length stays Time.Step whatever runInBackground and targetFrameRate hold.
        /// </summary>
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Switches at the end of the current frame, or at once when called outside a frame.</summary>
        public static void LoadLevel(string name)
        {
            if (Host.s_inFrame) Host.s_pendingLevel = name;
            else Host.LoadLevel(name);
        }
        public static void Quit() { Host.QuitRequested = true; }
        public static void OpenURL(string url) { OpenedURL = url; }

        /// <summary>A folder of the user's, created on first use; tests may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (s_persistentDataPath == null)
                    s_persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EvdeRoClient");
                // CreateDirectory runs on every read, so a folder deleted between reads is made
                // again.
                Directory.CreateDirectory(s_persistentDataPath);
                return s_persistentDataPath;
            }
            // Unlike Unity's read-only property, this one can be set, and setting it also sets
            // PlayerPrefs.s_prefs to null.
            set { s_persistentDataPath = value; PlayerPrefs.s_prefs = null; }
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Logs go to the console: plain ones to standard output, and warnings, errors and
        /// exceptions to standard error with a prefix. No stack trace is added, as Unity's log
        /// would add.
        /// </summary>
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
    }
}
