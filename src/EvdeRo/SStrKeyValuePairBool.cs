/*
 * Exposes a native pair of a string key and a bool value as properties that read and write the
 * native fields on every access. The key accessors rethrow any exception recorded by the native
 * call, while the value accessors pass the bool straight through. Dispose deletes the native pair
 * only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairBool : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairBool(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairBool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairBool() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairBool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairBool_Key_set(swigCPtr, value);
      // Without this check, a native failure while storing the key would go unnoticed by the
      // caller.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairBool_Key_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool Value {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairBool_Value_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.SStrKeyValuePairBool_Value_get(swigCPtr);
      return ret;
    } 
  }

}

}
