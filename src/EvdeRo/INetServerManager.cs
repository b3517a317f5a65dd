/*
 * Wraps a native manager that creates, looks up and destroys INetServer instances by integer Id.
 * start, stop and run are forwarded to it, and getLock exposes a native lock wrapper.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetServerManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetServerManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetServerManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetServerManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetServerManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual SWIGTYPE_p_EvdeRoCommon__ILock getLock() {
    SWIGTYPE_p_EvdeRoCommon__ILock ret = new SWIGTYPE_p_EvdeRoCommon__ILock(EvdeRoCorePINVOKE.INetServerManager_getLock(swigCPtr), false);
    return ret;
  }

  public virtual void start() {
    EvdeRoCorePINVOKE.INetServerManager_start(swigCPtr);
  }

  public virtual void stop() {
    EvdeRoCorePINVOKE.INetServerManager_stop(swigCPtr);
  }

  public virtual INetServer createServer(int Id) {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetServerManager_createServer(swigCPtr, Id);
    // Servers are wrapped without ownership, so disposing the wrapper leaves the server alive, and
    // removal goes through destoryServer. A zero pointer becomes null.
    INetServer ret = (cPtr == IntPtr.Zero) ? null : new INetServer(cPtr, false);
    return ret;
  }

  public virtual INetServer getServerById(int Id) {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetServerManager_getServerById(swigCPtr, Id);
    // Each lookup makes a new wrapper, so two calls with the same Id give different C# objects
    // even when they wrap the same native pointer. Reference equality therefore cannot compare
    // them.
    INetServer ret = (cPtr == IntPtr.Zero) ? null : new INetServer(cPtr, false);
    return ret;
  }

  public virtual void destoryServer(INetServer pServer) {
    EvdeRoCorePINVOKE.INetServerManager_destoryServer(swigCPtr, INetServer.getCPtr(pServer));
  }

  public virtual void run() {
    EvdeRoCorePINVOKE.INetServerManager_run(swigCPtr);
  }

}
}
