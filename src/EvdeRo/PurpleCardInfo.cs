/*
 * Maps a native record holding a string Card and a bool Extracted onto properties that read and
 * write the native fields on every access. Dispose deletes the record only when this wrapper owns
 * it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class PurpleCardInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PurpleCardInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PurpleCardInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PurpleCardInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_PurpleCardInfo(swigCPtr);
        }
        // A zero pointer afterwards makes repeat disposal do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Card {
    set {
      EvdeRoCorePINVOKE.PurpleCardInfo_Card_set(swigCPtr, value);
      // The string setter can fail natively; the recorded exception is rethrown here instead of
      // being lost.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.PurpleCardInfo_Card_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool Extracted {
    set {
      // The plain bool field needs no exception check, unlike the string accessors.
      EvdeRoCorePINVOKE.PurpleCardInfo_Extracted_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.PurpleCardInfo_Extracted_get(swigCPtr);
      return ret;
    } 
  }

}

}
