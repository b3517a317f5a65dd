/*
 * Reads a card's stats and status flags from a native controller. Each getter is a direct native
 * call with no managed caching, so its value reflects native state at the moment of the call.
 * updateFightProperty is a separate native call that the getters never invoke themselves, so any
 * recomputation it performs must be requested explicitly.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerCardBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerCardBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerCardBaseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerCardBaseInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerCardBaseInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void updateFightProperty() {
    EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_updateFightProperty(swigCPtr);
  }

  /// <summary>
  /// getHP and getAttack are native calls distinct from getBaseHP and getBaseAttack.
  /// </summary>
  public virtual float getHP() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getHP(swigCPtr);
    return ret;
  }

  public virtual float getAttack() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getAttack(swigCPtr);
    return ret;
  }

  public virtual float getBaseHP() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getBaseHP(swigCPtr);
    return ret;
  }

  public virtual float getBaseAttack() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getBaseAttack(swigCPtr);
    return ret;
  }

  public virtual float getCurMis() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getCurMis(swigCPtr);
    return ret;
  }

  public virtual float getCurFastness() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getCurFastness(swigCPtr);
    return ret;
  }

  public virtual float getCurBreakOut() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getCurBreakOut(swigCPtr);
    return ret;
  }

  public virtual float getCurLuck() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getCurLuck(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns null when the native pointer is zero. Otherwise it returns a non-owning wrapper, so
  /// disposing it leaves the native abilities alive.
  /// </summary>
  public virtual EquipAbilities getEquipAbilities() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getEquipAbilities(swigCPtr);
    EquipAbilities ret = (cPtr == IntPtr.Zero) ? null : new EquipAbilities(cPtr, false);
    return ret;
  }

  public virtual float getFightingCapacity() {
    float ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getFightingCapacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returned as uint, so a cast to int overflows for values above int.MaxValue.
  /// </summary>
  public virtual uint getOfferedExp() {
    uint ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_getOfferedExp(swigCPtr);
    return ret;
  }

  public virtual bool isFighting() {
    bool ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_isFighting(swigCPtr);
    return ret;
  }

  public virtual bool isLeader() {
    bool ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_isLeader(swigCPtr);
    return ret;
  }

  public virtual bool isFullLevel() {
    bool ret = EvdeRoCorePINVOKE.CCtrlerCardBaseInfo_isFullLevel(swigCPtr);
    return ret;
  }

}

}
