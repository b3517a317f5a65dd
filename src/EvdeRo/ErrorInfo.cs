/*
 * An opaque handle to a native error object with no accessors. The class only manages the
 * pointer's lifetime and exposes it through getCPtr.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ErrorInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ErrorInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ErrorInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ErrorInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls, so the owned pointer is deleted at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ErrorInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
