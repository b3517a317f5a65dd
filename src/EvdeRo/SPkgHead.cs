/*
 * Keeps a native object's pointer and has no accessors. Dispose, which the finalizer also runs,
 * deletes that object only when this wrapper owns it and then zeroes the pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SPkgHead : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SPkgHead(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SPkgHead obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SPkgHead() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Resetting ownership first stops a second disposal from deleting again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SPkgHead(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
