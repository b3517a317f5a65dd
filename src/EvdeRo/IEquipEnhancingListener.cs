/*
 * Bridges onEnhanceCompleted from native code to a managed override. The public constructor
 * creates an owned native listener, checks by reflection whether the runtime type overrides the
 * callback, and passes either a delegate or null to director_connect. The delegate wraps the
 * incoming pointer as a non-owning IEquipEnhancing and forwards ErrorCode unchanged.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipEnhancingListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// Used for native listeners that already exist; no override is wired for them.
  /// </summary>
  internal IEquipEnhancingListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IEquipEnhancingListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IEquipEnhancingListener() : this(EvdeRoCorePINVOKE.new_IEquipEnhancingListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Must equal onEnhanceCompleted's parameters, or GetMethod finds nothing.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IEquipEnhancing), typeof(int) };
  internal static HandleRef getCPtr(IEquipEnhancingListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipEnhancingListener() {
    Dispose();
  }

  public override void Dispose() {
    // The inherited ownership flag is cleared before the delete, so base.Dispose sees it as false.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipEnhancingListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Base behaviour: forward the call to the native listener method.
  /// </summary>
  public virtual void onEnhanceCompleted(IEquipEnhancing pEquipEnhancing, int ErrorCode) {
    EvdeRoCorePINVOKE.IEquipEnhancingListener_onEnhanceCompleted(swigCPtr, IEquipEnhancing.getCPtr(pEquipEnhancing), ErrorCode);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onEnhanceCompleted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIEquipEnhancingListener_0(SwigDirectoronEnhanceCompleted);
    EvdeRoCorePINVOKE.IEquipEnhancingListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IEquipEnhancingListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronEnhanceCompleted(IntPtr pEquipEnhancing, int ErrorCode) {
    onEnhanceCompleted((pEquipEnhancing == IntPtr.Zero) ? null : new IEquipEnhancing(pEquipEnhancing, false), ErrorCode);
  }

  public delegate void SwigDelegateIEquipEnhancingListener_0(IntPtr pEquipEnhancing, int ErrorCode);

  /// <summary>
  /// Held here so the delegate is not collected while native code can still call it.
  /// </summary>
  private SwigDelegateIEquipEnhancingListener_0 swigDelegate0;
}

}
