/*
 * Lets a managed subclass receive onBuildCompleted from native code. The public constructor
 * creates an owned native listener. If the subclass overrides onBuildCompleted, it hands native
 * code a delegate that wraps the builder pointer in a non-owning IEquipBuilding before calling the
 * override; otherwise a null delegate is passed.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipBuildingListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native listener without wiring any override.
  /// </summary>
  internal IEquipBuildingListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IEquipBuildingListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IEquipBuildingListener() : this(EvdeRoCorePINVOKE.new_IEquipBuildingListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Must match onBuildCompleted's parameters exactly, or the reflection lookup fails.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IEquipBuilding), typeof(int) };
  internal static HandleRef getCPtr(IEquipBuildingListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipBuildingListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipBuildingListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onBuildCompleted(IEquipBuilding pEquipBuilding, int ErrorCode) {
    EvdeRoCorePINVOKE.IEquipBuildingListener_onBuildCompleted(swigCPtr, IEquipBuilding.getCPtr(pEquipBuilding), ErrorCode);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onBuildCompleted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIEquipBuildingListener_0(SwigDirectoronBuildCompleted);
    EvdeRoCorePINVOKE.IEquipBuildingListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Counts the method as overridden only when its declaring type is a subclass, not this class
    // itself.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IEquipBuildingListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronBuildCompleted(IntPtr pEquipBuilding, int ErrorCode) {
    // A zero pointer reaches the override as null, and ErrorCode passes through unchanged.
    onBuildCompleted((pEquipBuilding == IntPtr.Zero) ? null : new IEquipBuilding(pEquipBuilding, false), ErrorCode);
  }

  public delegate void SwigDelegateIEquipBuildingListener_0(IntPtr pEquipBuilding, int ErrorCode);

  /// <summary>
  /// Kept in a field so the delegate stays alive after the native call that received it returns.
  /// </summary>
  private SwigDelegateIEquipBuildingListener_0 swigDelegate0;
}

}
