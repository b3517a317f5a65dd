/*
 * Wraps a native goods record, where each property reads or writes one field of the native object
 * through EvdeRoCorePINVOKE and no managed copy is kept. Dispose deletes the native object only
 * when the wrapper was built as its owner, and the finalizer takes the same path.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class Goods : IDisposable {
  /// <summary>
  /// Zeroed by Dispose, so any property used after that passes a zero pointer to its native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Goods(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero pointer, so callers need no null check before a native call.
  /// </summary>
  internal static HandleRef getCPtr(Goods obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Goods() {
    Dispose();
  }

  public virtual void Dispose() {
    // The owner flag is cleared before delete_Goods so the native object is freed at most once.
    // GC.SuppressFinalize runs on every call because the finalizer would have nothing left to do.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_Goods(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Id {
    set {
      EvdeRoCorePINVOKE.Goods_Id_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.Goods_Id_get(swigCPtr);
      return ret;
    } 
  }

  public string Name {
    set {
      EvdeRoCorePINVOKE.Goods_Name_set(swigCPtr, value);
      // Only Name, the one string property, checks for and rethrows an exception the native call
      // left pending.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.Goods_Name_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Type {
    set {
      EvdeRoCorePINVOKE.Goods_Type_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.Goods_Type_get(swigCPtr);
      return ret;
    } 
  }

  public int Price {
    set {
      EvdeRoCorePINVOKE.Goods_Price_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.Goods_Price_get(swigCPtr);
      return ret;
    } 
  }

  public int Quantity {
    set {
      EvdeRoCorePINVOKE.Goods_Quantity_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.Goods_Quantity_get(swigCPtr);
      return ret;
    } 
  }

  public int RemainderBuyTimes {
    set {
      EvdeRoCorePINVOKE.Goods_RemainderBuyTimes_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.Goods_RemainderBuyTimes_get(swigCPtr);
      return ret;
    } 
  }

  public bool CanBuy {
    set {
      EvdeRoCorePINVOKE.Goods_CanBuy_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.Goods_CanBuy_get(swigCPtr);
      return ret;
    } 
  }

}

}
