/*
 * Wraps a native timer manager. init takes a timer count, createTimer hands out named ITimer
 * wrappers, destoryTimer gives them back to native code, and run and clear forward with no
 * arguments. Every method sends the stored handle to the matching EvdeRoCorePINVOKE entry.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ITimerManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ITimerManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITimerManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITimerManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ITimerManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init(int TimerCount) {
    EvdeRoCorePINVOKE.ITimerManager_init(swigCPtr, TimerCount);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.ITimerManager_clear(swigCPtr);
  }

  public virtual void run() {
    EvdeRoCorePINVOKE.ITimerManager_run(swigCPtr);
  }

  /// <summary>
  /// A zero pointer yields null. Otherwise the ITimer does not own the native timer, so its Dispose
  /// frees nothing; destoryTimer is the call that passes the timer back to native code.
  /// </summary>
  public virtual ITimer createTimer(string Name) {
    IntPtr cPtr = EvdeRoCorePINVOKE.ITimerManager_createTimer(swigCPtr, Name);
    ITimer ret = (cPtr == IntPtr.Zero) ? null : new ITimer(cPtr, false);
    // Checked after wrapping, so a native failure surfaces as an exception instead of as a
    // returned timer.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null timer is sent as a zero pointer. The ITimer wrapper keeps its old pointer after this
  /// call, because getCPtr does not reset it.
  /// </summary>
  public virtual void destoryTimer(ITimer pTimer) {
    EvdeRoCorePINVOKE.ITimerManager_destoryTimer(swigCPtr, ITimer.getCPtr(pTimer));
  }

}

}
