/*
 * Lets C# code react to the four steps of an IRobSystem: changing targets, start, go and quit.
 * Each step is reported with the system and an int ErrorCode. Construction creates an owned native
 * listener and connects a delegate for each callback that a subclass overrides; reflection finds
 * these by exact signature. Native calls arrive at private SwigDirector methods. These wrap the
 * system pointer in a non-owning IRobSystem, or pass null for a zero pointer, and then dispatch to
 * the virtual method. The base methods forward to native code, passing swigCPtr.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IRobSystemListener : BaseListener {
  /// <summary>
  /// Pointer to the native listener as this type, kept apart from the upcast pointer held by
  /// BaseListener.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast for BaseListener, and the underived pointer is kept here. cMemoryOwn
  /// tells both levels whether disposal deletes the native object.
  /// </summary>
  internal IRobSystemListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IRobSystemListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Listeners created from C# own their native object, and the delegates are connected at once.
  /// </summary>
  public IRobSystemListener() : this(EvdeRoCorePINVOKE.new_IRobSystemListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// All four delegate types share one shape, a raw system pointer plus the error code. They are
  /// still separate types, so each callback has its own field.
  /// </summary>
  public delegate void SwigDelegateIRobSystemListener_0(IntPtr pRobSystem, int ErrorCode);
  public delegate void SwigDelegateIRobSystemListener_1(IntPtr pRobSystem, int ErrorCode);
  public delegate void SwigDelegateIRobSystemListener_2(IntPtr pRobSystem, int ErrorCode);
  public delegate void SwigDelegateIRobSystemListener_3(IntPtr pRobSystem, int ErrorCode);

  /// <summary>
  /// The four arrays are identical, which works because each lookup also uses the method name.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IRobSystem), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IRobSystem), typeof(int) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IRobSystem), typeof(int) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IRobSystem), typeof(int) };
  internal static HandleRef getCPtr(IRobSystemListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRobSystemListener() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and skips the native delete. The base class is disposed
  /// while the lock is still held.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IRobSystemListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Forwards to the native implementation with this listener's pointer and a zero pointer for a
  /// null system. Unlike the IRedirectListener callbacks, it makes no pending-exception check.
  /// </summary>
  public virtual void onChangeTargets(IRobSystem pRobSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IRobSystemListener_onChangeTargets(swigCPtr, IRobSystem.getCPtr(pRobSystem), ErrorCode);
  }

  public virtual void onStart(IRobSystem pRobSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IRobSystemListener_onStart(swigCPtr, IRobSystem.getCPtr(pRobSystem), ErrorCode);
  }

  public virtual void onGo(IRobSystem pRobSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IRobSystemListener_onGo(swigCPtr, IRobSystem.getCPtr(pRobSystem), ErrorCode);
  }

  public virtual void onQuit(IRobSystem pRobSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IRobSystemListener_onQuit(swigCPtr, IRobSystem.getCPtr(pRobSystem), ErrorCode);
  }

  /// <summary>
  /// Delegate 0 to 3 must stay in the order director_connect expects: onChangeTargets, onStart,
  /// onGo, onQuit. Swapping two entries would route one native event to the wrong method.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onChangeTargets", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIRobSystemListener_0(SwigDirectoronChangeTargets);
    if (SwigDerivedClassHasMethod("onStart", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIRobSystemListener_1(SwigDirectoronStart);
    if (SwigDerivedClassHasMethod("onGo", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIRobSystemListener_2(SwigDirectoronGo);
    if (SwigDerivedClassHasMethod("onQuit", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIRobSystemListener_3(SwigDirectoronQuit);
    EvdeRoCorePINVOKE.IRobSystemListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// True only when the runtime type's most-derived declaration of this exact signature lies below
  /// IRobSystemListener.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IRobSystemListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each callback builds a new non-owning IRobSystem, so finalizing it never deletes the native
  /// system.
  /// </summary>
  private void SwigDirectoronChangeTargets(IntPtr pRobSystem, int ErrorCode) {
    onChangeTargets((pRobSystem == IntPtr.Zero) ? null : new IRobSystem(pRobSystem, false), ErrorCode);
  }

  private void SwigDirectoronStart(IntPtr pRobSystem, int ErrorCode) {
    onStart((pRobSystem == IntPtr.Zero) ? null : new IRobSystem(pRobSystem, false), ErrorCode);
  }

  private void SwigDirectoronGo(IntPtr pRobSystem, int ErrorCode) {
    onGo((pRobSystem == IntPtr.Zero) ? null : new IRobSystem(pRobSystem, false), ErrorCode);
  }

  private void SwigDirectoronQuit(IntPtr pRobSystem, int ErrorCode) {
    onQuit((pRobSystem == IntPtr.Zero) ? null : new IRobSystem(pRobSystem, false), ErrorCode);
  }

  /// <summary>
  /// These fields keep the connected delegates alive while native code can still call them.
  /// </summary>
  private SwigDelegateIRobSystemListener_0 swigDelegate0;
  private SwigDelegateIRobSystemListener_1 swigDelegate1;
  private SwigDelegateIRobSystemListener_2 swigDelegate2;
  private SwigDelegateIRobSystemListener_3 swigDelegate3;
}

}
