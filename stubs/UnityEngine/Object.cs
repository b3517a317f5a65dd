// Stand-in for the Unity engine: Object, GameObject, Component and Transform (hierarchy, components, cloning).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;
        internal int m_id = ++s_nextId;
        internal bool m_destroyed;
        string m_name = "";

        public virtual string name { get { return m_name; } set { m_name = value; } }
        public int GetInstanceID() { return m_id; }

        static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && m_destroyed); }
        public override int GetHashCode() { return m_id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original) { return Host.Instantiate(original, false, Vector3.zero, Quaternion.identity); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Instantiate(original, true, position, rotation); }
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Host.s_destroys.Add(new KeyValuePair<Object, double>(obj, Host.Now + t)); }
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        public static void DestroyImmediate(Object obj) { Host.DestroyNow(obj); }
        /// <summary>
        /// allowDestroyingAssets is ignored, so objects loaded by Resources.Load are destroyed too.
        /// Unity refuses to destroy an asset unless this flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { Host.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
            if (go) go.transform.root.gameObject.m_dontDestroy = true;
        }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Host.s_objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_components) if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found.ToArray();
        }

        internal Object CloneObject()
        {
            Object o = (Object)MemberwiseClone();
            o.m_id = ++s_nextId;
            o.m_destroyed = false;
            return o;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_active = true;
        internal bool m_inScene;      // false for prefabs loaded by Resources.Load: no messages, not found
        internal bool m_dontDestroy;

        public GameObject() : this("New Game Object", true) { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            m_inScene = inScene;
            m_transform = new Transform();
            Attach(m_transform);
            if (inScene) Host.s_objects.Add(this);
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            if (m_inScene && c is MonoBehaviour) Host.s_starts.Add((MonoBehaviour)c);
        }

        // alive, in the scene and active: gets messages
        internal bool Live { get { return m_inScene && !m_destroyed && activeInHierarchy; } }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy
        {
            get { return m_active && (m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            Host.ChangeActivation(this, delegate { m_active = value; });
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return m_transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && !req.IsAbstract && GetComponent(req) == null) AddComponent(req);
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (Live) Host.Activate(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components) if (!c.m_destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public Component[] GetComponents(Type type)
        {
            List<Component> r = new List<Component>();
            foreach (Component c in m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) r.Add(c);
            return r.ToArray();
        }
        public T[] GetComponents<T>() { return Cast<T>(GetComponents(typeof(T))); }

        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform t in m_transform.m_children.ToArray())
            {
                c = t.gameObject.GetComponentInChildren(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> r = new List<Component>();
            CollectInChildren(type, includeInactive, r);
            return r.ToArray();
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Cast<T>(GetComponentsInChildren(typeof(T), includeInactive)); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        void CollectInChildren(Type type, bool includeInactive, List<Component> r)
        {
            if (!includeInactive && !activeInHierarchy) return;
            r.AddRange(GetComponents(type));
            foreach (Transform t in m_transform.m_children.ToArray()) t.gameObject.CollectInChildren(type, includeInactive, r);
        }
        internal static T[] Cast<T>(Component[] cs)
        {
            T[] r = new T[cs.Length];
            for (int i = 0; i < cs.Length; i++) r[i] = (T)(object)cs[i];
            return r;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            Host.SendMessage(new GameObject[] { this }, methodName, value, options);
        }
        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            List<GameObject> gos = new List<GameObject>();
            for (Transform t = m_transform; t != null; t = t.m_parent) gos.Add(t.gameObject);
            Host.SendMessage(gos.ToArray(), methodName, value, options);
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            List<GameObject> gos = new List<GameObject>();
            Host.CollectTree(this, gos);
            Host.SendMessage(gos.ToArray(), methodName, parameter, options);
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public static GameObject Find(string name)
        {
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in Host.s_objects.ToArray())
                {
                    if (go.m_transform.m_parent != null || go.name != rootName) continue;
                    Transform t = slash < 0 ? go.m_transform : go.m_transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in Host.s_objects.ToArray())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;
        internal bool m_awoken;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject != null ? m_gameObject.m_transform : null; } }
        public override string name
        {
            get { return m_gameObject != null ? m_gameObject.name : base.name; }
            set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; }
        }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }

        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_gameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName) { m_gameObject.SendMessageUpwards(methodName); }
        public void SendMessageUpwards(string methodName, object value) { m_gameObject.SendMessageUpwards(methodName, value); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { m_gameObject.SendMessageUpwards(methodName, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessageUpwards(methodName, value, options); }
        public void BroadcastMessage(string methodName) { m_gameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { m_gameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { m_gameObject.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_gameObject.BroadcastMessage(methodName, parameter, options); }

        public Animation animation { get { return m_gameObject.animation; } }
        public Renderer renderer { get { return m_gameObject.renderer; } }
        public Collider collider { get { return m_gameObject.collider; } }

        // engine-side hooks for the stand-in's own components
        internal virtual void EngineEnable() { }
        internal virtual void EngineUpdate() { }
        internal virtual void EngineAfterClone() { }
    }

    public class Transform : Component, IEnumerable
    {
        internal Vector3 m_localPosition;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;
        internal Transform m_parent;
        internal List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
        public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { m_localRotation = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return m_parent != null ? m_parent.TransformPoint(m_localPosition) : m_localPosition; }
            set { m_localPosition = m_parent != null ? m_parent.InverseTransformPoint(value) : value; }
        }
        public Quaternion rotation
        {
            get { return m_parent != null ? m_parent.rotation * m_localRotation : m_localRotation; }
            set { m_localRotation = m_parent != null ? Quaternion.Inverse(m_parent.rotation) * value : value; }
        }
        public Vector3 lossyScale { get { return m_parent != null ? Vector3.Scale(m_parent.lossyScale, m_localScale) : m_localScale; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Transform parent { get { return m_parent; } set { SetParent(value); } }
        // keeps the world position, rotation and scale, as the parent setter does in Unity
        void SetParent(Transform p)
        {
            if (p == m_parent) return;
            for (Transform t = p; t != null; t = t.m_parent)
                if (t == this) { Debug.LogError("Cannot make " + name + " a child of its own descendant"); return; }
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            Host.ChangeActivation(gameObject, delegate
            {
                if (m_parent != null) m_parent.m_children.Remove(this);
                m_parent = p;
                if (p != null) p.m_children.Add(this);
            });
            position = pos;
            rotation = rot;
            Vector3 ps = p != null ? p.lossyScale : Vector3.one;
            m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
        }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index) { return m_children[index]; }
        public void DetachChildren() { foreach (Transform c in m_children.ToArray()) c.parent = null; }
        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.m_children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string name) { return Find(name); }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, p);
            return m_parent != null ? m_parent.TransformPoint(v) : v;
        }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (m_parent != null) p = m_parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_localRotation) * (p - m_localPosition);
            return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public void Translate(Vector3 translation) { position += TransformDirection(translation); }
        public void Rotate(Vector3 eulerAngles) { m_localRotation = m_localRotation * Quaternion.Euler(eulerAngles); }
        // the old API: angle in radians, around a local axis
        public void RotateAroundLocal(Vector3 axis, float angle) { m_localRotation = m_localRotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis); }
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d);
        }
    }
}
