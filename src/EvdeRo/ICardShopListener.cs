/*
 * Bridges three native card-shop notifications, for a query result, a successful buy and a failed
 * buy, to managed overrides. The public constructor creates and owns a native listener.
 * SwigDirectorConnect then builds a delegate for each of the three methods the runtime type
 * overrides and passes all three to native code, including any that are null. Native callbacks
 * arrive as raw pointers and ints at the private SwigDirector methods, which wrap them and call
 * the virtual methods. Calling a virtual method directly picks between two native entry points
 * using the same override test.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardShopListener : BaseListener {
  private HandleRef swigCPtr;
  /// <summary>
  /// These fields keep the delegates passed to native code reachable while the listener lives; a
  /// null field marks a callback the runtime type does not override.
  /// </summary>
  private SwigDelegateICardShopListener_0 swigDelegate0;
  private SwigDelegateICardShopListener_1 swigDelegate1;
  private SwigDelegateICardShopListener_2 swigDelegate2;

  internal ICardShopListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.ICardShopListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ICardShopListener() : this(EvdeRoCorePINVOKE.new_ICardShopListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each type array is the managed signature of one callback and pairs with the delegate declared
  /// after it, which takes IntPtr for object arguments and int for the enum.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(ICardShop), typeof(int), typeof(string), typeof(int) };
  public delegate void SwigDelegateICardShopListener_0(IntPtr pCardShop, int Quality, string ComponentName, int UserId);
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(ICardShop), typeof(IEntity) };
  public delegate void SwigDelegateICardShopListener_1(IntPtr pCardShop, IntPtr pCard);
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(ICardShop), typeof(ECardSaleResult) };
  public delegate void SwigDelegateICardShopListener_2(IntPtr pCardShop, int Result);

  /// <summary>
  /// Returns this class's own pointer, not the upcast one held by the base class.
  /// </summary>
  internal static new HandleRef getCPtr(ICardShopListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardShopListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardShopListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this class has released its own pointer, so the base handle is cleared last.
      base.Dispose();
    }
  }

  public virtual void onQueryResult(ICardShop pCardShop, int Quality, string ComponentName, int UserId) {
    // With an override present, the explicit entry point is used, so that a base.onQueryResult
    // call from the override reaches the native implementation instead of being dispatched back
    // into the override.
    if (SwigDerivedClassHasMethod("onQueryResult", swigMethodTypes0))
      EvdeRoCorePINVOKE.ICardShopListener_onQueryResultSwigExplicitICardShopListener(swigCPtr, ICardShop.getCPtr(pCardShop), Quality, ComponentName, UserId);
    else
      EvdeRoCorePINVOKE.ICardShopListener_onQueryResult(swigCPtr, ICardShop.getCPtr(pCardShop), Quality, ComponentName, UserId);
    // Only onQueryResult, the one callback with a string argument, checks for a pending native
    // exception.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onAfterBuyCardSuccess(ICardShop pCardShop, IEntity pCard) {
    if (SwigDerivedClassHasMethod("onAfterBuyCardSuccess", swigMethodTypes1))
      EvdeRoCorePINVOKE.ICardShopListener_onAfterBuyCardSuccessSwigExplicitICardShopListener(swigCPtr, ICardShop.getCPtr(pCardShop), IEntity.getCPtr(pCard));
    else
      EvdeRoCorePINVOKE.ICardShopListener_onAfterBuyCardSuccess(swigCPtr, ICardShop.getCPtr(pCardShop), IEntity.getCPtr(pCard));
  }

  public virtual void onAfterBuyCardFail(ICardShop pCardShop, ECardSaleResult Result) {
    // The same override test as onQueryResult picks the entry point; the enum crosses the boundary
    // as its int value.
    if (SwigDerivedClassHasMethod("onAfterBuyCardFail", swigMethodTypes2))
      EvdeRoCorePINVOKE.ICardShopListener_onAfterBuyCardFailSwigExplicitICardShopListener(swigCPtr, ICardShop.getCPtr(pCardShop), (int)Result);
    else
      EvdeRoCorePINVOKE.ICardShopListener_onAfterBuyCardFail(swigCPtr, ICardShop.getCPtr(pCardShop), (int)Result);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onQueryResult", swigMethodTypes0)) {
      swigDelegate0 = new SwigDelegateICardShopListener_0(SwigDirectoronQueryResult);
    }
    if (SwigDerivedClassHasMethod("onAfterBuyCardSuccess", swigMethodTypes1)) {
      swigDelegate1 = new SwigDelegateICardShopListener_1(SwigDirectoronAfterBuyCardSuccess);
    }
    if (SwigDerivedClassHasMethod("onAfterBuyCardFail", swigMethodTypes2)) {
      swigDelegate2 = new SwigDelegateICardShopListener_2(SwigDirectoronAfterBuyCardFail);
    }
    // All three delegates are passed in one call; callbacks without an override are passed as
    // null.
    EvdeRoCorePINVOKE.ICardShopListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // False when the method found is declared by ICardShopListener itself, meaning the runtime
    // type does not override it.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ICardShopListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronQueryResult(IntPtr pCardShop, int Quality, string ComponentName, int UserId) {
    onQueryResult((pCardShop == IntPtr.Zero) ? null : new ICardShop(pCardShop, false), Quality, ComponentName, UserId);
  }

  private void SwigDirectoronAfterBuyCardSuccess(IntPtr pCardShop, IntPtr pCard) {
    // Both pointers are wrapped without ownership, and a zero pointer in either becomes null.
    onAfterBuyCardSuccess((pCardShop == IntPtr.Zero) ? null : new ICardShop(pCardShop, false), (pCard == IntPtr.Zero) ? null : new IEntity(pCard, false));
  }

  private void SwigDirectoronAfterBuyCardFail(IntPtr pCardShop, int Result) {
    // The raw int from native code is cast back to ECardSaleResult before it reaches the override.
    onAfterBuyCardFail((pCardShop == IntPtr.Zero) ? null : new ICardShop(pCardShop, false), (ECardSaleResult)Result);
  }

}

}
