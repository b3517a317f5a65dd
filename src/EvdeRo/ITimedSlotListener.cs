/*
 * Lets managed subclasses receive timed-slot callbacks from native code. The public constructor
 * creates a native listener, then connects delegates only for the callbacks a subclass overrides.
 * When native code calls one of these delegates, a private director method turns the raw slot
 * pointer into a non-owning ITimedSlot, or into null for a zero pointer, and calls the virtual
 * override. Calling the base callbacks directly forwards to the native implementation instead.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ITimedSlotListener : BaseListener {
  /// <summary>
  /// Holds this class's own pointer; the BaseListener part is built from the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal ITimedSlotListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.ITimedSlotListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// SwigDirectorConnect must follow creation, because it hands swigCPtr to native code.
  /// </summary>
  public ITimedSlotListener() : this(EvdeRoCorePINVOKE.new_ITimedSlotListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// These exact parameter lists let reflection find each callback's override rather than some
  /// other overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ITimedSlot) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(ITimedSlot), typeof(int) };
  internal static new HandleRef getCPtr(ITimedSlotListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITimedSlotListener() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the inherited flag. It is cleared before delete_ITimedSlotListener, then
  /// base.Dispose runs for the base part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ITimedSlotListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onQueryBaseInfoResult(ITimedSlot pTimedSlot) {
    EvdeRoCorePINVOKE.ITimedSlotListener_onQueryBaseInfoResult(swigCPtr, ITimedSlot.getCPtr(pTimedSlot));
  }

  public virtual void onExtractCardResult(ITimedSlot pTimedSlot, int ErrorCode) {
    EvdeRoCorePINVOKE.ITimedSlotListener_onExtractCardResult(swigCPtr, ITimedSlot.getCPtr(pTimedSlot), ErrorCode);
  }

  public delegate void SwigDelegateITimedSlotListener_0(IntPtr pTimedSlot);
  public delegate void SwigDelegateITimedSlotListener_1(IntPtr pTimedSlot, int ErrorCode);

  /// <summary>
  /// Keeping the delegates in fields keeps them reachable for as long as this listener is, while
  /// native code holds them.
  /// </summary>
  private SwigDelegateITimedSlotListener_0 swigDelegate0;
  private SwigDelegateITimedSlotListener_1 swigDelegate1;

  /// <summary>
  /// A callback that is not overridden leaves its delegate null, and null is what
  /// ITimedSlotListener_director_connect receives for it.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onQueryBaseInfoResult", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateITimedSlotListener_0(SwigDirectoronQueryBaseInfoResult);
    if (SwigDerivedClassHasMethod("onExtractCardResult", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateITimedSlotListener_1(SwigDirectoronExtractCardResult);
    EvdeRoCorePINVOKE.ITimedSlotListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// For a plain ITimedSlotListener, the declaring type found is ITimedSlotListener itself, and
  /// IsSubclassOf is false for a type against itself, so nothing is connected. An override in a
  /// subclass gives true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ITimedSlotListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The slot wrapper is built with false, so a callback that disposes it does not delete the
  /// native slot.
  /// </summary>
  private void SwigDirectoronQueryBaseInfoResult(IntPtr pTimedSlot) {
    onQueryBaseInfoResult((pTimedSlot == IntPtr.Zero) ? null : new ITimedSlot(pTimedSlot, false));
  }

  private void SwigDirectoronExtractCardResult(IntPtr pTimedSlot, int ErrorCode) {
    onExtractCardResult((pTimedSlot == IntPtr.Zero) ? null : new ITimedSlot(pTimedSlot, false), ErrorCode);
  }

}

}
