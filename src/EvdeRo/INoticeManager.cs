/*
 * Wraps a native notice manager. readNotice passes a notice id's native handle and returns the
 * native int result. Listeners are added or removed by passing their native handles. As a root
 * wrapper, it keeps its own ownership flag and has no base Dispose to call.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class INoticeManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INoticeManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null sends a zero pointer to native code.
  /// </summary>
  internal static HandleRef getCPtr(INoticeManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INoticeManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INoticeManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int readNotice(IUniqueId pNoticeId) {
    int ret = EvdeRoCorePINVOKE.INoticeManager_readNotice(swigCPtr, IUniqueId.getCPtr(pNoticeId));
    return ret;
  }

  public virtual void registerListener(INoticeManagerListener pListener) {
    EvdeRoCorePINVOKE.INoticeManager_registerListener(swigCPtr, INoticeManagerListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(INoticeManagerListener pListener) {
    EvdeRoCorePINVOKE.INoticeManager_unregisterListener(swigCPtr, INoticeManagerListener.getCPtr(pListener));
  }

}

}
