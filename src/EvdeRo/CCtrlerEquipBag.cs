/*
 * Exposes a native equipment bag: its entity container, equipment count, capacity and full flag,
 * each read by a direct native call.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerEquipBag : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerEquipBag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerEquipBag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerEquipBag() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerEquipBag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A zero native pointer yields null. Otherwise the container wrapper does not own the native
  /// object, so its Dispose never deletes it.
  /// </summary>
  public virtual IEntityContainer getContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerEquipBag_getContainer(swigCPtr);
    IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
    return ret;
  }

  public virtual int getEquipCount() {
    int ret = EvdeRoCorePINVOKE.CCtrlerEquipBag_getEquipCount(swigCPtr);
    return ret;
  }

  public virtual int getCapacity() {
    int ret = EvdeRoCorePINVOKE.CCtrlerEquipBag_getCapacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// isFull is a separate native query and is not derived here from getEquipCount and getCapacity.
  /// </summary>
  public virtual bool isFull() {
    bool ret = EvdeRoCorePINVOKE.CCtrlerEquipBag_isFull(swigCPtr);
    return ret;
  }

}

}
