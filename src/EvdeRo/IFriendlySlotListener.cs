/*
 * Wraps a native friendly-slot listener that has two callbacks, one for the base-info query result
 * and one for the card extraction result. The public constructor owns a new native listener and
 * connects delegates only for the methods a subclass overrides. Native calls come back through the
 * SwigDirector* methods with a non-owning IFriendlySlot wrapper. onQueryBaseInfoResult also
 * chooses its native entry point at call time, depending on whether it is overridden.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IFriendlySlotListener : BaseListener {
  public delegate void SwigDelegateIFriendlySlotListener_0(IntPtr pFriendlySlot);
  public delegate void SwigDelegateIFriendlySlotListener_1(IntPtr pFriendlySlot, int ErrorCode);
  private HandleRef swigCPtr;
  private SwigDelegateIFriendlySlotListener_0 swigDelegate0;
  private SwigDelegateIFriendlySlotListener_1 swigDelegate1;

  internal IFriendlySlotListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IFriendlySlotListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IFriendlySlotListener() : this(EvdeRoCorePINVOKE.new_IFriendlySlotListener(), true) {
    SwigDirectorConnect();
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(IFriendlySlot) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IFriendlySlot), typeof(int) };

  internal static HandleRef getCPtr(IFriendlySlotListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFriendlySlotListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IFriendlySlotListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// When a subclass overrides this method, calling the base version goes to the explicit native
  /// entry point, which runs the native base implementation instead of dispatching virtually back
  /// into managed code. When it is not overridden, the ordinary entry point is used.
  /// </summary>
  public virtual void onQueryBaseInfoResult(IFriendlySlot pFriendlySlot) {
    if (SwigDerivedClassHasMethod("onQueryBaseInfoResult", swigMethodTypes0))
      EvdeRoCorePINVOKE.IFriendlySlotListener_onQueryBaseInfoResultSwigExplicitIFriendlySlotListener(swigCPtr, IFriendlySlot.getCPtr(pFriendlySlot));
    else
      EvdeRoCorePINVOKE.IFriendlySlotListener_onQueryBaseInfoResult(swigCPtr, IFriendlySlot.getCPtr(pFriendlySlot));
  }

  /// <summary>
  /// This method always uses the ordinary native entry point and makes no override check, unlike
  /// onQueryBaseInfoResult.
  /// </summary>
  public virtual void onExtractCardResult(IFriendlySlot pFriendlySlot, int ErrorCode) {
    EvdeRoCorePINVOKE.IFriendlySlotListener_onExtractCardResult(swigCPtr, IFriendlySlot.getCPtr(pFriendlySlot), ErrorCode);
  }

  /// <summary>
  /// Delegate 0 is created only when onQueryBaseInfoResult is overridden, and delegate 1 only when
  /// onExtractCardResult is. Both are passed in this order, either of them possibly null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onQueryBaseInfoResult", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIFriendlySlotListener_0(SwigDirectoronQueryBaseInfoResult);
    if (SwigDerivedClassHasMethod("onExtractCardResult", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIFriendlySlotListener_1(SwigDirectoronExtractCardResult);
    EvdeRoCorePINVOKE.IFriendlySlotListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// Returns true only when the most-derived declaration with these exact parameter types is in a
  /// subclass. It runs at connect time and again on every onQueryBaseInfoResult call.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IFriendlySlotListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Zero pointers become null. Other pointers get a wrapper with ownership false, so the wrapper
  /// never deletes the slot.
  /// </summary>
  private void SwigDirectoronQueryBaseInfoResult(IntPtr pFriendlySlot) {
    onQueryBaseInfoResult((pFriendlySlot == IntPtr.Zero) ? null : new IFriendlySlot(pFriendlySlot, false));
  }

  private void SwigDirectoronExtractCardResult(IntPtr pFriendlySlot, int ErrorCode) {
    onExtractCardResult((pFriendlySlot == IntPtr.Zero) ? null : new IFriendlySlot(pFriendlySlot, false), ErrorCode);
  }

}

}
