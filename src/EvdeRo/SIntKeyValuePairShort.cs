/*
 * Wraps a native pair made of an int key and a short value, reached through swigCPtr. The public
 * constructor allocates and owns the native pair; Dispose, or the finalizer if Dispose was never
 * called, deletes it once when owned. Key and Value forward reads and writes to EvdeRoCorePINVOKE,
 * with no pending-exception check.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SIntKeyValuePairShort : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// False when the native pair belongs to someone else, in which case Dispose only forgets
        /// the pointer.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SIntKeyValuePairShort(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SIntKeyValuePairShort() : this(EvdeRoCorePINVOKE.new_SIntKeyValuePairShort(), true) {
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SIntKeyValuePairShort obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SIntKeyValuePairShort() {
            Dispose();
        }
        
        /// <summary>
        /// After the first call the handle is zero, so later calls, including the finalizer's,
        /// delete nothing.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SIntKeyValuePairShort(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public int Key {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairShort_Key_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SIntKeyValuePairShort_Key_get(swigCPtr);
                return ret;
            } 
        }
        
        /// <summary>
        /// The value is a 16-bit short on both the get and the set path, while Key stays an int.
        /// </summary>
        public short Value {
            set {
                EvdeRoCorePINVOKE.SIntKeyValuePairShort_Value_set(swigCPtr, value);
            } 
            get {
                short ret = EvdeRoCorePINVOKE.SIntKeyValuePairShort_Value_get(swigCPtr);
                return ret;
            } 
        }

    }

}
