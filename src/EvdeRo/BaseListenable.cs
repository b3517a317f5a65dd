/*
 * Holds a native pointer for a wrapped native object. When it owns that object, it deletes it on
 * Dispose or on finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class BaseListenable : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BaseListenable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BaseListenable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BaseListenable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete and the handle is zeroed after it, so a
          // second Dispose or the finalizer finds nothing to free.
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_BaseListenable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
