/*
 * Wraps a native PVP ranking object. A caller requests the list, reads top-ten and nearest entries
 * by index, and starts and runs a challenge against a chosen entry. Afterwards it can read the
 * replay, result, rewards and cooldown, or pay to clear the cooldown. Every method forwards to one
 * native entry point with the stored handle. Item, card and replay accessors return non-owning
 * wrappers, or null for a zero pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IPVPTopList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The trampolines in
  /// IPVPTopListListener create these wrappers with false.
  /// </summary>
  internal IPVPTopList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPVPTopList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPVPTopList() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: ownership is cleared before the native delete, and the handle is
  /// zeroed, so the native object is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IPVPTopList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void queryTopList() {
    EvdeRoCorePINVOKE.IPVPTopList_queryTopList(swigCPtr);
  }

  public virtual int getTopTenCount() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getTopTenCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns null when native code gives a zero pointer, and otherwise a non-owning wrapper, so
  /// disposing the item leaves the native entry alone. Index is not range-checked here;
  /// getTopTenCount gives the count.
  /// </summary>
  public virtual SPVPTopListItem getTopTenItem(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVPTopList_getTopTenItem(swigCPtr, Index);
    SPVPTopListItem ret = (cPtr == IntPtr.Zero) ? null : new SPVPTopListItem(cPtr, false);
    return ret;
  }

  public virtual int getNearestCount() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getNearestCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Follows the same rule as getTopTenItem, with getNearestCount giving the size.
  /// </summary>
  public virtual SPVPTopListItem getNearestItem(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVPTopList_getNearestItem(swigCPtr, Index);
    SPVPTopListItem ret = (cPtr == IntPtr.Zero) ? null : new SPVPTopListItem(cPtr, false);
    return ret;
  }

  public virtual int startPK(int Index) {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_startPK(swigCPtr, Index);
    return ret;
  }

  public virtual bool goPK() {
    bool ret = EvdeRoCorePINVOKE.IPVPTopList_goPK(swigCPtr);
    return ret;
  }

  public virtual void quit() {
    EvdeRoCorePINVOKE.IPVPTopList_quit(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.IPVPTopList_clear(swigCPtr);
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IPVPTopList_reset(swigCPtr);
  }

  /// <summary>
  /// A zero pointer becomes null; otherwise the replay is wrapped without ownership.
  /// </summary>
  public virtual IIntKeyValueContainer getCurReplay() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVPTopList_getCurReplay(swigCPtr);
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual int getCurResult() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getCurResult(swigCPtr);
    return ret;
  }

  public virtual int getTargetCardCount() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getTargetCardCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Follows the same zero-to-null, non-owning rule as the other accessors, counted by
  /// getTargetCardCount.
  /// </summary>
  public virtual IEntity getTargetCard(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IPVPTopList_getTargetCard(swigCPtr, Index);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual int getMyIndex() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getMyIndex(swigCPtr);
    return ret;
  }

  public virtual int getCurPKIndex() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getCurPKIndex(swigCPtr);
    return ret;
  }

  public virtual uint getCurPrestige() {
    uint ret = EvdeRoCorePINVOKE.IPVPTopList_getCurPrestige(swigCPtr);
    return ret;
  }

  public virtual int getCurCoin() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getCurCoin(swigCPtr);
    return ret;
  }

  public virtual int getCurExp() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getCurExp(swigCPtr);
    return ret;
  }

  public virtual int getCoolingRemainderTime() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getCoolingRemainderTime(swigCPtr);
    return ret;
  }

  public virtual int cleanCooling() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_cleanCooling(swigCPtr);
    return ret;
  }

  public virtual int getGoldForCleaningCooling() {
    int ret = EvdeRoCorePINVOKE.IPVPTopList_getGoldForCleaningCooling(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null listener is sent as a zero handle. This class keeps no reference to the listener
  /// wrapper, so the caller must keep it alive while registered. Otherwise its finalizer would
  /// delete the native listener it owns and drop its delegates.
  /// </summary>
  public virtual void registerListener(IPVPTopListListener pListener) {
    EvdeRoCorePINVOKE.IPVPTopList_registerListener(swigCPtr, IPVPTopListListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IPVPTopListListener pListener) {
    EvdeRoCorePINVOKE.IPVPTopList_unregisterListener(swigCPtr, IPVPTopListListener.getCPtr(pListener));
  }

}

}
