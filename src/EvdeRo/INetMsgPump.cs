/*
 * Wraps a native message pump and forwards each call through EvdeRoCorePINVOKE. The pump keeps a
 * set of INetMsgHeadstream objects: each is added with an integer priority, removed by reference
 * and counted by getMsgHeadstreamCount. dispense hands one headstream and package pair to the
 * native side. init/clear, start/stop/isStarted and run control its lifecycle, and this wrapper
 * imposes no call order of its own.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetMsgPump : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetMsgPump(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetMsgPump obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetMsgPump() {
    Dispose();
  }

  /// <summary>
  /// Dispose can run more than once: the handle is zeroed on the first call, so a later explicit
  /// call or the finalizer skips the native delete. A non-owning wrapper only drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetMsgPump(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init() {
    EvdeRoCorePINVOKE.INetMsgPump_init(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.INetMsgPump_clear(swigCPtr);
  }

  public virtual void start() {
    EvdeRoCorePINVOKE.INetMsgPump_start(swigCPtr);
  }

  public virtual void stop() {
    EvdeRoCorePINVOKE.INetMsgPump_stop(swigCPtr);
  }

  public virtual bool isStarted() {
    bool ret = EvdeRoCorePINVOKE.INetMsgPump_isStarted(swigCPtr);
    return ret;
  }

  public virtual void run() {
    EvdeRoCorePINVOKE.INetMsgPump_run(swigCPtr);
  }

  /// <summary>
  /// Null arguments reach the native side as zero handles through getCPtr.
  /// </summary>
  public virtual void dispense(INetMsgHeadstream pMsgHeadstream, SWIGTYPE_p_INetPkg pNetPackage) {
    EvdeRoCorePINVOKE.INetMsgPump_dispense(swigCPtr, INetMsgHeadstream.getCPtr(pMsgHeadstream), SWIGTYPE_p_INetPkg.getCPtr(pNetPackage));
  }

  public virtual void addMsgHeadstream(int Priority, INetMsgHeadstream pMsgHeadstream) {
    EvdeRoCorePINVOKE.INetMsgPump_addMsgHeadstream(swigCPtr, Priority, INetMsgHeadstream.getCPtr(pMsgHeadstream));
  }

  public virtual void removeMsgHeadstream(INetMsgHeadstream pMsgHeadstream) {
    EvdeRoCorePINVOKE.INetMsgPump_removeMsgHeadstream(swigCPtr, INetMsgHeadstream.getCPtr(pMsgHeadstream));
  }

  public virtual int getMsgHeadstreamCount() {
    int ret = EvdeRoCorePINVOKE.INetMsgPump_getMsgHeadstreamCount(swigCPtr);
    return ret;
  }

}
}
