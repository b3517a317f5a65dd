/*
 * Wraps a native worker thread that carries a message pump. getMsgPump exposes that pump, and
 * start, stop and isRunning forward to the native thread object through EvdeRoCorePINVOKE.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetMsgTransactorThread : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetMsgTransactorThread(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetMsgTransactorThread obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetMsgTransactorThread() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetMsgTransactorThread(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual INetMsgPump getMsgPump() {
    // The pump wrapper is created with ownership false, so disposing it only drops the handle and
    // never deletes the pump. The returned pointer is wrapped without a zero check.
    INetMsgPump ret = new INetMsgPump(EvdeRoCorePINVOKE.INetMsgTransactorThread_getMsgPump(swigCPtr), false);
    return ret;
  }

  public virtual void start() {
    EvdeRoCorePINVOKE.INetMsgTransactorThread_start(swigCPtr);
  }

  public virtual void stop() {
    EvdeRoCorePINVOKE.INetMsgTransactorThread_stop(swigCPtr);
  }

  public virtual bool isRunning() {
    bool ret = EvdeRoCorePINVOKE.INetMsgTransactorThread_isRunning(swigCPtr);
    return ret;
  }

}
}
