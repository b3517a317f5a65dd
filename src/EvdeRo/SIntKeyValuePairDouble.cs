/*
 * Wraps a native pair made of an int key and a double value, reached through swigCPtr. An instance
 * made with the public constructor owns the native pair, so Dispose deletes it once; the finalizer
 * calls Dispose when the caller never does. Both properties pass their values straight to
 * EvdeRoCorePINVOKE and back.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairDouble : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// When false, Dispose zeroes the pointer but leaves the native pair alive for its owner.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairDouble(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairDouble() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairDouble(), true) {
        }
        
        /// <summary>
        /// Null becomes a zero handle, so native code receives a null pointer for a missing pair.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairDouble obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairDouble() {
            Dispose();
        }
        
        /// <summary>
        /// The owner flag is cleared before the delete, and the handle is zeroed after it, so any
        /// later call skips both steps.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairDouble(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairDouble_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairDouble_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        /// <summary>
        /// Value crosses as a double, with no pending-exception check after the call.
        /// </summary>
        public double Value {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairDouble_Value_set(swigCPtr, value);
            } 
            get {
                double ret = EvdeRoCorePINVOKE.SIntKeyValuePairDouble_Value_get(swigCPtr);
                return ret;
            } 
        }

    }

}
