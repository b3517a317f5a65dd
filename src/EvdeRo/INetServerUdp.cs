/*
 * Wraps a native UDP server handle for sending and receiving packages and for managing connections
 * to remote endpoints by IP and port. Every method forwards the held handle to an
 * EvdeRoCorePINVOKE entry point. The ownership flag comes from the base INetServer, which is
 * disposed after this class clears its own handle.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class INetServerUdp : INetServer {
  private HandleRef swigCPtr;

  internal INetServerUdp(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.INetServerUdp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetServerUdp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetServerUdp() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetServerUdp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each overload calls its own native entry point. Enum arguments are passed as int, and the int
  /// result is cast back to ESendResult with no range check.
  /// </summary>
  public virtual ESendResult sendNetPackage(SWIGTYPE_p_INetPkg pNetPackage, ePriorityType PriorityType, eReliableType ReliableType) {
    ESendResult ret = (ESendResult)EvdeRoCorePINVOKE.INetServerUdp_sendNetPackage__SWIG_0(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(pNetPackage), (int)PriorityType, (int)ReliableType);
    return ret;
  }

  public virtual ESendResult sendNetPackage(SWIGTYPE_p_INetPkg pNetPackage, ePriorityType PriorityType) {
    ESendResult ret = (ESendResult)EvdeRoCorePINVOKE.INetServerUdp_sendNetPackage__SWIG_1(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(pNetPackage), (int)PriorityType);
    return ret;
  }

  public virtual ESendResult sendNetPackage(SWIGTYPE_p_INetPkg pNetPackage) {
    ESendResult ret = (ESendResult)EvdeRoCorePINVOKE.INetServerUdp_sendNetPackage__SWIG_2(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(pNetPackage));
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise the wrapper is created with ownership false, so
  /// disposing it never deletes the native package.
  /// </summary>
  public virtual SWIGTYPE_p_INetPkg receiveNetPackage() {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetServerUdp_receiveNetPackage(swigCPtr);
    SWIGTYPE_p_INetPkg ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_INetPkg(cPtr, false);
    return ret;
  }

  /// <summary>
  /// After the native call returns, any exception the interop layer recorded is rethrown here
  /// before the result is used. The disconnect and isConnected methods below do the same.
  /// </summary>
  public virtual bool connect(string RemoteIp, int RemotePort, int TimeOutSec) {
    bool ret = EvdeRoCorePINVOKE.INetServerUdp_connect__SWIG_0(swigCPtr, RemoteIp, RemotePort, TimeOutSec);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool connect(string RemoteIp, int RemotePort) {
    bool ret = EvdeRoCorePINVOKE.INetServerUdp_connect__SWIG_1(swigCPtr, RemoteIp, RemotePort);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void disconnect(string RemoteIp, int RemotePort) {
    EvdeRoCorePINVOKE.INetServerUdp_disconnect(swigCPtr, RemoteIp, RemotePort);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isConnected(string RemoteIp, int RemotePort) {
    bool ret = EvdeRoCorePINVOKE.INetServerUdp_isConnected(swigCPtr, RemoteIp, RemotePort);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
