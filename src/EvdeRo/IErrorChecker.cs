/*
 * Wraps a native error checker that tests and parses integer error codes and keeps a registry
 * mapping codes to string ids. Instances come only from native pointers through the internal
 * constructor. swigCMemOwn decides whether Dispose deletes the native object, and clearing it
 * first makes repeated Dispose calls harmless.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
public class IErrorChecker : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IErrorChecker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IErrorChecker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IErrorChecker() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IErrorChecker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool succeed(int ErrorCode) {
    bool ret = EvdeRoCorePINVOKE.IErrorChecker_succeed(swigCPtr, ErrorCode);
    return ret;
  }

  public virtual ErrorInfo parse(int ErrorCode) {
    // The ErrorInfo wrapper owns its native object, so disposing the ErrorInfo frees it.
    ErrorInfo ret = new ErrorInfo(EvdeRoCorePINVOKE.IErrorChecker_parse(swigCPtr, ErrorCode), true);
    return ret;
  }

  public virtual void registerErrorId(int ErrorCode, string Id) {
    EvdeRoCorePINVOKE.IErrorChecker_registerErrorId(swigCPtr, ErrorCode, Id);
    // Native errors raised during registration surface here as managed exceptions.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void unregisterErrorId(int ErrorCode) {
    EvdeRoCorePINVOKE.IErrorChecker_unregisterErrorId(swigCPtr, ErrorCode);
  }

}
}
