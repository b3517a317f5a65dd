/*
 * Wraps a native object used for enhancing. setTargetEquip picks one equipment id, and stuff
 * equipment is added singly or by autoBatchAddStuffEquips, then read back by count and index.
 * preview and enhance return int codes. Ids travel as the native pointers of IUniqueId wrappers,
 * and listeners are registered by pointer too.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipEnhancing : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IEquipEnhancing(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEquipEnhancing obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipEnhancing() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipEnhancing(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void setTargetEquip(IUniqueId pEquipId) {
    // Passes the id's pointer; a null id becomes a zero pointer.
    EvdeRoCorePINVOKE.IEquipEnhancing_setTargetEquip(swigCPtr, IUniqueId.getCPtr(pEquipId));
  }

  public virtual void addStuffEquip(IUniqueId pEquipId) {
    EvdeRoCorePINVOKE.IEquipEnhancing_addStuffEquip(swigCPtr, IUniqueId.getCPtr(pEquipId));
  }

  public virtual void clearStuffEquip() {
    EvdeRoCorePINVOKE.IEquipEnhancing_clearStuffEquip(swigCPtr);
  }

  public virtual void autoBatchAddStuffEquips() {
    EvdeRoCorePINVOKE.IEquipEnhancing_autoBatchAddStuffEquips(swigCPtr);
  }

  public virtual int getStuffEquipCount() {
    int ret = EvdeRoCorePINVOKE.IEquipEnhancing_getStuffEquipCount(swigCPtr);
    return ret;
  }

  public virtual IUniqueId getStuffEquip(int Index) {
    // Index is not checked here. The result is a non-owning IUniqueId, or null for a zero pointer.
    IntPtr cPtr = EvdeRoCorePINVOKE.IEquipEnhancing_getStuffEquip(swigCPtr, Index);
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public virtual int preview(EquipEnhancingPreviewInfo Info) {
    // Info is handed over by its native pointer, so the native call receives the caller's own
    // object.
    int ret = EvdeRoCorePINVOKE.IEquipEnhancing_preview(swigCPtr, EquipEnhancingPreviewInfo.getCPtr(Info));
    return ret;
  }

  public virtual int enhance() {
    // Neither preview nor enhance checks for a pending exception.
    int ret = EvdeRoCorePINVOKE.IEquipEnhancing_enhance(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The caller must keep the listener reachable, because nothing here holds it.
  /// </summary>
  public virtual void registerListener(IEquipEnhancingListener pListener) {
    EvdeRoCorePINVOKE.IEquipEnhancing_registerListener(swigCPtr, IEquipEnhancingListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IEquipEnhancingListener pListener) {
    EvdeRoCorePINVOKE.IEquipEnhancing_unregisterListener(swigCPtr, IEquipEnhancingListener.getCPtr(pListener));
  }

}

}
