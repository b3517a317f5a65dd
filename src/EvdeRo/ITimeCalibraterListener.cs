/*
 * Lets C# code subclass a native listener that receives a completion callback carrying the time
 * calibrater. The public constructor creates an owned native listener and connects a delegate only
 * when a subclass overrides onCompleted. Native code then calls SwigDirectoronCompleted, which
 * wraps the calibrater pointer without ownership and dispatches to the override.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class ITimeCalibraterListener : BaseListener {
  /// <summary>
  /// Kept separate from the base class's pointer because the base receives the upcast pointer,
  /// which need not equal this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to BaseListener, and the derived pointer is kept here for this class's
  /// own native calls.
  /// </summary>
  internal ITimeCalibraterListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.ITimeCalibraterListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ITimeCalibraterListener() : this(EvdeRoCorePINVOKE.new_ITimeCalibraterListener(), true) {
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateITimeCalibraterListener_0(IntPtr pTimeCalibrater);

  /// <summary>
  /// Held in a field so that it stays reachable while native code may call it. It stays null when
  /// onCompleted is not overridden.
  /// </summary>
  SwigDelegateITimeCalibraterListener_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onCompleted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateITimeCalibraterListener_0(SwigDirectoronCompleted);
    EvdeRoCorePINVOKE.ITimeCalibraterListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    // True only if onCompleted is declared in a strict subclass, so a plain
    // ITimeCalibraterListener connects a null delegate.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ITimeCalibraterListener));
    return hasDerivedMethod;
  }

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(ITimeCalibrater) };
  private void SwigDirectoronCompleted(IntPtr pTimeCalibrater) {
    // A zero pointer reaches onCompleted as null. Otherwise the wrapper does not own the
    // calibrater, so disposing it leaves the native calibrater alive.
    onCompleted((pTimeCalibrater == IntPtr.Zero) ? null : new ITimeCalibrater(pTimeCalibrater, false));
  }

  /// <summary>
  /// `new` hides the base getCPtr, so callers with this static type get the derived pointer rather
  /// than the upcast one.
  /// </summary>
  internal static new HandleRef getCPtr(ITimeCalibraterListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITimeCalibraterListener() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived native deleter and clears the inherited ownership flag before
  /// base.Dispose runs, then zeroes its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ITimeCalibraterListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Calls native code directly, with no check for a subclass override and no pending-exception
  /// check.
  /// </summary>
  public virtual void onCompleted(ITimeCalibrater pTimeCalibrater) {
    EvdeRoCorePINVOKE.ITimeCalibraterListener_onCompleted(swigCPtr, ITimeCalibrater.getCPtr(pTimeCalibrater));
  }

}

}
