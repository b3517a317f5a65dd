/*
 * Lets managed subclasses handle native timer ticks by overriding onTimer. The public constructor
 * creates the native listener, then connects a delegate only if a subclass declares onTimer. When
 * native code calls that delegate, SwigDirectoronTimer wraps the raw pointers and calls the
 * override. Calling the base onTimer forwards to native code and rethrows any exception that
 * native code recorded.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ITimerListener : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The shape native code calls with raw pointers; SwigDirectoronTimer converts them to wrapper
  /// objects.
  /// </summary>
  public delegate void SwigDelegateITimerListener_0(IntPtr pTimer, IntPtr Reserve);

  /// <summary>
  /// Held in a field so the delegate passed to native code stays reachable as long as this
  /// listener.
  /// </summary>
  private SwigDelegateITimerListener_0 swigDelegate0;

  internal ITimerListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ITimerListener() : this(EvdeRoCorePINVOKE.new_ITimerListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Matches onTimer's exact parameters, so reflection finds the override and not an unrelated
  /// overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ITimer), typeof(SWIGTYPE_p_int) };
  internal static HandleRef getCPtr(ITimerListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITimerListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ITimerListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void onTimer(ITimer pTimer, SWIGTYPE_p_int Reserve) {
    EvdeRoCorePINVOKE.ITimerListener_onTimer(swigCPtr, ITimer.getCPtr(pTimer), SWIGTYPE_p_int.getCPtr(Reserve));
    // Rethrows on the managed side any exception recorded while the native call ran.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onTimer", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateITimerListener_0(SwigDirectoronTimer);
    // swigDelegate0 stays null unless onTimer is overridden, and that null is passed on.
    EvdeRoCorePINVOKE.ITimerListener_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// For a plain ITimerListener, onTimer is declared on ITimerListener itself, and IsSubclassOf
  /// returns false for the same type, so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ITimerListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronTimer(IntPtr pTimer, IntPtr Reserve) {
    // A zero timer pointer becomes null, but Reserve is always wrapped, even when zero. Neither
    // wrapper owns its native object.
    onTimer((pTimer == IntPtr.Zero) ? null : new ITimer(pTimer, false), new SWIGTYPE_p_int(Reserve, false));
  }

}

}
