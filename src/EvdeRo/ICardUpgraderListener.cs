/*
 * Lets managed code receive native upgrade-completed callbacks by subclassing this listener. The
 * public constructor creates a native listener that this object owns, then connects a delegate.
 * That delegate is only created when the runtime type overrides onUpgradeCompleted. Native calls
 * enter through SwigDirectoronUpgradeCompleted, which wraps the raw upgrader pointer and
 * dispatches to the override.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardUpgraderListener : BaseListener {
  private HandleRef swigCPtr;
  /// <summary>
  /// Held in a field so the delegate passed to native code stays reachable for the listener's
  /// lifetime; null when onUpgradeCompleted is not overridden.
  /// </summary>
  private SwigDelegateICardUpgraderListener_0 swigDelegate0;

  /// <summary>
  /// The base class gets the pointer converted to its own type; this class keeps the original
  /// pointer for its own entry points.
  /// </summary>
  internal ICardUpgraderListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.ICardUpgraderListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ICardUpgraderListener() : this(EvdeRoCorePINVOKE.new_ICardUpgraderListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Exact signature used to find an override of onUpgradeCompleted.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(ICardUpgrader), typeof(int) };
  public delegate void SwigDelegateICardUpgraderListener_0(IntPtr pCardUpgrader, int ErrorCode);

  internal static new HandleRef getCPtr(ICardUpgraderListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardUpgraderListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardUpgraderListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this class's own release, so the base handle is cleared last.
      base.Dispose();
    }
  }

  public virtual void onUpgradeCompleted(ICardUpgrader pCardUpgrader, int ErrorCode) {
    EvdeRoCorePINVOKE.ICardUpgraderListener_onUpgradeCompleted(swigCPtr, ICardUpgrader.getCPtr(pCardUpgrader), ErrorCode);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onUpgradeCompleted", swigMethodTypes0)) {
      swigDelegate0 = new SwigDelegateICardUpgraderListener_0(SwigDirectoronUpgradeCompleted);
    }
    // The delegate is passed even when null, which connects the listener with no managed callback.
    EvdeRoCorePINVOKE.ICardUpgraderListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // False when onUpgradeCompleted is declared by ICardUpgraderListener itself; true only for a
    // subclass override.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ICardUpgraderListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronUpgradeCompleted(IntPtr pCardUpgrader, int ErrorCode) {
    // The upgrader is wrapped without ownership, so the callback cannot free it by disposing it; a
    // zero pointer becomes null.
    onUpgradeCompleted((pCardUpgrader == IntPtr.Zero) ? null : new ICardUpgrader(pCardUpgrader, false), ErrorCode);
  }

}

}
