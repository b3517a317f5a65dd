/*
 * Lets managed code react to fight-card bag events by subclassing and overriding four virtual
 * handlers: card added, card about to be removed, leader changed and result submitted. The public
 * constructor creates an owned native listener and registers a delegate for each overridden
 * handler. Native events arrive through those delegates, which turn raw pointers into non-owning
 * wrappers and call the overrides. When a handler is called from managed code, it picks its native
 * entry point by whether a subclass overrides it. Dispose deletes the native object once, if it is
 * owned, then runs the base cleanup.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
public class IFightCardBagListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to BaseListener, while swigCPtr keeps the original for
  /// this class's own native calls.
  /// </summary>
  internal IFightCardBagListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IFightCardBagListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IFightCardBagListener() : this(EvdeRoCorePINVOKE.new_IFightCardBagListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// These are the exact parameter lists for the reflection lookups, matched by index to the four
  /// handlers and their delegates.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CCtrlerFightCardBag), typeof(IEntity) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(CCtrlerFightCardBag), typeof(IEntity) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(CCtrlerFightCardBag), typeof(IEntity), typeof(bool) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(CCtrlerFightCardBag), typeof(int) };
  internal static HandleRef getCPtr(IFightCardBagListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFightCardBagListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a later call, for example from the finalizer,
        // skips the delete. The handle is then zeroed so the whole branch is skipped.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IFightCardBagListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onAfterAddFightCard(CCtrlerFightCardBag pFightCardBag, IEntity pCard) {
    // When a subclass overrides this handler, the SwigExplicit entry point runs the native base
    // behaviour without dispatching back to managed code. An override that calls
    // base.onAfterAddFightCard therefore does not loop into itself. Otherwise the ordinary virtual
    // native call is made. The reflection check runs on every call.
    if (SwigDerivedClassHasMethod("onAfterAddFightCard", swigMethodTypes0)) EvdeRoCorePINVOKE.IFightCardBagListener_onAfterAddFightCardSwigExplicitIFightCardBagListener(swigCPtr, CCtrlerFightCardBag.getCPtr(pFightCardBag), IEntity.getCPtr(pCard)); else EvdeRoCorePINVOKE.IFightCardBagListener_onAfterAddFightCard(swigCPtr, CCtrlerFightCardBag.getCPtr(pFightCardBag), IEntity.getCPtr(pCard));
  }

  public virtual void onBeforeRemoveFightCard(CCtrlerFightCardBag pFightCardBag, IEntity pCard) {
    // This uses the same override check as onAfterAddFightCard, with swigMethodTypes1 as the
    // signature.
    if (SwigDerivedClassHasMethod("onBeforeRemoveFightCard", swigMethodTypes1)) EvdeRoCorePINVOKE.IFightCardBagListener_onBeforeRemoveFightCardSwigExplicitIFightCardBagListener(swigCPtr, CCtrlerFightCardBag.getCPtr(pFightCardBag), IEntity.getCPtr(pCard)); else EvdeRoCorePINVOKE.IFightCardBagListener_onBeforeRemoveFightCard(swigCPtr, CCtrlerFightCardBag.getCPtr(pFightCardBag), IEntity.getCPtr(pCard));
  }

  public virtual void onChangeLeader(CCtrlerFightCardBag pFightCardBag, IEntity pCard, bool isLeader) {
    // The choice is the same here, and isLeader passes through unchanged to whichever entry point
    // runs.
    if (SwigDerivedClassHasMethod("onChangeLeader", swigMethodTypes2)) EvdeRoCorePINVOKE.IFightCardBagListener_onChangeLeaderSwigExplicitIFightCardBagListener(swigCPtr, CCtrlerFightCardBag.getCPtr(pFightCardBag), IEntity.getCPtr(pCard), isLeader); else EvdeRoCorePINVOKE.IFightCardBagListener_onChangeLeader(swigCPtr, CCtrlerFightCardBag.getCPtr(pFightCardBag), IEntity.getCPtr(pCard), isLeader);
  }

  public virtual void onSubmitResult(CCtrlerFightCardBag pFightCardBag, int ErrorCode) {
    if (SwigDerivedClassHasMethod("onSubmitResult", swigMethodTypes3)) EvdeRoCorePINVOKE.IFightCardBagListener_onSubmitResultSwigExplicitIFightCardBagListener(swigCPtr, CCtrlerFightCardBag.getCPtr(pFightCardBag), ErrorCode); else EvdeRoCorePINVOKE.IFightCardBagListener_onSubmitResult(swigCPtr, CCtrlerFightCardBag.getCPtr(pFightCardBag), ErrorCode);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onAfterAddFightCard", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIFightCardBagListener_0(SwigDirectoronAfterAddFightCard);
    if (SwigDerivedClassHasMethod("onBeforeRemoveFightCard", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIFightCardBagListener_1(SwigDirectoronBeforeRemoveFightCard);
    if (SwigDerivedClassHasMethod("onChangeLeader", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIFightCardBagListener_2(SwigDirectoronChangeLeader);
    if (SwigDerivedClassHasMethod("onSubmitResult", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIFightCardBagListener_3(SwigDirectoronSubmitResult);
    // Delegates for handlers that are not overridden stay null when passed. Keeping the delegates
    // in fields stops them from being collected while this object lives.
    EvdeRoCorePINVOKE.IFightCardBagListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // The result is false when the handler is declared by IFightCardBagListener itself. It is true
    // only when a subclass declares a method with exactly this name and parameter list.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IFightCardBagListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronAfterAddFightCard(IntPtr pFightCardBag, IntPtr pCard) {
    // A zero pointer for either the bag or the card becomes null. Other pointers get non-owning
    // wrappers, so disposing them frees no native object.
    onAfterAddFightCard((pFightCardBag == IntPtr.Zero) ? null : new CCtrlerFightCardBag(pFightCardBag, false), (pCard == IntPtr.Zero) ? null : new IEntity(pCard, false));
  }

  private void SwigDirectoronBeforeRemoveFightCard(IntPtr pFightCardBag, IntPtr pCard) {
    onBeforeRemoveFightCard((pFightCardBag == IntPtr.Zero) ? null : new CCtrlerFightCardBag(pFightCardBag, false), (pCard == IntPtr.Zero) ? null : new IEntity(pCard, false));
  }

  private void SwigDirectoronChangeLeader(IntPtr pFightCardBag, IntPtr pCard, bool isLeader) {
    onChangeLeader((pFightCardBag == IntPtr.Zero) ? null : new CCtrlerFightCardBag(pFightCardBag, false), (pCard == IntPtr.Zero) ? null : new IEntity(pCard, false), isLeader);
  }

  private void SwigDirectoronSubmitResult(IntPtr pFightCardBag, int ErrorCode) {
    onSubmitResult((pFightCardBag == IntPtr.Zero) ? null : new CCtrlerFightCardBag(pFightCardBag, false), ErrorCode);
  }

  /// <summary>
  /// These are the callback shapes used from the native side: objects arrive as raw pointers, and
  /// other values arrive as they are.
  /// </summary>
  public delegate void SwigDelegateIFightCardBagListener_0(IntPtr pFightCardBag, IntPtr pCard);
  public delegate void SwigDelegateIFightCardBagListener_1(IntPtr pFightCardBag, IntPtr pCard);
  public delegate void SwigDelegateIFightCardBagListener_2(IntPtr pFightCardBag, IntPtr pCard, bool isLeader);
  public delegate void SwigDelegateIFightCardBagListener_3(IntPtr pFightCardBag, int ErrorCode);

  private SwigDelegateIFightCardBagListener_0 swigDelegate0;
  private SwigDelegateIFightCardBagListener_1 swigDelegate1;
  private SwigDelegateIFightCardBagListener_2 swigDelegate2;
  private SwigDelegateIFightCardBagListener_3 swigDelegate3;
}
}
