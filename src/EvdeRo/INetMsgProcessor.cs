/*
 * Wraps a native message processor behind a HandleRef and forwards its one operation,
 * onProcessMsg, through EvdeRoCorePINVOKE. Dispose frees the native object only when this wrapper
 * owns it, and the finalizer runs the same Dispose.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetMsgProcessor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetMsgProcessor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetMsgProcessor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetMsgProcessor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetMsgProcessor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A null headstream or package is passed as a zero handle by getCPtr. The bool comes straight
  /// from the native call, and no pending exception is checked afterwards.
  /// </summary>
  public virtual bool onProcessMsg(INetMsgHeadstream pMsgHeadstream, SWIGTYPE_p_INetPkg pNetPackage) {
    bool ret = EvdeRoCorePINVOKE.INetMsgProcessor_onProcessMsg(swigCPtr, INetMsgHeadstream.getCPtr(pMsgHeadstream), SWIGTYPE_p_INetPkg.getCPtr(pNetPackage));
    return ret;
  }

}
}
