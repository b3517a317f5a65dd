/*
 * Holds a pointer to a native object and has no accessors. Dispose deletes the native object only
 * if this wrapper owns it, and the finalizer calls the same Dispose.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class Prize : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Prize(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Prize obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Prize() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared first, so repeat calls skip the delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_Prize(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
