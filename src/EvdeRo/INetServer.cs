/*
 * Wraps one native network server and forwards every call through EvdeRoCorePINVOKE. start binds
 * to an IP and port, stop ends it, and isRunning, getBindIp, getBindPort and getType report its
 * state. Listeners registered here are handed to the native server as handles. setUserData and
 * getUserData store and fetch an opaque pointer that this wrapper never reads.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetServer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetServer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetServer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetServer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual EServerType getType() {
    // The native integer is cast directly to EServerType, so a number with no matching member
    // still yields an EServerType holding that number.
    EServerType ret = (EServerType)EvdeRoCorePINVOKE.INetServer_getType(swigCPtr);
    return ret;
  }

  public virtual SWIGTYPE_p_EvdeRoCommon__ILock getLockable() {
    SWIGTYPE_p_EvdeRoCommon__ILock ret = new SWIGTYPE_p_EvdeRoCommon__ILock(EvdeRoCorePINVOKE.INetServer_getLockable(swigCPtr), false);
    return ret;
  }

  public virtual bool isRunning() {
    bool ret = EvdeRoCorePINVOKE.INetServer_isRunning(swigCPtr);
    return ret;
  }

  public virtual bool start(string BindIp, int BindPort) {
    // BindIp is marshalled as a string. A recorded native error is rethrown as a C# exception;
    // otherwise the bool is the native result.
    bool ret = EvdeRoCorePINVOKE.INetServer_start(swigCPtr, BindIp, BindPort);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void stop() {
    EvdeRoCorePINVOKE.INetServer_stop(swigCPtr);
  }

  public virtual string getBindIp() {
    string ret = EvdeRoCorePINVOKE.INetServer_getBindIp(swigCPtr);
    return ret;
  }

  public virtual int getBindPort() {
    int ret = EvdeRoCorePINVOKE.INetServer_getBindPort(swigCPtr);
    return ret;
  }

  public virtual IntPtr getUserData() {
    IntPtr ret = EvdeRoCorePINVOKE.INetServer_getUserData(swigCPtr);
    return ret;
  }

  public virtual void setUserData(IntPtr pUserData) {
    EvdeRoCorePINVOKE.INetServer_setUserData(swigCPtr, pUserData);
  }

  public virtual void registerListener(INetServerListener pListener) {
    // Only the listener's native handle is passed, and null becomes a zero handle.
    EvdeRoCorePINVOKE.INetServer_registerListener(swigCPtr, INetServerListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(INetServerListener pListener) {
    EvdeRoCorePINVOKE.INetServer_unregisterListener(swigCPtr, INetServerListener.getCPtr(pListener));
  }

}
}
