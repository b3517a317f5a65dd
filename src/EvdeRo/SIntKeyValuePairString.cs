/*
 * Wraps a native pair made of an int key and a string value, reached through swigCPtr. The public
 * constructor creates and owns the native pair, and Dispose, or the finalizer as a fallback,
 * deletes it once when owned. Key crosses as a plain int, while each Value access checks
 * afterwards for an exception the native side left pending and rethrows it.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairString : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// Decides whether Dispose deletes the native pair; wrappers built around a borrowed
        /// pointer pass false.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairString(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairString() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairString(), true) {
        }
        
        /// <summary>
        /// Null becomes a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairString obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairString() {
            Dispose();
        }
        
        /// <summary>
        /// The flag is cleared before the delete and the handle is zeroed after it, so a repeated
        /// Dispose frees nothing twice.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairString(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairString_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairString_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        public string Value {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairString_Value_set(swigCPtr, value);
                // The string path can record a native error, so it is checked here; the int Key
                // path has no such check.
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
                string ret = EvdeRoCorePINVOKE.SIntKeyValuePairString_Value_get(swigCPtr);
                // The check runs before ret is returned, so an exception replaces the result.
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            } 
        }

    }

}
