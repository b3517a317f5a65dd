/*
 * Exposes a native pair holding a string key and a ushort value. Property accesses go straight to
 * native memory, and the key accessors rethrow any exception the native side recorded. Disposal,
 * explicit or by finalizer, deletes the pair only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairUShort : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairUShort(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairUShort obj) {
    // A null wrapper yields a zero pointer, so native code sees a null pair.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairUShort() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes disposal between a caller and any other thread disposing the same
    // wrapper.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairUShort(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairUShort_Key_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairUShort_Key_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort Value {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairUShort_Value_set(swigCPtr, value);
    } 
    get {
      ushort ret = EvdeRoCorePINVOKE.SStrKeyValuePairUShort_Value_get(swigCPtr);
      return ret;
    } 
  }

}

}
