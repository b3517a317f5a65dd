/*
 * Wraps a native entity listener with after-init and before-clear handlers. Each handler forwards
 * the entity pointer and an int pointer to the native object and rethrows any pending native
 * error. The public constructor creates a native listener that this wrapper owns, and no managed
 * delegates are connected to it here.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
  public class IEntityListener : BaseListener {
    private HandleRef swigCPtr;

    internal IEntityListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IEntityListener_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IEntityListener obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IEntityListener() {
      Dispose();
    }

    public override void Dispose() {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IEntityListener(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Passing true makes this wrapper own the native listener, so its Dispose or finalizer calls
    /// delete_IEntityListener.
    /// </summary>
    public IEntityListener() : this(EvdeRoCorePINVOKE.new_IEntityListener(), true) {
    }

    /// <summary>
    /// Reserve is passed as a native int pointer; a null Reserve sends a zero handle.
    /// </summary>
    public virtual void onAfterInitEntity(IEntity pEntity, SWIGTYPE_p_int Reserve) {
      EvdeRoCorePINVOKE.IEntityListener_onAfterInitEntity(swigCPtr, IEntity.getCPtr(pEntity), SWIGTYPE_p_int.getCPtr(Reserve));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void onBeforeClearEntity(IEntity pEntity, SWIGTYPE_p_int Reserve) {
      EvdeRoCorePINVOKE.IEntityListener_onBeforeClearEntity(swigCPtr, IEntity.getCPtr(pEntity), SWIGTYPE_p_int.getCPtr(Reserve));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
