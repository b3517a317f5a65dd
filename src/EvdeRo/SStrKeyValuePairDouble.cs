/*
 * Maps a native pair of a string key and a double value onto properties. Each access crosses into
 * native code, so nothing is cached here. Disposal, explicit or from the finalizer, deletes the
 * native pair only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairDouble : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairDouble(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairDouble obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairDouble() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairDouble(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairDouble_Key_set(swigCPtr, value);
      // The key store can fail natively; the recorded exception is rethrown after the call
      // returns.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairDouble_Key_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Value {
    set {
      // The double is passed as is, and no exception check is made for the value.
      EvdeRoCorePINVOKE.SStrKeyValuePairDouble_Value_set(swigCPtr, value);
    } 
    get {
      double ret = EvdeRoCorePINVOKE.SStrKeyValuePairDouble_Value_get(swigCPtr);
      return ret;
    } 
  }

}

}
