/*
 * Gives a read-only view of a native prize record: every getter passes the held pointer to a
 * matching EvdeRoCorePINVOKE function and returns the result unchanged. Ownership follows the flag
 * given at construction. Dispose clears that flag before calling delete_CCtrlerPrizeBaseInfo, so a
 * second call, or the finalizer afterwards, deletes nothing.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerPrizeBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerPrizeBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
  /// line throwing.
  /// </summary>
  internal static HandleRef getCPtr(CCtrlerPrizeBaseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerPrizeBaseInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops two concurrent Dispose calls from both passing the ownership test and
    // deleting twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerPrizeBaseInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual PrizeType getPrizeType() {
    // The cast does not check that the native number is a named PrizeType member, so unnamed
    // values can come through.
    PrizeType ret = (PrizeType)EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeType(swigCPtr);
    return ret;
  }

  public virtual int getPrizeTag() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeTag(swigCPtr);
    return ret;
  }

  public virtual PrizeState getPrizeState() {
    // This is the same unchecked cast as in getPrizeType, here into PrizeState.
    PrizeState ret = (PrizeState)EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeState(swigCPtr);
    return ret;
  }

  public virtual string getPrizeName() {
    string ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeName(swigCPtr);
    return ret;
  }

  public virtual string getPrizeDescription() {
    string ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeDescription(swigCPtr);
    return ret;
  }

  public virtual int getPrizeGold() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeGold(swigCPtr);
    return ret;
  }

  public virtual int getPrizeCoin() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeCoin(swigCPtr);
    return ret;
  }

  public virtual string getPrizeCardName() {
    string ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeCardName(swigCPtr);
    return ret;
  }

  public virtual int getPrizeProgressCurrent() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeProgressCurrent(swigCPtr);
    return ret;
  }

  public virtual int getPrizeProgressMax() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeProgressMax(swigCPtr);
    return ret;
  }

  public virtual float getPrizeProgressPercent() {
    float ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_getPrizeProgressPercent(swigCPtr);
    return ret;
  }

  public virtual bool canDisplay() {
    bool ret = EvdeRoCorePINVOKE.CCtrlerPrizeBaseInfo_canDisplay(swigCPtr);
    return ret;
  }

}

}
