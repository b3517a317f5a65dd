/*
 * Receives notifications after a sale bag sells or unsells a card. Each carries the bag
 * controller, an ECardSaleResult and the card controller. The constructor connects delegates only
 * for callbacks that a subclass overrides. Native calls are converted in the SwigDirector methods:
 * zero pointers become null, other pointers become non-owning wrappers, and the int result is cast
 * back to the enum. Unlike the base methods of the other listeners, onAfterSaleBagSell and
 * onAfterSaleBagUnsell choose between two native entry points on every call, based on whether a
 * subclass overrides them.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class ISaleBagListener : BaseListener {
  private HandleRef swigCPtr;

  internal ISaleBagListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.ISaleBagListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ISaleBagListener() : this(EvdeRoCorePINVOKE.new_ISaleBagListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Result crosses the native boundary as an int, and ECardSaleResult is cast to and from it on
  /// each side of the call.
  /// </summary>
  public delegate void SwigDelegateISaleBagListener_0(IntPtr pSaleBag, int Result, IntPtr pCtrlerSaleCard);
  public delegate void SwigDelegateISaleBagListener_1(IntPtr pSaleBag, int Result, IntPtr pCtrlerSaleCard);

  /// <summary>
  /// The second type must be ECardSaleResult, not int, to match the virtual methods' parameters in
  /// the reflection lookup.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CCtrlerSaleBag), typeof(ECardSaleResult), typeof(CCtrlerSaleCard) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(CCtrlerSaleBag), typeof(ECardSaleResult), typeof(CCtrlerSaleCard) };
  internal static HandleRef getCPtr(ISaleBagListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISaleBagListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ISaleBagListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onAfterSaleBagSell(CCtrlerSaleBag pSaleBag, ECardSaleResult Result, CCtrlerSaleCard pCtrlerSaleCard) {
    // The override check runs by reflection on every call. The explicit entry is taken when a
    // subclass overrides this signature, which covers an override calling base.onAfterSaleBagSell.
    // The plain entry serves instances that do not override it.
    if (SwigDerivedClassHasMethod("onAfterSaleBagSell", swigMethodTypes0))
      EvdeRoCorePINVOKE.ISaleBagListener_onAfterSaleBagSellSwigExplicitISaleBagListener(swigCPtr, CCtrlerSaleBag.getCPtr(pSaleBag), (int)Result, CCtrlerSaleCard.getCPtr(pCtrlerSaleCard));
    else
      EvdeRoCorePINVOKE.ISaleBagListener_onAfterSaleBagSell(swigCPtr, CCtrlerSaleBag.getCPtr(pSaleBag), (int)Result, CCtrlerSaleCard.getCPtr(pCtrlerSaleCard));
  }

  /// <summary>
  /// Makes the same per-call choice for the unsell notification, using the same parameter
  /// conversions.
  /// </summary>
  public virtual void onAfterSaleBagUnsell(CCtrlerSaleBag pSaleBag, ECardSaleResult Result, CCtrlerSaleCard pCtrlerSaleCard) {
    if (SwigDerivedClassHasMethod("onAfterSaleBagUnsell", swigMethodTypes1))
      EvdeRoCorePINVOKE.ISaleBagListener_onAfterSaleBagUnsellSwigExplicitISaleBagListener(swigCPtr, CCtrlerSaleBag.getCPtr(pSaleBag), (int)Result, CCtrlerSaleCard.getCPtr(pCtrlerSaleCard));
    else
      EvdeRoCorePINVOKE.ISaleBagListener_onAfterSaleBagUnsell(swigCPtr, CCtrlerSaleBag.getCPtr(pSaleBag), (int)Result, CCtrlerSaleCard.getCPtr(pCtrlerSaleCard));
  }

  /// <summary>
  /// Delegate 0 handles sell and delegate 1 handles unsell. Their order must match
  /// director_connect's parameters.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onAfterSaleBagSell", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateISaleBagListener_0(SwigDirectoronAfterSaleBagSell);
    if (SwigDerivedClassHasMethod("onAfterSaleBagUnsell", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateISaleBagListener_1(SwigDirectoronAfterSaleBagUnsell);
    EvdeRoCorePINVOKE.ISaleBagListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// True only when the exact signature, resolved on the runtime type, is declared in a subclass of
  /// ISaleBagListener.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ISaleBagListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronAfterSaleBagSell(IntPtr pSaleBag, int Result, IntPtr pCtrlerSaleCard) {
    // Both pointers become null when zero. Result is cast without a range check, so a native value
    // with no named ECardSaleResult member passes through as a plain number.
    onAfterSaleBagSell((pSaleBag == IntPtr.Zero) ? null : new CCtrlerSaleBag(pSaleBag, false), (ECardSaleResult)Result, (pCtrlerSaleCard == IntPtr.Zero) ? null : new CCtrlerSaleCard(pCtrlerSaleCard, false));
  }

  private void SwigDirectoronAfterSaleBagUnsell(IntPtr pSaleBag, int Result, IntPtr pCtrlerSaleCard) {
    onAfterSaleBagUnsell((pSaleBag == IntPtr.Zero) ? null : new CCtrlerSaleBag(pSaleBag, false), (ECardSaleResult)Result, (pCtrlerSaleCard == IntPtr.Zero) ? null : new CCtrlerSaleCard(pCtrlerSaleCard, false));
  }

  /// <summary>
  /// Held in fields so the delegates stay reachable while native code keeps their function
  /// pointers.
  /// </summary>
  private SwigDelegateISaleBagListener_0 swigDelegate0;
  private SwigDelegateISaleBagListener_1 swigDelegate1;
}

}
