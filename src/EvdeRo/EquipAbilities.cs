/*
 * Exposes one float, HP, stored in a native object. Every read and write goes straight to an
 * EvdeRoCorePINVOKE accessor.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// There is no public constructor, so instances come only from the internal constructor, whose
/// caller decides ownership. Without ownership, Dispose only clears the handle.
/// </summary>
public class EquipAbilities : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EquipAbilities(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EquipAbilities obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EquipAbilities() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_EquipAbilities(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float HP {
    set {
      EvdeRoCorePINVOKE.EquipAbilities_HP_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.EquipAbilities_HP_get(swigCPtr);
      return ret;
    } 
  }

}

}
