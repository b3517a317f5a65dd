/*
 * Lets managed code receive native evolve-completed callbacks by subclassing this listener. The
 * public constructor creates a native listener that this object owns, then connects a callback
 * delegate. That delegate is only created when the runtime type overrides onEvolveCompleted.
 * Native calls then enter through SwigDirectoronEvolveCompleted, which wraps the raw pointer and
 * dispatches to the override.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardEvolverListener : BaseListener {
  private HandleRef swigCPtr;
  /// <summary>
  /// Held in a field so the delegate handed to native code stays reachable for as long as the
  /// listener lives; it stays null when nothing overrides onEvolveCompleted.
  /// </summary>
  private SwigDelegateICardEvolverListener_0 swigDelegate0;

  /// <summary>
  /// The base class receives the pointer converted to its own type, while this class keeps the
  /// original pointer for the listener-specific entry points.
  /// </summary>
  internal ICardEvolverListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.ICardEvolverListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ICardEvolverListener() : this(EvdeRoCorePINVOKE.new_ICardEvolverListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Exact parameter list used to look up an override of onEvolveCompleted by signature.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(ICardEvolver), typeof(int) };
  public delegate void SwigDelegateICardEvolverListener_0(IntPtr pCardEvolver, int ErrorCode);

  internal static new HandleRef getCPtr(ICardEvolverListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardEvolverListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardEvolverListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // This class releases its own pointer first; the base class then clears its upcast handle.
      base.Dispose();
    }
  }

  public virtual void onEvolveCompleted(ICardEvolver pCardEvolver, int ErrorCode) {
    EvdeRoCorePINVOKE.ICardEvolverListener_onEvolveCompleted(swigCPtr, ICardEvolver.getCPtr(pCardEvolver), ErrorCode);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onEvolveCompleted", swigMethodTypes0)) {
      swigDelegate0 = new SwigDelegateICardEvolverListener_0(SwigDirectoronEvolveCompleted);
    }
    EvdeRoCorePINVOKE.ICardEvolverListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Without an override, DeclaringType is ICardEvolverListener itself, which is not a subclass
    // of itself, so the result is false. For a subclass that overrides onEvolveCompleted,
    // DeclaringType is that subclass and the result is true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ICardEvolverListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronEvolveCompleted(IntPtr pCardEvolver, int ErrorCode) {
    // The evolver arrives as a raw pointer and is wrapped without ownership, so the callback
    // cannot free the native evolver by disposing it; a zero pointer becomes null.
    onEvolveCompleted((pCardEvolver == IntPtr.Zero) ? null : new ICardEvolver(pCardEvolver, false), ErrorCode);
  }
}

}
