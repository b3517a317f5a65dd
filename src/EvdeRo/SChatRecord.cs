/*
 * Wraps one native chat record, reached through the pointer in swigCPtr, and exposes its nick name
 * and chat text as strings. The public constructor asks EvdeRoCorePINVOKE for a new native object
 * and owns it. Dispose, or the finalizer if Dispose was never called, frees the native object at
 * most once, and only when this wrapper owns it. Each property access crosses into native code and
 * then rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

    public class SChatRecord : IDisposable {
        /// <summary>
        /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable for
        /// the length of each platform call that receives it.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native object; the internal constructor can wrap a
        /// pointer with false so that its owner keeps the right to free it.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal SChatRecord(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public SChatRecord() : this(EvdeRoCorePINVOKE.new_SChatRecord(), true) {
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
        /// NullReferenceException being thrown here.
        /// </summary>
        internal static HandleRef getCPtr(SChatRecord obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~SChatRecord() {
            Dispose();
        }
        
        /// <summary>
        /// The owner flag is cleared before the delete and the handle is zeroed afterwards, so a
        /// second call, such as the finalizer's, deletes nothing; after that, property calls pass a
        /// zero pointer.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        EvdeRoCorePINVOKE.delete_SChatRecord(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public string NickName {
            set {
                EvdeRoCorePINVOKE.SChatRecord_NickName_set(swigCPtr, value);
                // The check has to come right after the native call, because a native error is
                // only recorded there and surfaces as a .NET exception at this point.
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
                string ret = EvdeRoCorePINVOKE.SChatRecord_NickName_get(swigCPtr);
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            } 
        }
        
        public string ChatText {
            set {
                EvdeRoCorePINVOKE.SChatRecord_ChatText_set(swigCPtr, value);
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
                string ret = EvdeRoCorePINVOKE.SChatRecord_ChatText_get(swigCPtr);
                if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            } 
        }

    }

}
