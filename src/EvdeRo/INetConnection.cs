/*
 * Wraps a native connection that offers init and clear, a lock, an opaque user-data pointer, the
 * remote endpoint, disconnect, connection state, and sending and receiving packages. Each method
 * passes this object's handle to a matching native function and returns that function's result,
 * with the send result cast to ESendResult.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetConnection : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetConnection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetConnection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetConnection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetConnection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init() {
    EvdeRoCorePINVOKE.INetConnection_init(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.INetConnection_clear(swigCPtr);
  }

  public virtual SWIGTYPE_p_EvdeRoCommon__ILock getLockable() {
    // The lock wrapper is created even over a zero pointer, and it never owns the lock.
    SWIGTYPE_p_EvdeRoCommon__ILock ret = new SWIGTYPE_p_EvdeRoCommon__ILock(EvdeRoCorePINVOKE.INetConnection_getLockable(swigCPtr), false);
    return ret;
  }

  public virtual System.IntPtr getUserData() {
    System.IntPtr ret = EvdeRoCorePINVOKE.INetConnection_getUserData(swigCPtr);
    return ret;
  }

  public virtual void setUserData(System.IntPtr pUserData) {
    // Only the pointer value is stored; keeping alive whatever it refers to remains the caller's
    // job.
    EvdeRoCorePINVOKE.INetConnection_setUserData(swigCPtr, pUserData);
  }

  public virtual string getRemoteIp() {
    string ret = EvdeRoCorePINVOKE.INetConnection_getRemoteIp(swigCPtr);
    return ret;
  }

  public virtual int getRemotePort() {
    int ret = EvdeRoCorePINVOKE.INetConnection_getRemotePort(swigCPtr);
    return ret;
  }

  public virtual void disconnect() {
    EvdeRoCorePINVOKE.INetConnection_disconnect(swigCPtr);
  }

  public virtual bool isConnected() {
    bool ret = EvdeRoCorePINVOKE.INetConnection_isConnected(swigCPtr);
    return ret;
  }

  public virtual ESendResult send(SWIGTYPE_p_INetPkg pNetPackage) {
    // The package's native pointer is passed as is; a null package reaches native code as a zero
    // pointer.
    ESendResult ret = (ESendResult)EvdeRoCorePINVOKE.INetConnection_send(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(pNetPackage));
    return ret;
  }

  public virtual SWIGTYPE_p_INetPkg receive() {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetConnection_receive(swigCPtr);
    // A zero pointer becomes null; any other pointer is wrapped without ownership.
    SWIGTYPE_p_INetPkg ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_INetPkg(cPtr, false);
    return ret;
  }

}

}
