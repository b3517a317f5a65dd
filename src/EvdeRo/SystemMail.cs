/*
 * Wraps a native mail record holding a numeric tag, a title, content, a card name and two integer
 * amounts, Gold and Coin. Every getter and setter calls straight into EvdeRoCorePINVOKE with the
 * handle in swigCPtr, so nothing is cached and each read reflects the native state. The three
 * string properties rethrow any exception the native call left pending; the integer ones do not
 * check. The public constructor creates and owns a new native record, which Dispose or the
 * finalizer frees once.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SystemMail : IDisposable {
  internal SystemMail(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public int Tag {
    set {
      EvdeRoCorePINVOKE.SystemMail_Tag_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.SystemMail_Tag_get(swigCPtr);
      return ret;
    } 
  }

  public String Title {
    set {
      EvdeRoCorePINVOKE.SystemMail_Title_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SystemMail_Title_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public String Content {
    set {
      EvdeRoCorePINVOKE.SystemMail_Content_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SystemMail_Content_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public String CardName {
    set {
      EvdeRoCorePINVOKE.SystemMail_CardName_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SystemMail_CardName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Gold {
    set {
      EvdeRoCorePINVOKE.SystemMail_Gold_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.SystemMail_Gold_get(swigCPtr);
      return ret;
    } 
  }

  public int Coin {
    set {
      EvdeRoCorePINVOKE.SystemMail_Coin_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.SystemMail_Coin_get(swigCPtr);
      return ret;
    } 
  }

  public SystemMail() : this(EvdeRoCorePINVOKE.new_SystemMail(), true) {
  }

  /// <summary>
  /// A null mail maps to a zero handle for native calls.
  /// </summary>
  internal static HandleRef getCPtr(SystemMail obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SystemMail() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native record at most once: ownership is cleared before delete, the handle is
  /// zeroed after, and SuppressFinalize keeps the finalizer from repeating it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SystemMail(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
}

}
