/*
 * Reads one mail's fields from a native controller: title and content strings, state, receive
 * time, an attachment flag, and the attached coin, gold and card name. Each getter is a direct
 * native call, and none of them checks for a pending native exception.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerMailBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerMailBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerMailBaseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerMailBaseInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerMailBaseInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string getMailTitle() {
    string ret = EvdeRoCorePINVOKE.CCtrlerMailBaseInfo_getMailTitle(swigCPtr);
    return ret;
  }

  public virtual string getMailContent() {
    string ret = EvdeRoCorePINVOKE.CCtrlerMailBaseInfo_getMailContent(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native int is cast to MailState without validation, so an undefined value arrives as an
  /// unnamed enum value rather than an error.
  /// </summary>
  public virtual MailState getMailState() {
    MailState ret = (MailState)EvdeRoCorePINVOKE.CCtrlerMailBaseInfo_getMailState(swigCPtr);
    return ret;
  }

  public virtual int getMailReceiveTime() {
    int ret = EvdeRoCorePINVOKE.CCtrlerMailBaseInfo_getMailReceiveTime(swigCPtr);
    return ret;
  }

  /// <summary>
  /// hasMailAttachment is a separate native query. getMailCoin, getMailGold and getMailCardName can
  /// still be called when it is false, and their results then come from native code as they are.
  /// </summary>
  public virtual bool hasMailAttachment() {
    bool ret = EvdeRoCorePINVOKE.CCtrlerMailBaseInfo_hasMailAttachment(swigCPtr);
    return ret;
  }

  public virtual int getMailCoin() {
    int ret = EvdeRoCorePINVOKE.CCtrlerMailBaseInfo_getMailCoin(swigCPtr);
    return ret;
  }

  public virtual int getMailGold() {
    int ret = EvdeRoCorePINVOKE.CCtrlerMailBaseInfo_getMailGold(swigCPtr);
    return ret;
  }

  public virtual string getMailCardName() {
    string ret = EvdeRoCorePINVOKE.CCtrlerMailBaseInfo_getMailCardName(swigCPtr);
    return ret;
  }

}

}
