/*
 * Wraps a native pair made of an int key and a CVector2 value, reached through swigCPtr. The
 * public constructor creates and owns the native pair, and Dispose, or the finalizer as a
 * fallback, deletes it once when owned. Value hands the native side the pointer taken from the
 * given CVector2, and reading it wraps the returned native pointer in a new CVector2 that does not
 * own it, or returns null when that pointer is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairVector2 : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// Controls whether Dispose deletes the native pair; borrowed pointers are wrapped with
        /// false.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairVector2(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairVector2() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairVector2(), true) {
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairVector2 obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairVector2() {
            Dispose();
        }
        
        /// <summary>
        /// Disposing this pair does nothing to CVector2 wrappers returned earlier, which hold their
        /// own copy of the pointer.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairVector2(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairVector2_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairVector2_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        public CVector2 Value {
            set {
                // The handle comes from CVector2.getCPtr, so the native setter receives the
                // vector's native pointer, not a .NET object.
                EvdeRoCorePINVOKE.SIntKeyValuePairVector2_Value_set(swigCPtr, CVector2.getCPtr(value));
            } 
            get {
                IntPtr cPtr = EvdeRoCorePINVOKE.SIntKeyValuePairVector2_Value_get(swigCPtr);
                // Each read builds a new wrapper with ownership false, so disposing it never
                // deletes the native vector.
                CVector2 ret = (cPtr == IntPtr.Zero) ? null : new CVector2(cPtr, false);
                return ret;
            } 
        }

    }

}
