/*
 * Wraps a native card shop with lifecycle calls (init, clear, reset, refresh), sale-card queries
 * and buying. querySaleCard returns nothing. getSaleCards takes the same three arguments and
 * returns a list directly, and getLastQuerySaleCards takes none. Both list getters return null for
 * a zero pointer and otherwise a wrapper without ownership. buy reports its outcome as an
 * ECardSaleResult, and ICardShopListener objects can be registered and unregistered.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardShop : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native shop.
  /// </summary>
  protected bool swigCMemOwn;

  internal ICardShop(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICardShop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardShop() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardShop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init() {
    EvdeRoCorePINVOKE.ICardShop_init(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.ICardShop_clear(swigCPtr);
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.ICardShop_reset(swigCPtr);
  }

  public virtual void querySaleCard(int Quality, string ComponentName, int UserId) {
    EvdeRoCorePINVOKE.ICardShop_querySaleCard(swigCPtr, Quality, ComponentName, UserId);
    // Native errors come back as a pending exception, which is rethrown here because the method
    // has no return value to carry them.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CSaleCardItems getLastQuerySaleCards() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICardShop_getLastQuerySaleCards(swigCPtr);
    // A zero pointer becomes null; otherwise the list is wrapped without ownership, so disposing
    // it does not free the native list.
    CSaleCardItems ret = (cPtr == IntPtr.Zero) ? null : new CSaleCardItems(cPtr, false);
    return ret;
  }

  public virtual void refresh() {
    EvdeRoCorePINVOKE.ICardShop_refresh(swigCPtr);
  }

  public virtual CSaleCardItems getSaleCards(int Quality, string ComponentName, int UserId) {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICardShop_getSaleCards(swigCPtr, Quality, ComponentName, UserId);
    CSaleCardItems ret = (cPtr == IntPtr.Zero) ? null : new CSaleCardItems(cPtr, false);
    // The pending check runs after the result is wrapped; if it throws, the non-owning wrapper is
    // dropped and nothing native is freed.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ECardSaleResult buy(CSaleCardItem pSaleCardItem) {
    // The native int is cast straight to the enum; an int with no named member stays as that raw
    // value.
    ECardSaleResult ret = (ECardSaleResult)EvdeRoCorePINVOKE.ICardShop_buy(swigCPtr, CSaleCardItem.getCPtr(pSaleCardItem));
    return ret;
  }

  public virtual void registerListener(ICardShopListener pListener) {
    EvdeRoCorePINVOKE.ICardShop_registerListener(swigCPtr, ICardShopListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(ICardShopListener pListener) {
    EvdeRoCorePINVOKE.ICardShop_unregisterListener(swigCPtr, ICardShopListener.getCPtr(pListener));
  }
}

}
