/*
 * Wraps a native time calibrater that can be started and that keeps registered listeners.
 * Listeners are passed as raw native pointers, so a listener wrapper that owns its native object
 * should stay undisposed until it is unregistered.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class ITimeCalibrater : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ITimeCalibrater(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITimeCalibrater obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITimeCalibrater() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ITimeCalibrater(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns the native int result unchanged. No pending-exception check is made.
  /// </summary>
  public virtual int start() {
    int ret = EvdeRoCorePINVOKE.ITimeCalibrater_start(swigCPtr);
    return ret;
  }

  public virtual void registerListener(ITimeCalibraterListener pListener) {
    // A null listener is passed as a zero pointer through getCPtr.
    EvdeRoCorePINVOKE.ITimeCalibrater_registerListener(swigCPtr, ITimeCalibraterListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(ITimeCalibraterListener pListener) {
    EvdeRoCorePINVOKE.ITimeCalibrater_unregisterListener(swigCPtr, ITimeCalibraterListener.getCPtr(pListener));
  }

}

}
