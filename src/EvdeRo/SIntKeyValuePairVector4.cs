/*
 * Wraps a native pair made of an int key and a CVector4 value, reached through swigCPtr. The
 * public constructor creates and owns the native pair, which Dispose, or the finalizer as a
 * fallback, deletes once. Setting Value passes the native handle of the given CVector4, and each
 * read wraps the returned pointer in a new non-owning CVector4, or yields null for a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairVector4 : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// False when the native pair is borrowed, so Dispose only drops the pointer.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairVector4(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairVector4() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairVector4(), true) {
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairVector4 obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairVector4() {
            Dispose();
        }
        
        /// <summary>
        /// The lock and the cleared flag keep the native pair from being deleted twice when Dispose
        /// and the finalizer both run.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairVector4(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairVector4_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairVector4_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        public CVector4 Value {
            set {
                // The setter receives the native pointer behind the CVector4 through its getCPtr,
                // not the managed object.
                EvdeRoCorePINVOKE.SIntKeyValuePairVector4_Value_set(swigCPtr, CVector4.getCPtr(value));
            } 
            get {
                IntPtr cPtr = EvdeRoCorePINVOKE.SIntKeyValuePairVector4_Value_get(swigCPtr);
                // Two reads give two distinct CVector4 objects, neither of which owns the native
                // vector.
                CVector4 ret = (cPtr == IntPtr.Zero) ? null : new CVector4(cPtr, false);
                return ret;
            } 
        }

    }

}
