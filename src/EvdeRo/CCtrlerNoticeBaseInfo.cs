/*
 * Reads one notice's content, state, tag and receive time from a native controller, each through a
 * direct native call.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerNoticeBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerNoticeBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerNoticeBaseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerNoticeBaseInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerNoticeBaseInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string getNoticeContent() {
    string ret = EvdeRoCorePINVOKE.CCtrlerNoticeBaseInfo_getNoticeContent(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to NoticeState with no check, so an undefined value passes
  /// through as an unnamed enum value.
  /// </summary>
  public virtual NoticeState getNoticeState() {
    NoticeState ret = (NoticeState)EvdeRoCorePINVOKE.CCtrlerNoticeBaseInfo_getNoticeState(swigCPtr);
    return ret;
  }

  public virtual int getNoticeTag() {
    int ret = EvdeRoCorePINVOKE.CCtrlerNoticeBaseInfo_getNoticeTag(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The receive time is a plain int as native code gives it; this wrapper does no unit or epoch
  /// conversion.
  /// </summary>
  public virtual int getNoticeReceiveTime() {
    int ret = EvdeRoCorePINVOKE.CCtrlerNoticeBaseInfo_getNoticeReceiveTime(swigCPtr);
    return ret;
  }

}

}
