/*
 * Wraps a native pair made of an int key and a CVector3 value, reached through swigCPtr. The
 * public constructor allocates and owns the native pair; Dispose deletes it once when owned, and
 * the finalizer calls Dispose when the caller never does. Setting Value passes the vector's native
 * handle, and reading it returns a new CVector3 that does not own its pointer, or null when the
 * native side returns zero.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairVector3 : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native pair on Dispose.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairVector3(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairVector3() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairVector3(), true) {
        }
        
        /// <summary>
        /// Null becomes a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairVector3 obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairVector3() {
            Dispose();
        }
        
        /// <summary>
        /// After the first call the handle is zero, so repeated calls skip the delete.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairVector3(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairVector3_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairVector3_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        public CVector3 Value {
            set {
                // CVector3.getCPtr supplies the native pointer that the setter receives.
                EvdeRoCorePINVOKE.SIntKeyValuePairVector3_Value_set(swigCPtr, CVector3.getCPtr(value));
            } 
            get {
                IntPtr cPtr = EvdeRoCorePINVOKE.SIntKeyValuePairVector3_Value_get(swigCPtr);
                // A zero pointer gives null; otherwise the new CVector3 is made with ownership
                // false, so its Dispose leaves the native vector alone.
                CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
                return ret;
            } 
        }

    }

}
