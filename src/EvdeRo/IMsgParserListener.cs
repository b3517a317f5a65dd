/*
 * Wraps a native parser listener whose four methods report success or failure of packing and
 * parsing messages. Each method forwards to the native implementation and rethrows any pending
 * native exception. Only an internal constructor exists, so instances are built inside this
 * assembly from existing native pointers.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IMsgParserListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base holds the pointer upcast to its own type, while swigCPtr keeps the original pointer
  /// for this class's calls.
  /// </summary>
  internal IMsgParserListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IMsgParserListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
    
  }

  internal static HandleRef getCPtr(IMsgParserListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMsgParserListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn comes from the base; it is cleared here first, so base.Dispose, called last,
        // sees it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IMsgParserListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Success callbacks carry a native string pointer, and failure callbacks carry the package
  /// pointer.
  /// </summary>
  public virtual void onPackMsgSuccessful(IMsgParser pMsgParser, SWIGTYPE_p_std__string MsgData) {
    EvdeRoCorePINVOKE.IMsgParserListener_onPackMsgSuccessful(swigCPtr, IMsgParser.getCPtr(pMsgParser), SWIGTYPE_p_std__string.getCPtr(MsgData));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onPackMsgFail(IMsgParser pMsgParser, SWIGTYPE_p_INetPkg Package) {
    EvdeRoCorePINVOKE.IMsgParserListener_onPackMsgFail(swigCPtr, IMsgParser.getCPtr(pMsgParser), SWIGTYPE_p_INetPkg.getCPtr(Package));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onParseMsgSuccessful(IMsgParser pMsgParser, SWIGTYPE_p_std__string MsgData) {
    EvdeRoCorePINVOKE.IMsgParserListener_onParseMsgSuccessful(swigCPtr, IMsgParser.getCPtr(pMsgParser), SWIGTYPE_p_std__string.getCPtr(MsgData));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onParseMsgFail(IMsgParser pMsgParser, SWIGTYPE_p_INetPkg Package) {
    EvdeRoCorePINVOKE.IMsgParserListener_onParseMsgFail(swigCPtr, IMsgParser.getCPtr(pMsgParser), SWIGTYPE_p_INetPkg.getCPtr(Package));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
