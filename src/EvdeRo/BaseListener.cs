/*
 * Wraps a native listener object behind a HandleRef so managed code can pass it to native calls.
 * It releases the native object at most once, on Dispose or finalization, and only if this wrapper
 * owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class BaseListener : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BaseListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BaseListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BaseListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_BaseListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
