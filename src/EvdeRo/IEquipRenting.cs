/*
 * Wraps a native renting object. String-taking calls rethrow any exception the native side
 * recorded. Targets are read by count and then by index. Listeners are handed over by their native
 * handle. Disposal deletes the native object only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipRenting : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IEquipRenting(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEquipRenting obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipRenting() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipRenting(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int updateTargets(string EquipName) {
    int ret = EvdeRoCorePINVOKE.IEquipRenting_updateTargets(swigCPtr, EquipName);
    // A native failure is recorded rather than thrown across the call boundary; this check
    // rethrows it here, so ret is discarded on failure.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getTargetCount() {
    int ret = EvdeRoCorePINVOKE.IEquipRenting_getTargetCount(swigCPtr);
    return ret;
  }

  public virtual EquipRentingTarget getTarget(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IEquipRenting_getTarget(swigCPtr, Index);
    // A zero pointer yields null; any other pointer is wrapped with the ownership argument false.
    EquipRentingTarget ret = (cPtr == IntPtr.Zero) ? null : new EquipRentingTarget(cPtr, false);
    return ret;
  }

  public virtual int rent(int UserId, string EquipName) {
    int ret = EvdeRoCorePINVOKE.IEquipRenting_rent(swigCPtr, UserId, EquipName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void registerListener(IEquipRentingListener pListener) {
    // The listener crosses as the native handle obtained from IEquipRentingListener.getCPtr.
    EvdeRoCorePINVOKE.IEquipRenting_registerListener(swigCPtr, IEquipRentingListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IEquipRentingListener pListener) {
    EvdeRoCorePINVOKE.IEquipRenting_unregisterListener(swigCPtr, IEquipRentingListener.getCPtr(pListener));
  }

}

}
