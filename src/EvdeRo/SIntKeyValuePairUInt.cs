/*
 * Wraps a native pair made of an int key and an unsigned int value, reached through swigCPtr. The
 * public constructor allocates and owns the native pair; Dispose deletes it once when owned, and
 * the finalizer calls Dispose when the caller never does. Both properties forward straight to
 * EvdeRoCorePINVOKE, with no pending-exception check.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairUInt : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native pair on Dispose.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairUInt(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairUInt() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairUInt(), true) {
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairUInt obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairUInt() {
            Dispose();
        }
        
        /// <summary>
        /// A second call finds a zero handle and only suppresses finalization again.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairUInt(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairUInt_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairUInt_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        /// <summary>
        /// The value is a uint while Key is a signed int, so the two fields have different ranges.
        /// </summary>
        public uint Value {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairUInt_Value_set(swigCPtr, value);
            } 
            get {
                uint ret = EvdeRoCorePINVOKE.SIntKeyValuePairUInt_Value_get(swigCPtr);
                return ret;
            } 
        }

    }

}
