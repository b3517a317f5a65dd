/*
 * Wraps a native record of per-level limits and flags: six integer maxima, five boolean switches
 * and an integer pool capacity. Each property is a direct getter and setter pair over
 * EvdeRoCorePINVOKE with the handle in swigCPtr, with no pending-exception check and no managed
 * caching. Objects returned by VIPLevelItem.Ability wrap the record without owning it, while the
 * public constructor creates and owns a fresh one.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class VIPAbility : IDisposable {
  /// <summary>
  /// VIPLevelItem.Ability calls this with cMemoryOwn false, so such wrappers leave the native
  /// record to its owner.
  /// </summary>
  internal VIPAbility(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Each access is a separate native call; nothing is kept on the managed side.
  /// </summary>
  public int MaxBuyPowerTimes {
    set {
      EvdeRoCorePINVOKE.VIPAbility_MaxBuyPowerTimes_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.VIPAbility_MaxBuyPowerTimes_get(swigCPtr);
      return ret;
    } 
  }

  public int MaxBuyLadderTimes {
    set {
      EvdeRoCorePINVOKE.VIPAbility_MaxBuyLadderTimes_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.VIPAbility_MaxBuyLadderTimes_get(swigCPtr);
      return ret;
    } 
  }

  public int MaxBuildQueueCount {
    set {
      EvdeRoCorePINVOKE.VIPAbility_MaxBuildQueueCount_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.VIPAbility_MaxBuildQueueCount_get(swigCPtr);
      return ret;
    } 
  }

  public int MaxAutoSkillRefreshTimes {
    set {
      EvdeRoCorePINVOKE.VIPAbility_MaxAutoSkillRefreshTimes_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.VIPAbility_MaxAutoSkillRefreshTimes_get(swigCPtr);
      return ret;
    } 
  }

  public int MaxEquipRentTimes {
    set {
      EvdeRoCorePINVOKE.VIPAbility_MaxEquipRentTimes_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.VIPAbility_MaxEquipRentTimes_get(swigCPtr);
      return ret;
    } 
  }

  public int MaxTradeTimes {
    set {
      EvdeRoCorePINVOKE.VIPAbility_MaxTradeTimes_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.VIPAbility_MaxTradeTimes_get(swigCPtr);
      return ret;
    } 
  }

  public bool HasVIPDailyPack {
    set {
      EvdeRoCorePINVOKE.VIPAbility_HasVIPDailyPack_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.VIPAbility_HasVIPDailyPack_get(swigCPtr);
      return ret;
    } 
  }

  public bool HasSkipFight {
    set {
      EvdeRoCorePINVOKE.VIPAbility_HasSkipFight_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.VIPAbility_HasSkipFight_get(swigCPtr);
      return ret;
    } 
  }

  public bool HasAvoidLadderCooling {
    set {
      EvdeRoCorePINVOKE.VIPAbility_HasAvoidLadderCooling_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.VIPAbility_HasAvoidLadderCooling_get(swigCPtr);
      return ret;
    } 
  }

  public bool HasAvoidLevyCooling {
    set {
      EvdeRoCorePINVOKE.VIPAbility_HasAvoidLevyCooling_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.VIPAbility_HasAvoidLevyCooling_get(swigCPtr);
      return ret;
    } 
  }

  public bool HasAvoidSweepCooling {
    set {
      EvdeRoCorePINVOKE.VIPAbility_HasAvoidSweepCooling_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.VIPAbility_HasAvoidSweepCooling_get(swigCPtr);
      return ret;
    } 
  }

  public int FriendlyBeanPoolCapacity {
    set {
      EvdeRoCorePINVOKE.VIPAbility_FriendlyBeanPoolCapacity_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.VIPAbility_FriendlyBeanPoolCapacity_get(swigCPtr);
      return ret;
    } 
  }

  public VIPAbility() : this(EvdeRoCorePINVOKE.new_VIPAbility(), true) {
  }

  /// <summary>
  /// Maps null to a zero handle; the VIPLevelItem.Ability setter uses this, so assigning null
  /// passes a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(VIPAbility obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose for wrappers that were never disposed explicitly.
  /// </summary>
  ~VIPAbility() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native record only for owning wrappers and at most once, then zeroes the handle
  /// and suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_VIPAbility(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
}

}
