/*
 * Maps a native pair of a string key and a CVector2 value onto properties. The key crosses as a
 * string, with native failures rethrown. The value is passed by native handle in both directions,
 * and the getter returns a wrapper built with ownership false around the pointer the native call
 * returns. Dispose deletes the pair only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairVector2 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairVector2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairVector2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairVector2() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairVector2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairVector2_Key_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairVector2_Key_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CVector2 Value {
    set {
      // The setter passes the vector's native handle, obtained through CVector2.getCPtr.
      EvdeRoCorePINVOKE.SStrKeyValuePairVector2_Value_set(swigCPtr, CVector2.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.SStrKeyValuePairVector2_Value_get(swigCPtr);
      // The wrapper is created with the ownership argument false; a zero pointer gives null
      // instead of a wrapper.
      CVector2 ret = (cPtr == IntPtr.Zero) ? null : new CVector2(cPtr, false);
      return ret;
    } 
  }

}

}
