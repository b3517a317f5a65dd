/*
 * Controls a native sale bag. It lists entries through its container, puts a card up for sale at a
 * price or withdraws it, and adds or removes ISaleBagListener callbacks. Card ids and listeners
 * are passed as raw pointers taken from their wrappers with getCPtr.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerSaleBag : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerSaleBag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerSaleBag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerSaleBag() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerSaleBag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IEntityContainer getContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerSaleBag_getContainer(swigCPtr);
    IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both pCardId and Price go straight to native code: a null pCardId becomes a zero pointer, and
  /// no price range is checked here. The result cast to ECardSaleResult is unchecked, so values
  /// other than csrOK arrive unnamed.
  /// </summary>
  public virtual ECardSaleResult sell(IUniqueId pCardId, int Price) {
    ECardSaleResult ret = (ECardSaleResult)EvdeRoCorePINVOKE.CCtrlerSaleBag_sell(swigCPtr, IUniqueId.getCPtr(pCardId), Price);
    return ret;
  }

  public virtual ECardSaleResult unsell(IUniqueId pCardId) {
    ECardSaleResult ret = (ECardSaleResult)EvdeRoCorePINVOKE.CCtrlerSaleBag_unsell(swigCPtr, IUniqueId.getCPtr(pCardId));
    return ret;
  }

  public virtual void registerListener(ISaleBagListener pListener) {
    EvdeRoCorePINVOKE.CCtrlerSaleBag_registerListener(swigCPtr, ISaleBagListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(ISaleBagListener pListener) {
    EvdeRoCorePINVOKE.CCtrlerSaleBag_unregisterListener(swigCPtr, ISaleBagListener.getCPtr(pListener));
  }

}

}
