/*
 * Wraps a native message stream that hands out packages through pickUpMsg and carries a lock and
 * an opaque user-data pointer.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetMsgHeadstream : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetMsgHeadstream(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetMsgHeadstream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetMsgHeadstream() {
    Dispose();
  }

  /// <summary>
  /// On a second call the handle is already zero, so only SuppressFinalize runs again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetMsgHeadstream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual SWIGTYPE_p_EvdeRoCommon__ILock getLockable() {
    // Always returns a wrapper, even over a zero pointer, and the wrapper does not own the lock.
    SWIGTYPE_p_EvdeRoCommon__ILock ret = new SWIGTYPE_p_EvdeRoCommon__ILock(EvdeRoCorePINVOKE.INetMsgHeadstream_getLockable(swigCPtr), false);
    return ret;
  }

  public virtual SWIGTYPE_p_INetPkg pickUpMsg() {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetMsgHeadstream_pickUpMsg(swigCPtr);
    // A zero pointer becomes null; any other pointer gets a fresh, non-owning wrapper on each
    // call.
    SWIGTYPE_p_INetPkg ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_INetPkg(cPtr, false);
    return ret;
  }

  public virtual void setUserData(System.IntPtr pUserData) {
    EvdeRoCorePINVOKE.INetMsgHeadstream_setUserData(swigCPtr, pUserData);
  }

  public virtual System.IntPtr getUserData() {
    System.IntPtr ret = EvdeRoCorePINVOKE.INetMsgHeadstream_getUserData(swigCPtr);
    return ret;
  }

}

}
