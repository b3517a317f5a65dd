/*
 * Wraps a native server listener whose methods cover server start and stop, connections arriving
 * or disconnecting, lost heartbeats and UDP connects. Each method forwards to the native
 * implementation and rethrows any exception that side recorded. The class derives from
 * BaseListener and shares its ownership flag. The public constructor creates a new native listener
 * and owns it.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetServerListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// The same native pointer is upcast for the BaseListener part, so base and derived hold handles
  /// to one object viewed as two types.
  /// </summary>
  internal INetServerListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.INetServerListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so Dispose deletes the native listener.
  /// </summary>
  public INetServerListener() : this(EvdeRoCorePINVOKE.new_INetServerListener(), true) {
  }

  internal static HandleRef getCPtr(INetServerListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetServerListener() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the inherited field, and it is cleared before delete_INetServerListener, so
  /// BaseListener already sees it as false. This class's handle is zeroed first, and base.Dispose
  /// then runs for the base part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetServerListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Reserve is passed through as a native int pointer; this wrapper does not read it.
  /// </summary>
  public virtual void onNetServerStart(INetServer pServer, SWIGTYPE_p_int Reserve) {
    EvdeRoCorePINVOKE.INetServerListener_onNetServerStart(swigCPtr, INetServer.getCPtr(pServer), SWIGTYPE_p_int.getCPtr(Reserve));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onNetServerStop(INetServer pServer, SWIGTYPE_p_int Reserve) {
    EvdeRoCorePINVOKE.INetServerListener_onNetServerStop(swigCPtr, INetServer.getCPtr(pServer), SWIGTYPE_p_int.getCPtr(Reserve));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onNetConnectionComeIn(INetServer pServer, INetConnection Connection) {
    EvdeRoCorePINVOKE.INetServerListener_onNetConnectionComeIn(swigCPtr, INetServer.getCPtr(pServer), INetConnection.getCPtr(Connection));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onNetConnectionDisconnected(INetServer pServer, INetConnection Connection) {
    EvdeRoCorePINVOKE.INetServerListener_onNetConnectionDisconnected(swigCPtr, INetServer.getCPtr(pServer), INetConnection.getCPtr(Connection));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onNetLostHeartbeat(INetServer pServer, SWIGTYPE_p_SAddress RemoteAddr) {
    EvdeRoCorePINVOKE.INetServerListener_onNetLostHeartbeat(swigCPtr, INetServer.getCPtr(pServer), SWIGTYPE_p_SAddress.getCPtr(RemoteAddr));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onUdpServerConnected(INetServer Server, SWIGTYPE_p_SAddress RemoteAddr) {
    EvdeRoCorePINVOKE.INetServerListener_onUdpServerConnected(swigCPtr, INetServer.getCPtr(Server), SWIGTYPE_p_SAddress.getCPtr(RemoteAddr));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
