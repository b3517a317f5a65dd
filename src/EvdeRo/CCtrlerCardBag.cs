/*
 * Holds a native card bag controller handle and exposes no operations beyond ownership handling.
 * Dispose deletes the native controller only when the wrapper was constructed with the ownership
 * flag set.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerCardBag : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerCardBag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerCardBag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerCardBag() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerCardBag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
