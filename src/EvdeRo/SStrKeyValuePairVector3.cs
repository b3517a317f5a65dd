/*
 * Exposes a native pair of a string key and a CVector3 value. The key accessors move strings and
 * rethrow any failure the native call recorded. The value crosses by native handle, and the getter
 * wraps the returned pointer with ownership false. Dispose deletes the pair only when this wrapper
 * owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairVector3 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairVector3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairVector3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairVector3() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairVector3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairVector3_Key_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairVector3_Key_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CVector3 Value {
    set {
      // Only the vector's native handle from CVector3.getCPtr crosses to the setter.
      EvdeRoCorePINVOKE.SStrKeyValuePairVector3_Value_set(swigCPtr, CVector3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.SStrKeyValuePairVector3_Value_get(swigCPtr);
      // A zero pointer yields null; any other pointer is wrapped with the ownership argument
      // false, in a fresh wrapper on each read.
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

}

}
