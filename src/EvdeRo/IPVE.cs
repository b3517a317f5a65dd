/*
 * Wraps a native PVE session object. Lookups return map lists and categories as string-keyed
 * containers, and start begins a run on a named map. Getters then read the current result, stars,
 * rewards, replay, evaluation and per-round NPC entities. Sweep methods report cooldown and cost
 * and start repeated runs, and listeners are registered by native handle. Every returned container
 * or entity is a non-owning wrapper, so disposing it leaves the native object alone.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IPVE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Dispose calls delete_IPVE only while swigCMemOwn is true, so a wrapper created with false
  /// never frees the native object.
  /// </summary>
  internal IPVE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPVE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPVE() {
    Dispose();
  }

  /// <summary>
  /// Runs under lock(this) and zeroes the handle. Two explicit Dispose calls therefore free the
  /// native object once: the second sees IntPtr.Zero and skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IPVE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Unlike the getCur* getters below, these four wrap the returned pointer without a zero check,
  /// so a zero pointer yields a wrapper rather than null.
  /// </summary>
  public virtual IStrKeyValueContainer getMapList() {
    IStrKeyValueContainer ret = new IStrKeyValueContainer(EvdeRoCorePINVOKE.IPVE_getMapList(swigCPtr), false);
    return ret;
  }

  public virtual IStrKeyValueContainer getMapCategory() {
    IStrKeyValueContainer ret = new IStrKeyValueContainer(EvdeRoCorePINVOKE.IPVE_getMapCategory(swigCPtr), false);
    return ret;
  }

  public virtual IStrKeyValueContainer getMapLibrary() {
    IStrKeyValueContainer ret = new IStrKeyValueContainer(EvdeRoCorePINVOKE.IPVE_getMapLibrary(swigCPtr), false);
    return ret;
  }

  public virtual IStrKeyValueContainer getActivityPVECategory() {
    IStrKeyValueContainer ret = new IStrKeyValueContainer(EvdeRoCorePINVOKE.IPVE_getActivityPVECategory(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// PVEType is passed as int, and the native int result is cast to EPVEError. Any exception the
  /// interop layer recorded during the call is rethrown before the result is returned.
  /// </summary>
  public virtual EPVEError start(string MapName, EPVEType PVEType) {
    EPVEError ret = (EPVEError)EvdeRoCorePINVOKE.IPVE_start(swigCPtr, MapName, (int)PVEType);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool quit() {
    bool ret = EvdeRoCorePINVOKE.IPVE_quit(swigCPtr);
    return ret;
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.IPVE_clear(swigCPtr);
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IPVE_reset(swigCPtr);
  }

  public virtual EPVEType getCurPVEType() {
    EPVEType ret = (EPVEType)EvdeRoCorePINVOKE.IPVE_getCurPVEType(swigCPtr);
    return ret;
  }

  public virtual string getCurMap() {
    string ret = EvdeRoCorePINVOKE.IPVE_getCurMap(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code gives null here, so callers must check for null.
  /// </summary>
  public virtual IStrKeyValueContainer getCurMapInfo() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVE_getCurMapInfo(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual IIntKeyValueContainer getCurReplay() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVE_getCurReplay(swigCPtr);
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual int getCurResult() {
    int ret = EvdeRoCorePINVOKE.IPVE_getCurResult(swigCPtr);
    return ret;
  }

  public virtual ushort getCurStar() {
    ushort ret = EvdeRoCorePINVOKE.IPVE_getCurStar(swigCPtr);
    return ret;
  }

  public virtual int getCurAwardCoin() {
    int ret = EvdeRoCorePINVOKE.IPVE_getCurAwardCoin(swigCPtr);
    return ret;
  }

  public virtual int getCurAwardExp() {
    int ret = EvdeRoCorePINVOKE.IPVE_getCurAwardExp(swigCPtr);
    return ret;
  }

  public virtual int getCurAwardGold() {
    int ret = EvdeRoCorePINVOKE.IPVE_getCurAwardGold(swigCPtr);
    return ret;
  }

  public virtual int getCurAwardPower() {
    int ret = EvdeRoCorePINVOKE.IPVE_getCurAwardPower(swigCPtr);
    return ret;
  }

  public virtual uint getCurAwardPrestige() {
    uint ret = EvdeRoCorePINVOKE.IPVE_getCurAwardPrestige(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Index goes straight to native code with no check here, so pair this method with
  /// getCurAwardCardCount when iterating. A zero pointer gives null.
  /// </summary>
  public virtual IEntity getCurAwardCard(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVE_getCurAwardCard(swigCPtr, Index);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual int getCurAwardCardCount() {
    int ret = EvdeRoCorePINVOKE.IPVE_getCurAwardCardCount(swigCPtr);
    return ret;
  }

  public virtual IEntity getCurAwardEquip(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVE_getCurAwardEquip(swigCPtr, Index);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual int getCurAwardEquipCount() {
    int ret = EvdeRoCorePINVOKE.IPVE_getCurAwardEquipCount(swigCPtr);
    return ret;
  }

  public virtual IIntKeyValueContainer getCurEvaluation() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVE_getCurEvaluation(swigCPtr);
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual int getRoundCount() {
    int ret = EvdeRoCorePINVOKE.IPVE_getRoundCount(swigCPtr);
    return ret;
  }

  public virtual int getEntityCount(int Round) {
    int ret = EvdeRoCorePINVOKE.IPVE_getEntityCount(swigCPtr, Round);
    return ret;
  }

  /// <summary>
  /// Looks up an NPC by round and fight position. getRoundCount and getEntityCount(Round) give the
  /// sizes to iterate over, and a zero pointer gives null.
  /// </summary>
  public virtual IEntity getNpcEntity(int Round, short FightPos) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVE_getNpcEntity(swigCPtr, Round, FightPos);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual bool go() {
    bool ret = EvdeRoCorePINVOKE.IPVE_go(swigCPtr);
    return ret;
  }

  public virtual bool queryEvaluation() {
    bool ret = EvdeRoCorePINVOKE.IPVE_queryEvaluation(swigCPtr);
    return ret;
  }

  /// <summary>
  /// These sweep methods report cooldown time, the gold to clear it and the maximum sweep count.
  /// cleanSweepCooling and startSweep return an EPVEError cast from the native int.
  /// </summary>
  public virtual int getSweepCoolingRemainderTime() {
    int ret = EvdeRoCorePINVOKE.IPVE_getSweepCoolingRemainderTime(swigCPtr);
    return ret;
  }

  public virtual int getGoldForCleaningSweepCooling() {
    int ret = EvdeRoCorePINVOKE.IPVE_getGoldForCleaningSweepCooling(swigCPtr);
    return ret;
  }

  public virtual EPVEError cleanSweepCooling() {
    EPVEError ret = (EPVEError)EvdeRoCorePINVOKE.IPVE_cleanSweepCooling(swigCPtr);
    return ret;
  }

  public virtual int getMaxSweepTimes() {
    int ret = EvdeRoCorePINVOKE.IPVE_getMaxSweepTimes(swigCPtr);
    return ret;
  }

  public virtual EPVEError startSweep(int Times) {
    EPVEError ret = (EPVEError)EvdeRoCorePINVOKE.IPVE_startSweep(swigCPtr, Times);
    return ret;
  }

  public virtual bool queryActivityInfo() {
    bool ret = EvdeRoCorePINVOKE.IPVE_queryActivityInfo(swigCPtr);
    return ret;
  }

  public virtual IIntKeyValueContainer getCurActivityInfo() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVE_getCurActivityInfo(swigCPtr);
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual EPVEFinishedType getCurFinishedType() {
    EPVEFinishedType ret = (EPVEFinishedType)EvdeRoCorePINVOKE.IPVE_getCurFinishedType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The listener is passed by its native handle via IPVEListener.getCPtr, so a null listener sends
  /// a zero pointer.
  /// </summary>
  public virtual void registerListner(IPVEListener pListener) {
    EvdeRoCorePINVOKE.IPVE_registerListner(swigCPtr, IPVEListener.getCPtr(pListener));
  }

  public virtual void unregisterListner(IPVEListener pListener) {
    EvdeRoCorePINVOKE.IPVE_unregisterListner(swigCPtr, IPVEListener.getCPtr(pListener));
  }

}

}
