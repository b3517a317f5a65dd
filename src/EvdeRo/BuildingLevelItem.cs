/*
 * Wraps a native per-level building record whose six int fields are read and written straight
 * through native calls. Wrappers from CCtrlerPlayerBaseInfo.getBuildingLevelItem own and free the
 * record.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class BuildingLevelItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BuildingLevelItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BuildingLevelItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BuildingLevelItem() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on this object, so a finalizer and an explicit call cannot both delete. The
  /// native delete happens only while the ownership flag is set, and the flag is cleared first. The
  /// zeroed handle makes later calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_BuildingLevelItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int RelatedLevel {
    // Unlike BuildingItem's string properties, these accessors make no pending-exception check
    // after the native call.
    set {
      EvdeRoCorePINVOKE.BuildingLevelItem_RelatedLevel_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.BuildingLevelItem_RelatedLevel_get(swigCPtr);
      return ret;
    } 
  }

  public int UpgradeConsumedCoin {
    set {
      EvdeRoCorePINVOKE.BuildingLevelItem_UpgradeConsumedCoin_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.BuildingLevelItem_UpgradeConsumedCoin_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Coin and CoinUpperLimit are independent fields; the setter passes any value to native code
  /// with no managed check against CoinUpperLimit.
  /// </summary>
  public int Coin {
    set {
      EvdeRoCorePINVOKE.BuildingLevelItem_Coin_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.BuildingLevelItem_Coin_get(swigCPtr);
      return ret;
    } 
  }

  public int CoinUpperLimit {
    set {
      EvdeRoCorePINVOKE.BuildingLevelItem_CoinUpperLimit_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.BuildingLevelItem_CoinUpperLimit_get(swigCPtr);
      return ret;
    } 
  }

  public int IncCardBagCapacity {
    set {
      EvdeRoCorePINVOKE.BuildingLevelItem_IncCardBagCapacity_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.BuildingLevelItem_IncCardBagCapacity_get(swigCPtr);
      return ret;
    } 
  }

  public int IncFriendUpperLimit {
    set {
      EvdeRoCorePINVOKE.BuildingLevelItem_IncFriendUpperLimit_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.BuildingLevelItem_IncFriendUpperLimit_get(swigCPtr);
      return ret;
    } 
  }

}

}
