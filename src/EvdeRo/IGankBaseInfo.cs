/*
 * Native handle that exposes open and close times, two as plain ints and two as TimeHMS objects,
 * each fetched from native code on every call.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IGankBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IGankBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGankBaseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGankBaseInfo() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object at most once and only if this wrapper owns it; later calls find a
  /// zero handle and skip deletion.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IGankBaseInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getCloseTime() {
    int ret = EvdeRoCorePINVOKE.IGankBaseInfo_getCloseTime(swigCPtr);
    return ret;
  }

  public virtual int getNextOpenTime() {
    int ret = EvdeRoCorePINVOKE.IGankBaseInfo_getNextOpenTime(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned TimeHMS is created with ownership true, so disposing or finalizing it frees the
  /// native memory it points to. Each call returns a separate wrapper.
  /// </summary>
  public virtual TimeHMS getDailyOpenTime() {
    TimeHMS ret = new TimeHMS(EvdeRoCorePINVOKE.IGankBaseInfo_getDailyOpenTime(swigCPtr), true);
    return ret;
  }

  public virtual TimeHMS getDailyCloseTime() {
    TimeHMS ret = new TimeHMS(EvdeRoCorePINVOKE.IGankBaseInfo_getDailyCloseTime(swigCPtr), true);
    return ret;
  }

}

}
