/*
 * A native record of a rent target: user id, nickname, level, main card name and price, each
 * reached through its own EvdeRoCorePINVOKE getter and setter. Only the two string properties
 * check for a pending native exception after the call and rethrow it. There is no public
 * constructor, so instances wrap pointers obtained elsewhere.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class EquipRentingTarget : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EquipRentingTarget(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero-handle HandleRef, so native code gets a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(EquipRentingTarget obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EquipRentingTarget() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before deleting, and the handle is zeroed in both cases, so repeated
  /// calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_EquipRentingTarget(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int UserId {
    set {
      EvdeRoCorePINVOKE.EquipRentingTarget_UserId_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.EquipRentingTarget_UserId_get(swigCPtr);
      return ret;
    } 
  }

  public string NickName {
    set {
      EvdeRoCorePINVOKE.EquipRentingTarget_NickName_set(swigCPtr, value);
      // The check comes right after the native call, so an error raised while marshalling the
      // nickname surfaces as a managed exception from this setter.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.EquipRentingTarget_NickName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Level {
    set {
      EvdeRoCorePINVOKE.EquipRentingTarget_Level_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.EquipRentingTarget_Level_get(swigCPtr);
      return ret;
    } 
  }

  public string MainCardName {
    set {
      EvdeRoCorePINVOKE.EquipRentingTarget_MainCardName_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.EquipRentingTarget_MainCardName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A plain int with no range check, so negative prices pass through to native code.
  /// </summary>
  public int Price {
    set {
      EvdeRoCorePINVOKE.EquipRentingTarget_Price_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.EquipRentingTarget_Price_get(swigCPtr);
      return ret;
    } 
  }

}

}
