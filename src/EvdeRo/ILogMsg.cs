/*
 * Wraps a native log message that also acts as a persistable string-keyed container. It exposes
 * the message's type name and writes it to a native stream. Its own pointer is kept separately
 * from the upcast pointer given to the base class.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ILogMsg : IStrKeyValueContainerPersist {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer upcast by native code, because the base-class part of the object
  /// may sit at a different address.
  /// </summary>
  internal ILogMsg(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.ILogMsg_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogMsg obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogMsg() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the base class's protected field. Clearing it before base.Dispose stops the
  /// base from deleting the same native object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ILogMsg(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string getType() {
    string ret = EvdeRoCorePINVOKE.ILogMsg_getType(swigCPtr);
    return ret;
  }

  public virtual void saveToStream(SWIGTYPE_p_std__ostream os) {
    EvdeRoCorePINVOKE.ILogMsg_saveToStream(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
