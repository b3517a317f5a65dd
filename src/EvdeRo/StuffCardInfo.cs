/*
 * Wraps a native card record with a name, an IUniqueId reference and a validity flag, reading and
 * writing each field through EvdeRoCorePINVOKE with the handle in swigCPtr. Only the string
 * property rethrows a pending native error; the other two do not check. Instances made with the
 * public constructor own their native record and free it in Dispose or the finalizer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class StuffCardInfo : IDisposable {
  internal StuffCardInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public String CardName {
    set {
      EvdeRoCorePINVOKE.StuffCardInfo_CardName_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.StuffCardInfo_CardName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public IUniqueId pCardId {
    set {
      EvdeRoCorePINVOKE.StuffCardInfo_pCardId_set(swigCPtr, IUniqueId.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.StuffCardInfo_pCardId_get(swigCPtr);
      // Each read returns a new wrapper that does not own the native object, or null for a zero
      // pointer, so disposing it leaves the card untouched.
      IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
      return ret;
    } 
  }

  public bool IsValid {
    set {
      EvdeRoCorePINVOKE.StuffCardInfo_IsValid_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.StuffCardInfo_IsValid_get(swigCPtr);
      return ret;
    } 
  }

  public StuffCardInfo() : this(EvdeRoCorePINVOKE.new_StuffCardInfo(), true) {
  }

  internal static HandleRef getCPtr(StuffCardInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StuffCardInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_StuffCardInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
}

}
