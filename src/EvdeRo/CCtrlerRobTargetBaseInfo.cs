/*
 * Read-only accessors for one rob target record, each forwarding the held pointer to an
 * EvdeRoCorePINVOKE getter. EvdeRoCore.getMyRobTargetBaseInfoCtrler builds these from an IEntity
 * without ownership, so disposing such an instance only clears its handle.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerRobTargetBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerRobTargetBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when this wrapper is an argument to native calls; a null object becomes a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(CCtrlerRobTargetBaseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerRobTargetBaseInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerRobTargetBaseInfo(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later getter calls pass a null pointer to
        // native code instead of a stale address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getRobTargetId() {
    int ret = EvdeRoCorePINVOKE.CCtrlerRobTargetBaseInfo_getRobTargetId(swigCPtr);
    return ret;
  }

  public virtual string getRobTargetNickName() {
    string ret = EvdeRoCorePINVOKE.CCtrlerRobTargetBaseInfo_getRobTargetNickName(swigCPtr);
    return ret;
  }

  public virtual int getRobTargetLevel() {
    int ret = EvdeRoCorePINVOKE.CCtrlerRobTargetBaseInfo_getRobTargetLevel(swigCPtr);
    return ret;
  }

  public virtual string getRobTargetMainCardName() {
    string ret = EvdeRoCorePINVOKE.CCtrlerRobTargetBaseInfo_getRobTargetMainCardName(swigCPtr);
    return ret;
  }

  public virtual int getMyAwardCoin() {
    int ret = EvdeRoCorePINVOKE.CCtrlerRobTargetBaseInfo_getMyAwardCoin(swigCPtr);
    return ret;
  }

}

}
