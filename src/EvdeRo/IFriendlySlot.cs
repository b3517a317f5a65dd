/*
 * Managed handle onto a native friendly-slot object: every method forwards straight to a native
 * function through swigCPtr and returns its result unchanged. Instances are built internally,
 * either owning the native object or, as in listener callbacks, only borrowing it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IFriendlySlot : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting, so deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal IFriendlySlot(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFriendlySlot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFriendlySlot() {
    Dispose();
  }

  /// <summary>
  /// After the first run the handle is zero, so repeat calls only suppress finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IFriendlySlot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init() {
    EvdeRoCorePINVOKE.IFriendlySlot_init(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.IFriendlySlot_clear(swigCPtr);
  }

  public virtual int queryBaseInfo() {
    int ret = EvdeRoCorePINVOKE.IFriendlySlot_queryBaseInfo(swigCPtr);
    return ret;
  }

  public virtual int extractCard(bool IsSeries) {
    int ret = EvdeRoCorePINVOKE.IFriendlySlot_extractCard(swigCPtr, IsSeries);
    return ret;
  }

  public virtual bool IsSeries() {
    bool ret = EvdeRoCorePINVOKE.IFriendlySlot_IsSeries(swigCPtr);
    return ret;
  }

  public virtual int getOnceBean() {
    int ret = EvdeRoCorePINVOKE.IFriendlySlot_getOnceBean(swigCPtr);
    return ret;
  }

  public virtual int getSeriesBean() {
    int ret = EvdeRoCorePINVOKE.IFriendlySlot_getSeriesBean(swigCPtr);
    return ret;
  }

  public virtual int getDeductedBean() {
    int ret = EvdeRoCorePINVOKE.IFriendlySlot_getDeductedBean(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index goes to native code without any managed range check; getNewCardCount reports how
  /// many names native code holds.
  /// </summary>
  public virtual string getNewCardName(int index) {
    string ret = EvdeRoCorePINVOKE.IFriendlySlot_getNewCardName(swigCPtr, index);
    return ret;
  }

  public virtual int getNewCardCount() {
    int ret = EvdeRoCorePINVOKE.IFriendlySlot_getNewCardCount(swigCPtr);
    return ret;
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IFriendlySlot_reset(swigCPtr);
  }

  /// <summary>
  /// Passes the listener's native pointer, or zero for null. The slot receives only that pointer,
  /// so the caller must keep the managed listener alive for its callbacks to keep working.
  /// </summary>
  public virtual void registerListner(IFriendlySlotListener pListener) {
    EvdeRoCorePINVOKE.IFriendlySlot_registerListner(swigCPtr, IFriendlySlotListener.getCPtr(pListener));
  }

  public virtual void unregisterListner(IFriendlySlotListener pListener) {
    EvdeRoCorePINVOKE.IFriendlySlot_unregisterListner(swigCPtr, IFriendlySlotListener.getCPtr(pListener));
  }

}

}
