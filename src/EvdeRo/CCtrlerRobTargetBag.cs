/*
 * Wraps a native rob target bag and hands out its entity container. The native object is released
 * on Dispose or finalization only when this wrapper was created as its owner.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerRobTargetBag : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerRobTargetBag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerRobTargetBag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerRobTargetBag() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerRobTargetBag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IEntityContainer getContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerRobTargetBag_getContainer(swigCPtr);
    // The returned wrapper does not own the container, so callers may dispose it without deleting
    // native data. It is null when the pointer is zero.
    IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
    return ret;
  }

}

}
