/*
 * Wraps a native object through a raw pointer. Each property getter and setter makes one
 * EvdeRoCorePINVOKE call on that pointer, so nothing is cached in managed memory and every read
 * sees the current native value. The ownership flag given to the constructor decides whether
 * Dispose, which the finalizer also runs, deletes the native object or only drops the pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class GankTopListItem : IDisposable {
  /// <summary>
  /// Becomes a zero handle after Dispose. As a HandleRef it keeps this wrapper from being collected
  /// until a platform invoke call that takes it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that must free the native object on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal GankTopListItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GankTopListItem obj) {
    // A null wrapper becomes a zero pointer, so null can be passed on to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GankTopListItem() {
    Dispose();
  }

  public virtual void Dispose() {
    // Zeroing the handle under the lock makes a second Dispose, from the finalizer or another
    // thread, do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_GankTopListItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Place {
    set {
      EvdeRoCorePINVOKE.GankTopListItem_Place_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.GankTopListItem_Place_get(swigCPtr);
      return ret;
    } 
  }

  public string NickName {
    set {
      EvdeRoCorePINVOKE.GankTopListItem_NickName_set(swigCPtr, value);
      // The string properties rethrow an exception the call recorded as pending, while the int
      // properties have no such check.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.GankTopListItem_NickName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string MainCardName {
    set {
      EvdeRoCorePINVOKE.GankTopListItem_MainCardName_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.GankTopListItem_MainCardName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Score {
    set {
      EvdeRoCorePINVOKE.GankTopListItem_Score_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.GankTopListItem_Score_get(swigCPtr);
      return ret;
    } 
  }

  public int HolyShitTimes {
    set {
      EvdeRoCorePINVOKE.GankTopListItem_HolyShitTimes_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.GankTopListItem_HolyShitTimes_get(swigCPtr);
      return ret;
    } 
  }

}

}
