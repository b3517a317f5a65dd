/*
 * Maps a native pair of a string key and a short value onto properties that read and write the
 * native fields on every access. The key accessors rethrow any exception recorded by the native
 * call. Dispose deletes the pair only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairShort : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairShort(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairShort obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairShort() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairShort(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization after disposal stops the finalizer from running Dispose a second
      // time.
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairShort_Key_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairShort_Key_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short Value {
    set {
      // The short is stored as given, with no exception check.
      EvdeRoCorePINVOKE.SStrKeyValuePairShort_Value_set(swigCPtr, value);
    } 
    get {
      short ret = EvdeRoCorePINVOKE.SStrKeyValuePairShort_Value_get(swigCPtr);
      return ret;
    } 
  }

}

}
