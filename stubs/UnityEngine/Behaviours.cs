// Stand-in for the Unity engine: Behaviour, MonoBehaviour, coroutines, yield instructions and script attributes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (m_awoken && m_gameObject != null && m_gameObject.Live)
                {
                    if (value) { Host.Call(this, "OnEnable"); EngineEnable(); }
                    else Host.Call(this, "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_started;

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Host.s_coroutines.ToArray()) if (c.m_owner == this) Host.Stop(c);
        }

        /// <summary>
        /// Delays count in Host's fixed 1/30 s steps, so the method runs in the first later frame
        /// whose time reaches the delay, and never in the frame that called Invoke.
        /// </summary>
        public void Invoke(string methodName, float time) { Host.s_invokes.Add(new Host.Invocation(this, methodName, time)); }
        public void CancelInvoke() { Host.s_invokes.RemoveAll(i => i.target == this); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal bool m_done;
        internal int m_readyFrame;        // resume in this frame or later
        internal double m_waitUntil = -1; // WaitForSeconds
        internal bool m_waitEnd;          // WaitForEndOfFrame
        internal Coroutine m_waitFor;     // a nested coroutine
        internal List<Coroutine> m_waiters = new List<Coroutine>();
        internal Coroutine() { }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    /// <summary>
    /// In this stub only Host's Instantiate reads SerializeField: it copies a script's private
    /// fields into clones when they carry it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3)
        {
            m_Type0 = requiredComponent; m_Type1 = requiredComponent2; m_Type2 = requiredComponent3;
        }
    }
}
