/*
 * Wraps a native client listener whose connect, disconnect, send and receive notifications each
 * forward to the native implementation. The public constructor creates and owns a new native
 * listener. Unlike IMailManagerListener, it registers no callback delegates for overrides.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetClientListener : BaseListener {
  private HandleRef swigCPtr;

  internal INetClientListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.INetClientListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing true for ownership makes Dispose delete the native listener created here.
  /// </summary>
  public INetClientListener() : this(EvdeRoCorePINVOKE.new_INetClientListener(), true) {
  }

  internal static HandleRef getCPtr(INetClientListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetClientListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetClientListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Reserve goes through getCPtr, so a null wrapper reaches native code as a null pointer.
  /// </summary>
  public virtual void onNetClientConnected(INetClient Client, SWIGTYPE_p_int Reserve) {
    EvdeRoCorePINVOKE.INetClientListener_onNetClientConnected(swigCPtr, INetClient.getCPtr(Client), SWIGTYPE_p_int.getCPtr(Reserve));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onNetClientDisconnected(INetClient Client, SWIGTYPE_p_int Reserve) {
    EvdeRoCorePINVOKE.INetClientListener_onNetClientDisconnected(swigCPtr, INetClient.getCPtr(Client), SWIGTYPE_p_int.getCPtr(Reserve));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Buffer and BufferSize are forwarded as a native pointer and a length; no bytes are copied in
  /// C#.
  /// </summary>
  public virtual void onNetClientSend(INetClient Client, SWIGTYPE_p_unsigned_char Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.INetClientListener_onNetClientSend(swigCPtr, INetClient.getCPtr(Client), SWIGTYPE_p_unsigned_char.getCPtr(Buffer), BufferSize);
  }

  public virtual void onNetClientReceive(INetClient Client, SWIGTYPE_p_unsigned_char Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.INetClientListener_onNetClientReceive(swigCPtr, INetClient.getCPtr(Client), SWIGTYPE_p_unsigned_char.getCPtr(Buffer), BufferSize);
  }

}

}
