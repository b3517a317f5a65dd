/*
 * Wraps a native identifier that also acts as an IStrKeyValueContainerPersist. It is converted to
 * and from strings, compared with equal, and filled from another identifier with copy. fromString,
 * equal and copy rethrow on the managed side any exception that native code recorded during the
 * call.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IUniqueId : IStrKeyValueContainerPersist {
  /// <summary>
  /// This class's own pointer; the base part holds the upcast pointer given in the constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, while swigCPtr keeps the original one for IUniqueId
  /// calls.
  /// </summary>
  internal IUniqueId(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IUniqueId_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(IUniqueId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IUniqueId() {
    Dispose();
  }

  /// <summary>
  /// Uses the inherited swigCMemOwn flag, clears this handle, then lets base.Dispose handle the
  /// base part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IUniqueId(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string toString() {
    string ret = EvdeRoCorePINVOKE.IUniqueId_toString(swigCPtr);
    return ret;
  }

  public virtual void fromString(string strId) {
    EvdeRoCorePINVOKE.IUniqueId_fromString(swigCPtr, strId);
    // Turns a native failure while parsing strId into a managed exception after the call returns.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool equal(IUniqueId Id) {
    // A null Id is sent as a zero pointer; any native error is rethrown before the result is
    // returned.
    bool ret = EvdeRoCorePINVOKE.IUniqueId_equal(swigCPtr, IUniqueId.getCPtr(Id));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void copy(IUniqueId Id) {
    EvdeRoCorePINVOKE.IUniqueId_copy(swigCPtr, IUniqueId.getCPtr(Id));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isEmpty() {
    bool ret = EvdeRoCorePINVOKE.IUniqueId_isEmpty(swigCPtr);
    return ret;
  }

}

}
