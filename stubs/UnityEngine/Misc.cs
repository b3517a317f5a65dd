// Stand-in for the Unity engine: Resources, TextAsset, PlayerPrefs, Input, Screen, GUI/GUILayout and small platform types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] m_bytes = new byte[0];
        public byte[] bytes { get { return m_bytes; } }
        public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
    }

    public static class Resources
    {
        internal static Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        /// <summary>Reads Host.ResourcesPath: a file whose name without extension matches; none gives null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = path + "|" + systemTypeInstance.FullName;
            Object cached;
            if (s_cache.TryGetValue(key, out cached) && cached) return cached;
            string file = FindFile(path);
            if (file == null) return null;
            string name = Path.GetFileNameWithoutExtension(file);
            Type type = systemTypeInstance;
            if (type == typeof(Object)) type = TypeFor(Path.GetExtension(file).ToLowerInvariant());
            Object o;
            if (type == typeof(TextAsset))
            {
                TextAsset t = new TextAsset();
                t.m_bytes = File.ReadAllBytes(file);
                o = t;
            }
            else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = new GameObject(name, false);
                if (type == typeof(GameObject)) o = prefab;
                else o = type == typeof(Transform) ? prefab.transform : prefab.AddComponent(type);
            }
            else if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
            else o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            s_cache[key] = o;
            return o;
        }

        static string FindFile(string path)
        {
            string dir = Path.Combine(Host.ResourcesPath, Path.GetDirectoryName(path) ?? "");
            string stem = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return null;
            foreach (string f in Directory.GetFiles(dir))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), stem, StringComparison.OrdinalIgnoreCase)
                    && !f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase))
                    return f;
            return null;
        }

        static Type TypeFor(string ext)
        {
            switch (ext)
            {
                case ".txt": case ".bytes": case ".json": case ".xml": case ".csv": case ".html": case ".htm": case ".yaml":
                    return typeof(TextAsset);
                case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": case ".bmp": case ".gif":
                    return typeof(Texture2D);
                case ".wav": case ".mp3": case ".ogg": case ".aif": case ".aiff":
                    return typeof(AudioClip);
                case ".mat": return typeof(Material);
                case ".anim": return typeof(AnimationClip);
                default: return typeof(GameObject);
            }
        }
    }

    /// <summary>Kept in memory; Save writes them to PlayerPrefs.json in Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> s_prefs;

        static Dictionary<string, int> Prefs
        {
            get
            {
                if (s_prefs == null)
                    s_prefs = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, int>();
                return s_prefs;
            }
        }
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        public static int GetInt(string key) { int v; return Prefs.TryGetValue(key, out v) ? v : 0; }
        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs)); }
    }

    public enum KeyCode
    {
        None = 0, Return = 13, Escape = 27, Home = 278
    }

    /// <summary>No keys are pressed unless a test sets them; a set key lasts one frame.</summary>
    public static class Input
    {
        static HashSet<KeyCode> s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }
        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }

        /// <summary>For tests: the key reads as pressed down during the next (or current) frame.</summary>
        public static void SetKeyDown(KeyCode key) { s_down.Add(key); }
        /// <summary>For tests: the key reads as released during the next (or current) frame.</summary>
        public static void SetKeyUp(KeyCode key) { s_up.Add(key); }

        internal static void EndFrame() { s_down.Clear(); s_up.Clear(); }
        internal static void Reset() { EndFrame(); mousePosition = Vector3.zero; }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 960 by 640 in this stub. Unity reports the current screen or window
        /// size, which can vary by device and can change while running.
        /// </summary>
        public static int width { get { return 960; } }
        public static int height { get { return 640; } }
        public static int sleepTimeout { get; set; }
    }

    public static class GUI
    {
        /// <summary>For tests: the label of the button that GUI.Button reports clicked during the next frame.</summary>
        public static string ClickedButton;

        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static bool Button(Rect position, string text) { return text != null && text == ClickedButton; }
        /// <summary>
        /// The text comes back unchanged and maxLength is ignored. Unity draws the field and
        /// returns the text as the user edited it.
        /// </summary>
        public static string TextField(Rect position, string text, int maxLength) { return text; }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public sealed class GUILayoutOption { }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        /// <summary>
        /// These GUILayout calls lay out and draw nothing. Unity places each control inside the
        /// current area and vertical group.
        /// </summary>
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void Space(float pixels) { }
    }

    public class AndroidJavaObject : IDisposable
    {
        // The Java class is a stand-in class of the same full name in the Plugins assembly.
        private readonly Type m_class;

        /// <summary>
        /// The constructor arguments are ignored and no instance is made. Unity passes them to the
        /// Java class's constructor.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { m_class = Type.GetType(className + ", Plugins"); }
        public void CallStatic(string methodName, params object[] args) { CallStatic<object>(methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            System.Reflection.MethodInfo m = m_class == null ? null : m_class.GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            // A missing method is only logged, and the default of T is returned. Unity throws an
            // AndroidJavaException instead.
            if (m == null) { Debug.LogError("AndroidJavaException: no method " + methodName); return default(T); }
            return (T)m.Invoke(null, args);
        }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public class AssetBundle : Object
    {
        /// <summary>
        /// This does nothing in this stub. Unity frees the bundle's data and, when the flag is
        /// true, also destroys the objects loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public sealed class WWW
    {
        /// <summary>
        /// The url is ignored and nothing is fetched. Unity starts downloading it when the object
        /// is made.
        /// </summary>
        public WWW(string url) { }
    }
}
