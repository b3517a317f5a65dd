/*
 * Exposes the fields of a native list entry as properties that read and write native memory on
 * each access, with nothing cached here. The string properties rethrow exceptions recorded by the
 * native side, while the integer properties pass values straight through. Dispose deletes the
 * entry only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SPVPTopListItem : IDisposable {
  /// <summary>
  /// Keeps this wrapper reachable while a native call uses the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SPVPTopListItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SPVPTopListItem obj) {
    // Null becomes a zero pointer for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SPVPTopListItem() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps concurrent Dispose calls from both deleting the native entry.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_SPVPTopListItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Index {
    set {
      EvdeRoCorePINVOKE.SPVPTopListItem_Index_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.SPVPTopListItem_Index_get(swigCPtr);
      return ret;
    } 
  }

  public int UserId {
    set {
      EvdeRoCorePINVOKE.SPVPTopListItem_UserId_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.SPVPTopListItem_UserId_get(swigCPtr);
      return ret;
    } 
  }

  public string NickName {
    set {
      EvdeRoCorePINVOKE.SPVPTopListItem_NickName_set(swigCPtr, value);
      // Rethrows a failure that the native string store recorded, so the managed caller sees it.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SPVPTopListItem_NickName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Level {
    set {
      EvdeRoCorePINVOKE.SPVPTopListItem_Level_set(swigCPtr, value);
    } 
    get {
      // Level is whatever int the native field holds; no range is enforced here.
      int ret = EvdeRoCorePINVOKE.SPVPTopListItem_Level_get(swigCPtr);
      return ret;
    } 
  }

  public string CardName {
    set {
      EvdeRoCorePINVOKE.SPVPTopListItem_CardName_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.SPVPTopListItem_CardName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
