/*
 * Wraps a native pair made of an int key and an unsigned short value, reached through swigCPtr. An
 * instance made with the public constructor owns the native pair, which Dispose, or the finalizer
 * as a fallback, deletes once. Key and Value pass straight through EvdeRoCorePINVOKE, with no
 * pending-exception check.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairUShort : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// False for wrappers that borrow the pointer; Dispose then leaves the native pair alone.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairUShort(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairUShort() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairUShort(), true) {
        }
        
        /// <summary>
        /// Null yields a zero handle for native calls.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairUShort obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairUShort() {
            Dispose();
        }
        
        /// <summary>
        /// The owner flag is cleared before the delete and the handle is zeroed after it, so the
        /// pair is freed at most once.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairUShort(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairUShort_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairUShort_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        /// <summary>
        /// The value is a 16-bit unsigned ushort, so it holds 0 to 65535, while Key is a signed
        /// int.
        /// </summary>
        public ushort Value {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairUShort_Value_set(swigCPtr, value);
            } 
            get {
                ushort ret = EvdeRoCorePINVOKE.SIntKeyValuePairUShort_Value_get(swigCPtr);
                return ret;
            } 
        }

    }

}
