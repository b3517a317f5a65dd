/*
 * A type code and a float value held in native memory, read and written through per-field
 * EvdeRoCorePINVOKE accessors.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class EquipAbility : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// This is the only constructor and it is internal, so instances come from code in this assembly
  /// that wraps an existing pointer.
  /// </summary>
  internal EquipAbility(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EquipAbility obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EquipAbility() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_EquipAbility(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A plain int: no mapping to EquipType or any other enum is applied here.
  /// </summary>
  public int Type {
    set {
      EvdeRoCorePINVOKE.EquipAbility_Type_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.EquipAbility_Type_get(swigCPtr);
      return ret;
    } 
  }

  public float Value {
    set {
      EvdeRoCorePINVOKE.EquipAbility_Value_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.EquipAbility_Value_get(swigCPtr);
      return ret;
    } 
  }

}

}
