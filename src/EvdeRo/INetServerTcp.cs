/*
 * Wraps a native TCP server handle so managed code can read the connection count, get or set the
 * connection cap and call run. Each call forwards the held handle to an EvdeRoCorePINVOKE entry
 * point. Native memory is freed only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class INetServerTcp : INetServer {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer returned by INetServerTcp_SWIGUpcast, while this class
  /// keeps the original cPtr for its own calls.
  /// </summary>
  internal INetServerTcp(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.INetServerTcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetServerTcp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetServerTcp() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing swigCMemOwn before the delete, then zeroing the handle, means a second Dispose
      // skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetServerTcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual int getConnectionCount() {
    int ret = EvdeRoCorePINVOKE.INetServerTcp_getConnectionCount(swigCPtr);
    return ret;
  }

  public virtual int getMaxConnectionNum() {
    int ret = EvdeRoCorePINVOKE.INetServerTcp_getMaxConnectionNum(swigCPtr);
    return ret;
  }

  public virtual void setMaxConnectionNum(int MaxConnectionNum) {
    EvdeRoCorePINVOKE.INetServerTcp_setMaxConnectionNum(swigCPtr, MaxConnectionNum);
  }

  public virtual void run() {
    EvdeRoCorePINVOKE.INetServerTcp_run(swigCPtr);
  }

}

}
