/*
 * Exposes the fields of a native player record as properties whose getters and setters read or
 * write native memory directly, so no value is cached on the managed side. The string properties
 * rethrow any exception the native side recorded during the transfer. The native record is deleted
 * on disposal only when this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class PlayerInfo : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable while a native call
  /// is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native record; wrappers over borrowed records leave it
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  internal PlayerInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PlayerInfo obj) {
    // Null maps to a zero pointer, so native code receives a null record.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PlayerInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before deletion, so a repeated Dispose, including the finalizer's, skips the
          // delete.
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_PlayerInfo(swigCPtr);
        }
        // Resetting the pointer makes any later Dispose a no-op for the native record.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int UserId {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_UserId_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.PlayerInfo_UserId_get(swigCPtr);
      return ret;
    } 
  }

  public string NickName {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_NickName_set(swigCPtr, value);
      // Checked after the native store, so a failure raised there surfaces as a managed exception.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.PlayerInfo_NickName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Level {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_Level_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.PlayerInfo_Level_get(swigCPtr);
      return ret;
    } 
  }

  public string MainCardName {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_MainCardName_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.PlayerInfo_MainCardName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsOnline {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_IsOnline_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.PlayerInfo_IsOnline_get(swigCPtr);
      return ret;
    } 
  }

  public int LastSigninTime {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_LastSigninTime_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.PlayerInfo_LastSigninTime_get(swigCPtr);
      return ret;
    } 
  }

  public int Activity {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_Activity_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.PlayerInfo_Activity_get(swigCPtr);
      return ret;
    } 
  }

  public int FriendCount {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_FriendCount_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.PlayerInfo_FriendCount_get(swigCPtr);
      return ret;
    } 
  }

  public int FriendUpperLimit {
    set {
      EvdeRoCorePINVOKE.PlayerInfo_FriendUpperLimit_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.PlayerInfo_FriendUpperLimit_get(swigCPtr);
      return ret;
    } 
  }

}

}
