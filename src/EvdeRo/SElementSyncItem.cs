/*
 * Wraps one native item that holds an integer sync id and two strings, an instance name and a
 * property name, behind the pointer in swigCPtr. An object made with the public constructor owns
 * its native item. Dispose deletes the native item once and only if it is owned; the finalizer
 * calls Dispose when the caller never does. The string properties rethrow exceptions left pending
 * by the native call, while SyncId passes its int with no such check.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SElementSyncItem : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// False for wrappers made around a pointer that something else frees; Dispose then only
        /// forgets the pointer.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SElementSyncItem(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SElementSyncItem() : this(EvdeRoCorePINVOKE.new_SElementSyncItem(), true) {
        }
        
        /// <summary>
        /// Passing null yields a zero handle, which is what native callers receive for a missing
        /// item.
        /// </summary>
        internal static HandleRef getCPtr(SElementSyncItem obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// This runs only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~SElementSyncItem() {
            Dispose();
        }
        
        public virtual void Dispose() {
            lock(this) {
                // A zero handle means the wrapper is already disposed, so repeated calls do
                // nothing further.
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SElementSyncItem(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // This runs even when the handle was already zero, so the finalizer never runs
                // after any explicit Dispose.
                GC.SuppressFinalize(this);
            }
        }
        
        public int SyncId {
            set {
                // The int goes across unchanged, and no pending-exception check follows, unlike
                // the string properties.
                EvdeRoCorePINVOKE.SElementSyncItem_SyncId_set(swigCPtr, value);
            } 
            get {
                int ret = EvdeRoCorePINVOKE.SElementSyncItem_SyncId_get(swigCPtr);
                return ret;
            } 
        }
        
        public string InstanceName {
            set {
                EvdeRoCorePINVOKE.SElementSyncItem_InstanceName_set(swigCPtr, value);
                // Any error recorded by the native setter is rethrown here, before control returns
                // to the caller.
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
                string ret = EvdeRoCorePINVOKE.SElementSyncItem_InstanceName_get(swigCPtr);
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            } 
        }
        
        public string PropertyName {
            set {
                EvdeRoCorePINVOKE.SElementSyncItem_PropertyName_set(swigCPtr, value);
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
                string ret = EvdeRoCorePINVOKE.SElementSyncItem_PropertyName_get(swigCPtr);
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            } 
        }

    }

}
