/*
 * Wraps a native message parser that loads and saves message definitions from strings, files or a
 * raw buffer, and encodes or decodes a network package against an int-keyed value container. Calls
 * that can fail natively check the pending-exception flag afterwards and rethrow the stored
 * exception in C#. Listeners are registered by passing only their native pointers. Dispose deletes
 * the native parser only when this wrapper owns it.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IMsgParser : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; it is cleared before the deletion, so the
  /// deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal IMsgParser(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(IMsgParser obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMsgParser() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IMsgParser(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void saveMsgDefineToString(SWIGTYPE_p_std__string S) {
    EvdeRoCorePINVOKE.IMsgParser_saveMsgDefineToString(swigCPtr, SWIGTYPE_p_std__string.getCPtr(S));
    // Any error the native side recorded during the call is thrown here, after the native function
    // has already returned.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadMsgDefineFromString(string S) {
    EvdeRoCorePINVOKE.IMsgParser_loadMsgDefineFromString(swigCPtr, S);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool decode(SWIGTYPE_p_INetPkg NetPackage, IIntKeyValueContainer Values) {
    bool ret = EvdeRoCorePINVOKE.IMsgParser_decode(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(NetPackage), IIntKeyValueContainer.getCPtr(Values));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool encode(SWIGTYPE_p_INetPkg NetPackage, IIntKeyValueContainer Values) {
    bool ret = EvdeRoCorePINVOKE.IMsgParser_encode(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(NetPackage), IIntKeyValueContainer.getCPtr(Values));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void saveMsgDefineToFile(string FileName) {
    EvdeRoCorePINVOKE.IMsgParser_saveMsgDefineToFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadMsgDefineFromFile(string FileName) {
    EvdeRoCorePINVOKE.IMsgParser_loadMsgDefineFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadMsgDefineFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IMsgParser_loadMsgDefineFromBuffer(swigCPtr, Buffer, BufferSize);
  }

  public virtual void setNotify(int MsgCode, bool bNotify) {
    EvdeRoCorePINVOKE.IMsgParser_setNotify(swigCPtr, MsgCode, bNotify);
  }

  public virtual bool getNotify(int MsgCode) {
    bool ret = EvdeRoCorePINVOKE.IMsgParser_getNotify(swigCPtr, MsgCode);
    return ret;
  }

  /// <summary>
  /// Only the listener's native pointer is passed. An owning C# listener must not be disposed while
  /// it is registered, because its Dispose deletes that native object.
  /// </summary>
  public virtual void registerListener(IMsgParserListener pListener) {
    EvdeRoCorePINVOKE.IMsgParser_registerListener(swigCPtr, IMsgParserListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IMsgParserListener pListener) {
    EvdeRoCorePINVOKE.IMsgParser_unregisterListener(swigCPtr, IMsgParserListener.getCPtr(pListener));
  }

}

}
