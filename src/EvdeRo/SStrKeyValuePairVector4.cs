/*
 * Maps a native pair of a string key and a CVector4 value onto properties that call native code on
 * every access. The key rethrows recorded native failures. The value goes by native handle and
 * comes back in a wrapper built with ownership false. Dispose deletes the pair only when this
 * wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairVector4 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairVector4(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairVector4 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairVector4() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairVector4(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairVector4_Key_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairVector4_Key_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CVector4 Value {
    set {
      // The vector is handed over by its native handle from CVector4.getCPtr.
      EvdeRoCorePINVOKE.SStrKeyValuePairVector4_Value_set(swigCPtr, CVector4.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.SStrKeyValuePairVector4_Value_get(swigCPtr);
      // Each read builds a new wrapper with the ownership argument false, so two reads give
      // distinct CVector4 objects.
      CVector4 ret = (cPtr == IntPtr.Zero) ? null : new CVector4(cPtr, false);
      return ret;
    } 
  }

}

}
