/*
 * Wraps a native pair made of an int key and a float value, reached through swigCPtr. The public
 * constructor allocates the native pair and owns it, and Dispose, or the finalizer as a fallback,
 * frees it once when owned. Key and Value forward each read and write to EvdeRoCorePINVOKE without
 * a pending-exception check.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairFloat : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// True only for wrappers that created or adopted the native pair; it controls whether
        /// Dispose deletes it.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairFloat(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairFloat() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairFloat(), true) {
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairFloat obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairFloat() {
            Dispose();
        }
        
        /// <summary>
        /// Dispose can be called more than once; after the first call the handle is zero, so
        /// nothing further is deleted.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairFloat(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairFloat_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairFloat_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        /// <summary>
        /// The float goes to native code unchanged, and the getter returns what the native field
        /// holds.
        /// </summary>
        public float Value {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairFloat_Value_set(swigCPtr, value);
            } 
            get {
                float ret = EvdeRoCorePINVOKE.SIntKeyValuePairFloat_Value_get(swigCPtr);
                return ret;
            } 
        }

    }

}
