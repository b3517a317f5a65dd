/*
 * Reads a piece of equipment's abilities from a native controller: a single base ability and an
 * indexed list of random abilities, whose length getRandAbilityCount gives.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerEquipBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerEquipBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerEquipBaseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerEquipBaseInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerEquipBaseInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null for a zero pointer; the wrapper does not own the ability, so disposing it frees
  /// nothing.
  /// </summary>
  public virtual EquipAbility getBaseAbility() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerEquipBaseInfo_getBaseAbility(swigCPtr);
    EquipAbility ret = (cPtr == IntPtr.Zero) ? null : new EquipAbility(cPtr, false);
    return ret;
  }

  public virtual int getRandAbilityCount() {
    int ret = EvdeRoCorePINVOKE.CCtrlerEquipBaseInfo_getRandAbilityCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No managed bound check is made against getRandAbilityCount. A zero native result becomes null,
  /// and any other result is a non-owning wrapper.
  /// </summary>
  public virtual EquipAbility getRandAbility(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerEquipBaseInfo_getRandAbility(swigCPtr, Index);
    EquipAbility ret = (cPtr == IntPtr.Zero) ? null : new EquipAbility(cPtr, false);
    return ret;
  }

}

}
