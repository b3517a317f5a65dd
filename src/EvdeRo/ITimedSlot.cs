/*
 * Lets managed code drive a native timed-slot object through a stored pointer. Each method passes
 * that handle to the matching EvdeRoCorePINVOKE entry and returns the result unchanged.
 * ITimedSlotListener objects added through registerListner have callbacks named for the
 * queryBaseInfo and extractCard results. Dispose, or the finalizer, deletes the native object only
 * when this wrapper owns it, then zeroes the handle so later calls send a null pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ITimedSlot : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native object. Dispose clears it before calling
  /// delete_ITimedSlot, so the delete happens at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wrappers built inside these files, such as those passed to listener callbacks, use false, so
  /// disposing them leaves the native slot alive.
  /// </summary>
  internal ITimedSlot(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native call gets a null pointer rather than the
  /// managed code throwing here.
  /// </summary>
  internal static HandleRef getCPtr(ITimedSlot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets an owned native object be freed when a caller drops the wrapper without calling Dispose.
  /// </summary>
  ~ITimedSlot() {
    Dispose();
  }

  /// <summary>
  /// Zeroing the handle makes a repeat call skip the delete. SuppressFinalize runs on every call,
  /// so after an explicit Dispose the finalizer does not run it again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ITimedSlot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init() {
    EvdeRoCorePINVOKE.ITimedSlot_init(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.ITimedSlot_clear(swigCPtr);
  }

  public virtual int queryBaseInfo() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_queryBaseInfo(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The flag and the returned code pass straight through with no checks on this side.
  /// </summary>
  public virtual int extractCard(bool IsSeries) {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_extractCard(swigCPtr, IsSeries);
    return ret;
  }

  public virtual bool IsSeries() {
    bool ret = EvdeRoCorePINVOKE.ITimedSlot_IsSeries(swigCPtr);
    return ret;
  }

  public virtual int getOnceBean() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_getOnceBean(swigCPtr);
    return ret;
  }

  public virtual int getSeriesBean() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_getSeriesBean(swigCPtr);
    return ret;
  }

  public virtual int getDeductedBean() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_getDeductedBean(swigCPtr);
    return ret;
  }

  public virtual int getActivityId() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_getActivityId(swigCPtr);
    return ret;
  }

  public virtual string getActivityName() {
    string ret = EvdeRoCorePINVOKE.ITimedSlot_getActivityName(swigCPtr);
    return ret;
  }

  public virtual string getActivityDescription() {
    string ret = EvdeRoCorePINVOKE.ITimedSlot_getActivityDescription(swigCPtr);
    return ret;
  }

  public virtual int getNextActivityId() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_getNextActivityId(swigCPtr);
    return ret;
  }

  public virtual string getNextActivityName() {
    string ret = EvdeRoCorePINVOKE.ITimedSlot_getNextActivityName(swigCPtr);
    return ret;
  }

  public virtual string getNextActivityDescription() {
    string ret = EvdeRoCorePINVOKE.ITimedSlot_getNextActivityDescription(swigCPtr);
    return ret;
  }

  public virtual SWIGTYPE_p_time_t getNextOpenTime() {
    // A new managed wrapper is built on every call, so two calls return two distinct
    // SWIGTYPE_p_time_t objects. getCloseTime follows the same pattern.
    SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(EvdeRoCorePINVOKE.ITimedSlot_getNextOpenTime(swigCPtr), true);
    return ret;
  }

  public virtual string getNextOpenTimeAsStr() {
    string ret = EvdeRoCorePINVOKE.ITimedSlot_getNextOpenTimeAsStr(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Index is not range-checked here; getPurpleCardInfoCount gives the count to bound it. The
  /// wrapper is built with false, so disposing it does not delete the native card info.
  /// </summary>
  public virtual PurpleCardInfo getPurpleCardInfo(int Index) {
    PurpleCardInfo ret = new PurpleCardInfo(EvdeRoCorePINVOKE.ITimedSlot_getPurpleCardInfo(swigCPtr, Index), false);
    return ret;
  }

  public virtual int getPurpleCardInfoCount() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_getPurpleCardInfoCount(swigCPtr);
    return ret;
  }

  public virtual SWIGTYPE_p_time_t getCloseTime() {
    SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(EvdeRoCorePINVOKE.ITimedSlot_getCloseTime(swigCPtr), true);
    return ret;
  }

  public virtual string getCloseTimeAsStr() {
    string ret = EvdeRoCorePINVOKE.ITimedSlot_getCloseTimeAsStr(swigCPtr);
    return ret;
  }

  public virtual int getRemainderCardCount() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_getRemainderCardCount(swigCPtr);
    return ret;
  }

  public virtual float getNextPurpleCardProbability() {
    float ret = EvdeRoCorePINVOKE.ITimedSlot_getNextPurpleCardProbability(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like getPurpleCardInfo, the index is sent unchecked; getNewCardCount is the count to bound it.
  /// </summary>
  public virtual string getNewCardName(int index) {
    string ret = EvdeRoCorePINVOKE.ITimedSlot_getNewCardName(swigCPtr, index);
    return ret;
  }

  public virtual int getNewCardCount() {
    int ret = EvdeRoCorePINVOKE.ITimedSlot_getNewCardCount(swigCPtr);
    return ret;
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.ITimedSlot_reset(swigCPtr);
  }

  /// <summary>
  /// A null listener is sent as a zero pointer through ITimedSlotListener.getCPtr.
  /// unregisterListner converts its argument the same way.
  /// </summary>
  public virtual void registerListner(ITimedSlotListener pListener) {
    EvdeRoCorePINVOKE.ITimedSlot_registerListner(swigCPtr, ITimedSlotListener.getCPtr(pListener));
  }

  public virtual void unregisterListner(ITimedSlotListener pListener) {
    EvdeRoCorePINVOKE.ITimedSlot_unregisterListner(swigCPtr, ITimedSlotListener.getCPtr(pListener));
  }

}

}
