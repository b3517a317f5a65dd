/*
 * Wraps a native object that collects items with clearItems and addItem and then acts on them with
 * clothe, which returns an int code. Listeners are passed to the native side by pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipClothing : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IEquipClothing(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEquipClothing obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipClothing() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipClothing(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void clearItems() {
    EvdeRoCorePINVOKE.IEquipClothing_clearItems(swigCPtr);
  }

  public virtual void addItem(EquipClothingItem Item) {
    // Passes the item by its native pointer; a null item becomes a zero pointer.
    EvdeRoCorePINVOKE.IEquipClothing_addItem(swigCPtr, EquipClothingItem.getCPtr(Item));
  }

  /// <summary>
  /// No pending-exception check follows this call, unlike build in IEquipBuilding.
  /// </summary>
  public virtual int clothe() {
    int ret = EvdeRoCorePINVOKE.IEquipClothing_clothe(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The listener is not stored on the managed side, so the caller must keep it reachable.
  /// </summary>
  public virtual void registerListener(IEquipClothingListener pListener) {
    EvdeRoCorePINVOKE.IEquipClothing_registerListener(swigCPtr, IEquipClothingListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IEquipClothingListener pListener) {
    EvdeRoCorePINVOKE.IEquipClothing_unregisterListener(swigCPtr, IEquipClothingListener.getCPtr(pListener));
  }

}

}
