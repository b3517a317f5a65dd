/*
 * Lets managed code receive refresh and replace callbacks from a native auto-skill refresher by
 * subclassing this listener. The public constructor creates a native listener that it owns, then
 * connects delegates. For each callback it uses reflection to check whether a subclass overrides
 * it, and only then gives native code a delegate. That delegate wraps the raw refresher pointer in
 * a non-owning IAutoSkillRefresher before calling the override. Calling onRefresh or onReplace on
 * the base class forwards to the native implementation.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IAutoSkillRefresherListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// BaseListener receives the upcast pointer together with the ownership flag, while this class
  /// keeps its own handle to the derived native object.
  /// </summary>
  internal IAutoSkillRefresherListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IAutoSkillRefresherListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAutoSkillRefresherListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAutoSkillRefresherListener() {
    Dispose();
  }

  /// <summary>
  /// Deletes an owned native listener and clears swigCMemOwn before base.Dispose runs, then hands
  /// the rest of the cleanup to BaseListener.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IAutoSkillRefresherListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onRefresh(IAutoSkillRefresher pAutoSkillRefresher, int ErrorCode) {
    EvdeRoCorePINVOKE.IAutoSkillRefresherListener_onRefresh(swigCPtr, IAutoSkillRefresher.getCPtr(pAutoSkillRefresher), ErrorCode);
  }

  public virtual void onReplace(IAutoSkillRefresher pAutoSkillRefresher, int ErrorCode) {
    EvdeRoCorePINVOKE.IAutoSkillRefresherListener_onReplace(swigCPtr, IAutoSkillRefresher.getCPtr(pAutoSkillRefresher), ErrorCode);
  }

  /// <summary>
  /// These are the signatures native code calls back with: the refresher arrives as a raw pointer,
  /// not as a wrapper.
  /// </summary>
  public delegate void SwigDelegateIAutoSkillRefresherListener_0(IntPtr pAutoSkillRefresher, int ErrorCode);
  public delegate void SwigDelegateIAutoSkillRefresherListener_1(IntPtr pAutoSkillRefresher, int ErrorCode);

  private SwigDelegateIAutoSkillRefresherListener_0 swigDelegate0;
  private SwigDelegateIAutoSkillRefresherListener_1 swigDelegate1;

  /// <summary>
  /// These exact parameter lists locate onRefresh and onReplace by reflection, so they must match
  /// those signatures.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IAutoSkillRefresher), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IAutoSkillRefresher), typeof(int) };

  public IAutoSkillRefresherListener() : this(EvdeRoCorePINVOKE.new_IAutoSkillRefresherListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each callback the subclass does not override leaves its delegate null, and a null is passed in
  /// that slot to native code.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onRefresh", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIAutoSkillRefresherListener_0(SwigDirectoronRefresh);
    if (SwigDerivedClassHasMethod("onReplace", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIAutoSkillRefresherListener_1(SwigDirectoronReplace);
    EvdeRoCorePINVOKE.IAutoSkillRefresherListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True when the method found is declared in a subclass, that is, overridden. For a plain
    // IAutoSkillRefresherListener both checks yield false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IAutoSkillRefresherListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronRefresh(IntPtr pAutoSkillRefresher, int ErrorCode) {
    // The wrapper does not own the refresher, so disposing it inside the callback deletes nothing.
    onRefresh((pAutoSkillRefresher == IntPtr.Zero) ? null : new IAutoSkillRefresher(pAutoSkillRefresher, false), ErrorCode);
  }

  private void SwigDirectoronReplace(IntPtr pAutoSkillRefresher, int ErrorCode) {
    onReplace((pAutoSkillRefresher == IntPtr.Zero) ? null : new IAutoSkillRefresher(pAutoSkillRefresher, false), ErrorCode);
  }

}

}
