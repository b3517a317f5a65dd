/*
 * Wraps a native definition holding an instance name string and a pointer to an IElementDefine,
 * reached through swigCPtr. The public constructor creates and owns the native object, and
 * Dispose, or the finalizer as a fallback, deletes it once when owned. InstanceName rethrows any
 * exception the native call left pending. pElementDefine passes the native handle of an
 * IElementDefine in and, on reads, wraps the returned pointer in a new non-owning IElementDefine,
 * or returns null for a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SMixElementDefine : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// Decides whether Dispose deletes the native definition; borrowed pointers are wrapped
        /// with false.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SMixElementDefine(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SMixElementDefine() : this(EvdeRoCorePINVOKE.new_SMixElementDefine(), true) {
        }
        
        /// <summary>
        /// Null becomes a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(SMixElementDefine obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SMixElementDefine() {
            Dispose();
        }
        
        /// <summary>
        /// Deleting this object does not dispose IElementDefine wrappers returned earlier, since
        /// they are separate objects that do not own their pointer.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SMixElementDefine(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public string InstanceName {
            set {
                EvdeRoCorePINVOKE.SMixElementDefine_InstanceName_set(swigCPtr, value);
                // A native error recorded by the setter is rethrown here, before control returns
                // to the caller.
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
                string ret = EvdeRoCorePINVOKE.SMixElementDefine_InstanceName_get(swigCPtr);
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            } 
        }
        
        public IElementDefine pElementDefine {
            set {
                // The native side receives the handle from IElementDefine.getCPtr, with no
                // pending-exception check afterwards.
                EvdeRoCorePINVOKE.SMixElementDefine_pElementDefine_set(swigCPtr, IElementDefine.getCPtr(value));
            } 
            get {
                IntPtr cPtr = EvdeRoCorePINVOKE.SMixElementDefine_pElementDefine_get(swigCPtr);
                // Each read builds a fresh IElementDefine with ownership false, so disposing it
                // does not delete the native element definition.
                IElementDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementDefine(cPtr, false);
                return ret;
            } 
        }

    }

}
