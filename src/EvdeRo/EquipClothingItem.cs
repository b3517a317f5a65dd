/*
 * A native record that pairs an equipment id with army and clothing slot positions. It is either
 * created through its public constructor as an owned native object or wrapped from an existing
 * pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class EquipClothingItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EquipClothingItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EquipClothingItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EquipClothingItem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_EquipClothingItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IUniqueId pEquipId {
    set {
      // Stores the id's raw pointer; a null IUniqueId becomes a zero pointer and reads back as
      // null.
      EvdeRoCorePINVOKE.EquipClothingItem_pEquipId_set(swigCPtr, IUniqueId.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.EquipClothingItem_pEquipId_get(swigCPtr);
      // Each read creates a fresh non-owning wrapper, so disposing it never deletes the stored id.
      IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// As a short, positions range from -32768 to 32767, with no check here.
  /// </summary>
  public short ArmyPos {
    set {
      EvdeRoCorePINVOKE.EquipClothingItem_ArmyPos_set(swigCPtr, value);
    } 
    get {
      short ret = EvdeRoCorePINVOKE.EquipClothingItem_ArmyPos_get(swigCPtr);
      return ret;
    } 
  }

  public short ClothingPos {
    set {
      EvdeRoCorePINVOKE.EquipClothingItem_ClothingPos_set(swigCPtr, value);
    } 
    get {
      short ret = EvdeRoCorePINVOKE.EquipClothingItem_ClothingPos_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// This wrapper owns the new native object, so Dispose passes it to delete_EquipClothingItem.
  /// </summary>
  public EquipClothingItem() : this(EvdeRoCorePINVOKE.new_EquipClothingItem(), true) {
  }

}

}
