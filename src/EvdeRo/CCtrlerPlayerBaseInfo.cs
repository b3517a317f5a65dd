/*
 * Reads a player's base info from a native controller: cost, knighthood, VIP level and score,
 * morale and its upper limit, the friendly bean pool, building state, the levy cooldown and the
 * build queues. Building queries take a BuildingType, which is passed as its int value.
 * getGoldForCleaningBuildQueueCooling takes a remaining time as its argument, the same kind of int
 * that getBuildQueueRemainderCoolingTime returns for each queue index.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerPlayerBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerPlayerBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerPlayerBaseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerPlayerBaseInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerPlayerBaseInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint getCost() {
    uint ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getCost(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Knighthood comes back as a ushort, so its range is 0 to 65535.
  /// </summary>
  public virtual ushort getKnighthood() {
    ushort ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getKnighthood(swigCPtr);
    return ret;
  }

  public virtual int getVIPLevel() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getVIPLevel(swigCPtr);
    return ret;
  }

  public virtual int getVIPScore() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getVIPScore(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Morale and its upper limit come from separate calls, with no managed clamping of one by the
  /// other.
  /// </summary>
  public virtual int getMorale() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getMorale(swigCPtr);
    return ret;
  }

  public virtual int getMoraleUpperLimit() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getMoraleUpperLimit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The pool amount and the pool capacity are separate native reads, and neither is clamped by the
  /// other here.
  /// </summary>
  public virtual int getFriendlyBeanInPool() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getFriendlyBeanInPool(swigCPtr);
    return ret;
  }

  public virtual int getFriendlyBeanPoolCapacity() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getFriendlyBeanPoolCapacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call; for example, BuildingType.btCoffer is sent as 2.
  /// </summary>
  public virtual int getBuildingLevel(BuildingType Type) {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getBuildingLevel(swigCPtr, (int)Type);
    return ret;
  }

  public virtual bool checkBuildingEnabled(BuildingType Type) {
    bool ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_checkBuildingEnabled(swigCPtr, (int)Type);
    return ret;
  }

  /// <summary>
  /// This getter has no zero check, so it always returns a new wrapper. The wrapper owns the native
  /// result and deletes it on Dispose or finalization, so each call yields a separate object to
  /// dispose.
  /// </summary>
  public virtual BuildingItem getBuildingItem(BuildingType Type) {
    BuildingItem ret = new BuildingItem(EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getBuildingItem(swigCPtr, (int)Type), true);
    return ret;
  }

  public virtual BuildingLevelItem getBuildingLevelItem(BuildingType Type) {
    BuildingLevelItem ret = new BuildingLevelItem(EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getBuildingLevelItem(swigCPtr, (int)Type), true);
    return ret;
  }

  public virtual int getLevyRemainderCoolingTime() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getLevyRemainderCoolingTime(swigCPtr);
    return ret;
  }

  public virtual int getGoldForCleaningLevyCooling() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getGoldForCleaningLevyCooling(swigCPtr);
    return ret;
  }

  public virtual int getBuildQueueCount() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getBuildQueueCount(swigCPtr);
    return ret;
  }

  public virtual int getWillExpireBuildQueue() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getWillExpireBuildQueue(swigCPtr);
    return ret;
  }

  public virtual int getBuildQueueRemainderCoolingTime(int Index) {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getBuildQueueRemainderCoolingTime(swigCPtr, Index);
    return ret;
  }

  /// <summary>
  /// RemainderTime is passed straight through; the wrapper neither clamps it nor checks it against
  /// any queue.
  /// </summary>
  public virtual int getGoldForCleaningBuildQueueCooling(int RemainderTime) {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerBaseInfo_getGoldForCleaningBuildQueueCooling(swigCPtr, RemainderTime);
    return ret;
  }

}

}
