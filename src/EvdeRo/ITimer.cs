/*
 * Wraps a native timer so managed code can read and set its active flag, interval and immediate
 * flag, read its name and tick count, and add or remove ITimerListener objects. Each method
 * forwards the stored handle to EvdeRoCorePINVOKE. Timers returned by ITimerManager.createTimer or
 * passed to ITimerListener callbacks are built without ownership, so disposing one only zeroes its
 * handle.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ITimer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only for wrappers that must delete the native timer. Dispose clears it before
  /// delete_ITimer, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ITimer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITimer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITimer() {
    Dispose();
  }

  /// <summary>
  /// The zeroed handle makes later Dispose calls no-ops, and makes later method calls send a null
  /// pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ITimer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string getName() {
    string ret = EvdeRoCorePINVOKE.ITimer_getName(swigCPtr);
    return ret;
  }

  public virtual bool getActive() {
    bool ret = EvdeRoCorePINVOKE.ITimer_getActive(swigCPtr);
    return ret;
  }

  public virtual void setActive(bool Active) {
    EvdeRoCorePINVOKE.ITimer_setActive(swigCPtr, Active);
  }

  public virtual int getInterval() {
    int ret = EvdeRoCorePINVOKE.ITimer_getInterval(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The interval is forwarded as given; no range or sign check is made on this side.
  /// </summary>
  public virtual void setInterval(int Interval) {
    EvdeRoCorePINVOKE.ITimer_setInterval(swigCPtr, Interval);
  }

  public virtual bool getImmediately() {
    bool ret = EvdeRoCorePINVOKE.ITimer_getImmediately(swigCPtr);
    return ret;
  }

  public virtual void setImmediately(bool Immediately) {
    EvdeRoCorePINVOKE.ITimer_setImmediately(swigCPtr, Immediately);
  }

  public virtual int getTickCount() {
    int ret = EvdeRoCorePINVOKE.ITimer_getTickCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null listener reaches native code as a zero pointer via ITimerListener.getCPtr.
  /// </summary>
  public virtual void registerListener(ITimerListener pListener) {
    EvdeRoCorePINVOKE.ITimer_registerListener(swigCPtr, ITimerListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(ITimerListener pListener) {
    EvdeRoCorePINVOKE.ITimer_unregisterListener(swigCPtr, ITimerListener.getCPtr(pListener));
  }

}

}
