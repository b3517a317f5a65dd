/*
 * Wraps a native pair made of an int key and an int value, reached through swigCPtr. The public
 * constructor creates and owns the native pair; Dispose deletes it once when owned, and the
 * finalizer calls Dispose when the caller never does. Both properties forward straight to
 * EvdeRoCorePINVOKE, with no pending-exception check.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairInt : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// Controls whether Dispose deletes the native pair or only drops the pointer.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairInt(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairInt() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairInt(), true) {
        }
        
        /// <summary>
        /// Null yields a zero handle for native calls.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairInt obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairInt() {
            Dispose();
        }
        
        /// <summary>
        /// Clearing the flag before the delete and zeroing the handle after it keeps a second
        /// Dispose from freeing the pair again.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairInt(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairInt_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairInt_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        /// <summary>
        /// Both fields are ints and are copied by value across the call.
        /// </summary>
        public int Value {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairInt_Value_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairInt_Value_get(swigCPtr);
                return ret;
            } 
        }

    }

}
