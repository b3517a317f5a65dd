/*
 * Exposes a native pair holding a string key and an int value. Each property access calls into
 * native code, so values are never cached here. Dispose deletes the native pair only when this
 * wrapper owns it, and the finalizer calls Dispose too.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairInt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairInt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairInt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairInt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership comes from the constructor flag; wrappers over borrowed pairs only lose their
        // pointer here.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairInt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairInt_Key_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairInt_Key_get(swigCPtr);
      // A failure in the getter is rethrown instead of returning ret.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Value {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairInt_Value_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.SStrKeyValuePairInt_Value_get(swigCPtr);
      return ret;
    } 
  }

}

}
