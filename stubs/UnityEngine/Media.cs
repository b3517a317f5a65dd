// Stand-in for the Unity engine: animation, audio, camera, renderers, meshes, materials, textures, particles and colliders.
// They keep the state they are given and draw or play nothing; an animation's time runs with the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationClip : Object
    {
        internal List<AnimationEvent> m_events = new List<AnimationEvent>();
        /// <summary>Seconds; a blank clip has length 0.</summary>
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
        public void AddEvent(AnimationEvent evt) { m_events.Add(evt); }
    }

    public sealed class AnimationEvent
    {
        public string functionName = "";
        public float time;
    }

    public sealed class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; wrapMode = clip.wrapMode; }
        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip.length; } }
        public float normalizedTime
        {
            get { return clip.length > 0f ? time / clip.length : (enabled ? 0f : 1f); }
            set { time = value * clip.length; }
        }
    }

    /// <summary>Play marks a clip playing; its time advances each frame until it reaches its end or Stop is called.</summary>
    public class Animation : Behaviour, IEnumerable
    {
        internal List<AnimationState> m_states = new List<AnimationState>();
        AnimationClip m_clip;

        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public AnimationClip clip
        {
            get { return m_clip; }
            set { m_clip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); }
        }
        public AnimationState this[string name]
        {
            get { foreach (AnimationState s in m_states) if (s.name == name) return s; return null; }
        }
        public void AddClip(AnimationClip clip, string newName)
        {
            m_states.RemoveAll(s => s.name == newName);
            m_states.Add(new AnimationState(clip, newName));
        }
        public IEnumerator GetEnumerator() { return m_states.ToArray().GetEnumerator(); }

        public bool isPlaying { get { foreach (AnimationState s in m_states) if (s.enabled) return true; return false; } }

        public bool Play() { return Play(m_clip != null ? m_clip.name : "", PlayMode.StopSameLayer); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        /// <summary>An unknown name plays a blank clip of length 0.</summary>
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState st = this[animation];
            if (st == null)
            {
                AnimationClip c = new AnimationClip();
                c.name = animation;
                AddClip(c, animation);
                st = this[animation];
            }
            // Every other playing state is stopped and rewound whatever the mode. Unity's
            // StopSameLayer stops only states on the same layer, and this stub has no layers.
            foreach (AnimationState s in m_states) if (s != st && s.enabled) { s.enabled = false; s.time = 0f; }
            st.enabled = true;
            // This always returns true, even for a name that had no clip. Unity does not add a
            // clip here; for an unknown name it returns false and plays nothing.
            return true;
        }
        /// <summary>
        /// The switch happens at once, and fadeLength is ignored. Unity blends the two animations
        /// over fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        public void Stop() { foreach (AnimationState s in m_states) { s.enabled = false; s.time = 0f; } }
        public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; }
        /// <summary>
        /// This does nothing in this stub. Unity's Sample applies the current state of every
        /// enabled animation to the object at once.
        /// </summary>
        public void Sample() { }

        internal override void EngineEnable() { if (playAutomatically && m_clip != null && !isPlaying) Play(); }

        internal override void EngineUpdate()
        {
            foreach (AnimationState s in m_states.ToArray())
            {
                if (!s.enabled) continue;
                float len = s.clip.length, old = s.time, now = old + Time.deltaTime * s.speed;
                WrapMode wrap = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
                bool ended = s.speed >= 0f ? now >= len : now <= 0f;
                if (ended && wrap != WrapMode.Loop && wrap != WrapMode.PingPong && wrap != WrapMode.ClampForever)
                    now = s.speed >= 0f ? len : 0f;
                foreach (AnimationEvent e in s.clip.m_events.ToArray())
                {
                    bool hit = s.speed >= 0f ? (e.time > old || (old == 0f && e.time == 0f)) && e.time <= now
                                             : e.time < old && e.time >= now;
                    if (hit && !string.IsNullOrEmpty(e.functionName))
                        gameObject.SendMessage(e.functionName, null, SendMessageOptions.DontRequireReceiver);
                }
                if (!ended || wrap == WrapMode.ClampForever) s.time = now;
                else if (wrap == WrapMode.Loop || wrap == WrapMode.PingPong) s.time = len > 0f ? Mathf.Repeat(now, len) : 0f;
                else if (s.time == old) { s.enabled = false; s.time = 0f; } // an event that played it again keeps it
            }
        }

        internal override void EngineAfterClone()
        {
            List<AnimationState> states = new List<AnimationState>();
            foreach (AnimationState s in m_states)
            {
                AnimationState n = new AnimationState(s.clip, s.name);
                n.speed = s.speed; n.wrapMode = s.wrapMode; n.time = s.time; n.enabled = s.enabled;
                states.Add(n);
            }
            m_states = states;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    /// <summary>Plays nothing; isPlaying holds from Play until Stop.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        /// <summary>
        /// The delay argument is ignored, so isPlaying turns true at once. Unity's overload waits
        /// the given number of samples before playback starts.
        /// </summary>
        public void Play(ulong delay) { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera", or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.s_objects.ToArray())
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                        foreach (Component c in go.m_components)
                            if (c is Camera && ((Camera)c).enabled && !c.m_destroyed) return (Camera)c;
                return null;
            }
        }
        /// <summary>The enabled cameras on active objects.</summary>
        public static Camera[] allCameras
        {
            get
            {
                List<Camera> r = new List<Camera>();
                foreach (Object o in FindObjectsOfType(typeof(Camera))) if (((Camera)o).enabled) r.Add((Camera)o);
                return r.ToArray();
            }
        }
        public bool orthographic { get; set; }
        public bool isOrthoGraphic { get { return orthographic; } set { orthographic = value; } }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public int cullingMask { get; set; } = -1;
        public float pixelWidth { get { return Screen.width; } }
        public float pixelHeight { get { return Screen.height; } }
        public float aspect { get { return pixelWidth / pixelHeight; } }

        float HalfHeight(float z) { return orthographic ? orthographicSize : Math.Abs(z) * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

        public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z); }
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            float h = HalfHeight(p.z);
            Vector3 local = new Vector3((p.x - 0.5f) * 2f * h * aspect, (p.y - 0.5f) * 2f * h, p.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float h = HalfHeight(local.z);
            if (h == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / (2f * h * aspect) + 0.5f, local.y / (2f * h) + 0.5f, local.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) { Vector3 v = WorldToViewportPoint(p); return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z); }
    }

    public class Renderer : Component
    {
        Material m_material;
        public bool enabled { get; set; } = true;
        public Material material
        {
            // The first read creates a blank material with default values. Unity instead copies
            // the renderer's shared material with all its properties.
            get { if (m_material == null) { m_material = new Material(); m_material.name = name + " (Instance)"; } return m_material; }
            set { m_material = value; }
        }
    }

    public class MeshRenderer : Renderer { }
    public class TrailRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        internal Vector3[] m_positions = new Vector3[0];
        internal float m_startWidth = 1f, m_endWidth = 1f;
        public void SetVertexCount(int count) { Array.Resize(ref m_positions, Math.Max(0, count)); }
        public void SetPosition(int index, Vector3 position) { m_positions[index] = position; }
        public void SetWidth(float start, float end) { m_startWidth = start; m_endWidth = end; }
    }

    public class MeshFilter : Component
    {
        Mesh m_mesh;
        public Mesh mesh { get { if (m_mesh == null) m_mesh = new Mesh(); return m_mesh; } set { m_mesh = value; } }
    }

    public sealed class Mesh : Object
    {
        /// <summary>
        /// The getter returns the stored array itself, so writing into it changes the mesh. Unity's
        /// getter returns a copy, which must be assigned back.
        /// </summary>
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int vertexCount { get { return vertices == null ? 0 : vertices.Length; } }
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
    }

    public class Material : Object
    {
        Dictionary<string, float> m_floats = new Dictionary<string, float>();
        Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>(), m_scales = new Dictionary<string, Vector2>();
        internal Material() { }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
        public void SetFloat(string propertyName, float value) { m_floats[propertyName] = value; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { m_offsets[propertyName] = offset; }
        Vector2 GetTextureOffset(string propertyName) { Vector2 v; return m_offsets.TryGetValue(propertyName, out v) ? v : new Vector2(0f, 0f); }
        public void SetTextureScale(string propertyName, Vector2 scale) { m_scales[propertyName] = scale; }
        Vector2 GetTextureScale(string propertyName) { Vector2 v; return m_scales.TryGetValue(propertyName, out v) ? v : new Vector2(1f, 1f); }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        internal Texture2D() { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float time { get; set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        /// <summary>
        /// Clear and Emit do nothing in this stub. Unity's Clear removes the live particles, and
        /// Emit spawns count new ones.
        /// </summary>
        public void Clear() { }
        public void Emit(int count) { }
    }

    public class ParticleEmitter : Component
    {
        /// <summary>
        /// This does nothing in this stub. Unity removes all particles the emitter has spawned.
        /// </summary>
        public void ClearParticles() { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
}
