/*
 * Wraps a native pair made of an int key and a bool value, reached through swigCPtr. The public
 * constructor creates and owns the native pair, and Dispose or the finalizer deletes it once when
 * owned. Both properties read and write the native fields directly, with no pending-exception
 * check.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairBool : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// Decides whether Dispose deletes the native pair; it is false when the pointer came in
        /// from native code that keeps ownership.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairBool(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairBool() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairBool(), true) {
        }
        
        /// <summary>
        /// A null argument becomes a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairBool obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairBool() {
            Dispose();
        }
        
        /// <summary>
        /// The lock and the cleared flag together keep the native pair from being deleted twice,
        /// even when Dispose and the finalizer both run.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairBool(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairBool_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairBool_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        public bool Value {
            set {
                // The bool is handed straight to the native setter.
                EvdeRoCorePINVOKE.SIntKeyValuePairBool_Value_set(swigCPtr, value);
            } 
            get {
                bool ret = EvdeRoCorePINVOKE.SIntKeyValuePairBool_Value_get(swigCPtr);
                return ret;
            } 
        }

    }

}
