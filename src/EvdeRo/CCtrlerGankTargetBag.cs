/*
 * Holds a native gank target bag controller and exposes only its entity container. Dispose deletes
 * the native controller only if this wrapper was built with the ownership flag.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerGankTargetBag : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerGankTargetBag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerGankTargetBag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerGankTargetBag() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerGankTargetBag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null on a zero pointer, else a non-owning container wrapper whose Dispose leaves the
  /// native container in place.
  /// </summary>
  public virtual IEntityContainer getContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerGankTargetBag_getContainer(swigCPtr);
    IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
    return ret;
  }

}

}
