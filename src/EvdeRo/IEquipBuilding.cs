/*
 * Wraps a native object that reset, updateTargets and build act on. getTargetCount and getTarget
 * read its targets by index as non-owning IEquipBuildingTarget wrappers. build returns an int
 * straight from native code, and IEquipBuildingListener objects are passed in by pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipBuilding : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IEquipBuilding(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEquipBuilding obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipBuilding() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipBuilding(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IEquipBuilding_reset(swigCPtr);
  }

  public virtual void updateTargets(bool UseUniversal) {
    EvdeRoCorePINVOKE.IEquipBuilding_updateTargets(swigCPtr, UseUniversal);
  }

  public virtual int getTargetCount() {
    int ret = EvdeRoCorePINVOKE.IEquipBuilding_getTargetCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Index is not checked here. A zero pointer from native code yields null, and the returned
  /// wrapper never deletes the target.
  /// </summary>
  public virtual IEquipBuildingTarget getTarget(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IEquipBuilding_getTarget(swigCPtr, Index);
    IEquipBuildingTarget ret = (cPtr == IntPtr.Zero) ? null : new IEquipBuildingTarget(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The name is marshalled in, and a pending exception is rethrown before the int result is
  /// returned.
  /// </summary>
  public virtual int build(string EquipName) {
    int ret = EvdeRoCorePINVOKE.IEquipBuilding_build(swigCPtr, EquipName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing here keeps the listener reachable after registering; a null listener passes a zero
  /// pointer.
  /// </summary>
  public virtual void registerListener(IEquipBuildingListener pListener) {
    EvdeRoCorePINVOKE.IEquipBuilding_registerListener(swigCPtr, IEquipBuildingListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IEquipBuildingListener pListener) {
    EvdeRoCorePINVOKE.IEquipBuilding_unregisterListener(swigCPtr, IEquipBuildingListener.getCPtr(pListener));
  }

}

}
