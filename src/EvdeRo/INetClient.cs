/*
 * Wraps a native network client that sets a bind address, connects to a remote host, sends and
 * receives packages and reports connection state. Every method forwards to a native function using
 * this object's handle; setBindIp and both connect overloads also rethrow any exception the native
 * side left pending. The lock and received packages come back as wrappers without ownership. The
 * client itself is deleted on Dispose only if this wrapper owns it.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetClient : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetClient(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetClient obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetClient() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetClient(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual EClientType getType() {
    EClientType ret = (EClientType)EvdeRoCorePINVOKE.INetClient_getType(swigCPtr);
    return ret;
  }

  public virtual SWIGTYPE_p_EvdeRoCommon__ILock getLock() {
    // A wrapper is built even when the native call returns zero, unlike receiveNetPackage. The
    // wrapper does not own the lock, and each call creates a new wrapper object.
    SWIGTYPE_p_EvdeRoCommon__ILock ret = new SWIGTYPE_p_EvdeRoCommon__ILock(EvdeRoCorePINVOKE.INetClient_getLock(swigCPtr), false);
    return ret;
  }

  public virtual void setBindIp(string BindIp) {
    EvdeRoCorePINVOKE.INetClient_setBindIp(swigCPtr, BindIp);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getBindIp() {
    string ret = EvdeRoCorePINVOKE.INetClient_getBindIp(swigCPtr);
    return ret;
  }

  public virtual void connect(string RemoteIp, int RemotePort, int TimeOutSec) {
    EvdeRoCorePINVOKE.INetClient_connect__SWIG_0(swigCPtr, RemoteIp, RemotePort, TimeOutSec);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls a separate native overload that takes no timeout, so any default timeout is applied on
  /// the native side.
  /// </summary>
  public virtual void connect(string RemoteIp, int RemotePort) {
    EvdeRoCorePINVOKE.INetClient_connect__SWIG_1(swigCPtr, RemoteIp, RemotePort);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void disconnect() {
    EvdeRoCorePINVOKE.INetClient_disconnect(swigCPtr);
  }

  public virtual bool isConnected() {
    bool ret = EvdeRoCorePINVOKE.INetClient_isConnected(swigCPtr);
    return ret;
  }

  public virtual string getRemoteIp() {
    string ret = EvdeRoCorePINVOKE.INetClient_getRemoteIp(swigCPtr);
    return ret;
  }

  public virtual int getRemotePort() {
    int ret = EvdeRoCorePINVOKE.INetClient_getRemotePort(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The raw pointer is stored natively and handed back unchanged by getUserData; nothing here pins
  /// or marshals what it points to.
  /// </summary>
  public virtual void setUserData(System.IntPtr pUserData) {
    EvdeRoCorePINVOKE.INetClient_setUserData(swigCPtr, pUserData);
  }

  public virtual System.IntPtr getUserData() {
    System.IntPtr ret = EvdeRoCorePINVOKE.INetClient_getUserData(swigCPtr);
    return ret;
  }

  public virtual ESendResult sendNetPackage(SWIGTYPE_p_INetPkg pNetPackage, ePriorityType PriorityType, eReliableType ReliableType) {
    // The enums cross as ints, and the int result is cast back to ESendResult without a range
    // check, so an unknown native code yields an unnamed enum value.
    ESendResult ret = (ESendResult)EvdeRoCorePINVOKE.INetClient_sendNetPackage__SWIG_0(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(pNetPackage), (int)PriorityType, (int)ReliableType);
    return ret;
  }

  public virtual ESendResult sendNetPackage(SWIGTYPE_p_INetPkg pNetPackage, ePriorityType PriorityType) {
    ESendResult ret = (ESendResult)EvdeRoCorePINVOKE.INetClient_sendNetPackage__SWIG_1(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(pNetPackage), (int)PriorityType);
    return ret;
  }

  public virtual ESendResult sendNetPackage(SWIGTYPE_p_INetPkg pNetPackage) {
    ESendResult ret = (ESendResult)EvdeRoCorePINVOKE.INetClient_sendNetPackage__SWIG_2(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(pNetPackage));
    return ret;
  }

  public virtual SWIGTYPE_p_INetPkg receiveNetPackage() {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetClient_receiveNetPackage(swigCPtr);
    // A zero pointer becomes null; any other pointer is wrapped without ownership.
    SWIGTYPE_p_INetPkg ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_INetPkg(cPtr, false);
    return ret;
  }

  public virtual void run() {
    EvdeRoCorePINVOKE.INetClient_run(swigCPtr);
  }

  /// <summary>
  /// Only the listener's native pointer is passed, so an owning C# listener must stay undisposed
  /// while it is registered.
  /// </summary>
  public virtual void registerListener(INetClientListener pListener) {
    EvdeRoCorePINVOKE.INetClient_registerListener(swigCPtr, INetClientListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(INetClientListener pListener) {
    EvdeRoCorePINVOKE.INetClient_unregisterListener(swigCPtr, INetClientListener.getCPtr(pListener));
  }

}

}
