/*
 * Maps a native pair of a string key and a float value onto properties that read and write native
 * memory on each access. The key accessors rethrow exceptions the native side recorded, and the
 * float value passes through unchecked. Dispose deletes the pair only if this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SStrKeyValuePairFloat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SStrKeyValuePairFloat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SStrKeyValuePairFloat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SStrKeyValuePairFloat() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zeroed pointer marks the wrapper as already disposed, so later calls skip this block.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SStrKeyValuePairFloat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Key {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairFloat_Key_set(swigCPtr, value);
      // Rethrowing here turns a recorded native failure into a managed exception from the setter.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SStrKeyValuePairFloat_Key_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float Value {
    set {
      EvdeRoCorePINVOKE.SStrKeyValuePairFloat_Value_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.SStrKeyValuePairFloat_Value_get(swigCPtr);
      return ret;
    } 
  }

}

}
