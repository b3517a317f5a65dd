/*
 * Lets managed subclasses receive building-manager callbacks for clearing the build queue
 * cooldown, upgrade, levy and clearing the levy cooldown. The public constructor creates an owned
 * native listener and connects a delegate only for each callback that a subclass overrides, found
 * by reflection against swigMethodTypes0 through swigMethodTypes3. Each delegate turns raw native
 * arguments back into managed ones: the manager pointer becomes a non-owning IBuildingManager, or
 * null, and the int type becomes BuildingType. It then calls the override.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IBuildingManagerListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to BaseListener, while this class keeps the pointer to the derived
  /// native listener.
  /// </summary>
  internal IBuildingManagerListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IBuildingManagerListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBuildingManagerListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBuildingManagerListener() {
    Dispose();
  }

  /// <summary>
  /// Clears swigCMemOwn and zeroes this class's handle before BaseListener disposes its own part,
  /// so the native listener is deleted at most once here.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IBuildingManagerListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onCleanBuildQueueCooling(IBuildingManager pBuildingManager, int ErrorCode, int Index) {
    EvdeRoCorePINVOKE.IBuildingManagerListener_onCleanBuildQueueCooling(swigCPtr, IBuildingManager.getCPtr(pBuildingManager), ErrorCode, Index);
  }

  public virtual void onUpgrade(IBuildingManager pBuildingManager, int ErrorCode, BuildingType Type, int Index) {
    EvdeRoCorePINVOKE.IBuildingManagerListener_onUpgrade(swigCPtr, IBuildingManager.getCPtr(pBuildingManager), ErrorCode, (int)Type, Index);
  }

  public virtual void onLevy(IBuildingManager pBuildingManager, int ErrorCode) {
    EvdeRoCorePINVOKE.IBuildingManagerListener_onLevy(swigCPtr, IBuildingManager.getCPtr(pBuildingManager), ErrorCode);
  }

  public virtual void onCleanLevyCooling(IBuildingManager pBuildingManager, int ErrorCode) {
    EvdeRoCorePINVOKE.IBuildingManagerListener_onCleanLevyCooling(swigCPtr, IBuildingManager.getCPtr(pBuildingManager), ErrorCode);
  }

  public delegate void SwigDelegateIBuildingManagerListener_0(IntPtr pBuildingManager, int ErrorCode, int Index);
  /// <summary>
  /// Type is an int here because the enum crosses as a number; SwigDirectoronUpgrade casts it back.
  /// </summary>
  public delegate void SwigDelegateIBuildingManagerListener_1(IntPtr pBuildingManager, int ErrorCode, int Type, int Index);
  public delegate void SwigDelegateIBuildingManagerListener_2(IntPtr pBuildingManager, int ErrorCode);
  public delegate void SwigDelegateIBuildingManagerListener_3(IntPtr pBuildingManager, int ErrorCode);

  private SwigDelegateIBuildingManagerListener_0 swigDelegate0;
  private SwigDelegateIBuildingManagerListener_1 swigDelegate1;
  private SwigDelegateIBuildingManagerListener_2 swigDelegate2;
  private SwigDelegateIBuildingManagerListener_3 swigDelegate3;

  /// <summary>
  /// The exact parameter lists for the reflection lookup. Entry i matches swigDelegate i and the
  /// i-th delegate argument of director_connect, so the three orders must stay in step.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IBuildingManager), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IBuildingManager), typeof(int), typeof(BuildingType), typeof(int) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IBuildingManager), typeof(int) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IBuildingManager), typeof(int) };

  public IBuildingManagerListener() : this(EvdeRoCorePINVOKE.new_IBuildingManagerListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each callback that is not overridden leaves its delegate null, and native code receives null
  /// in that slot.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onCleanBuildQueueCooling", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIBuildingManagerListener_0(SwigDirectoronCleanBuildQueueCooling);
    if (SwigDerivedClassHasMethod("onUpgrade", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIBuildingManagerListener_1(SwigDirectoronUpgrade);
    if (SwigDerivedClassHasMethod("onLevy", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIBuildingManagerListener_2(SwigDirectoronLevy);
    if (SwigDerivedClassHasMethod("onCleanLevyCooling", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIBuildingManagerListener_3(SwigDirectoronCleanLevyCooling);
    EvdeRoCorePINVOKE.IBuildingManagerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the matching method is declared in a subclass. A plain
    // IBuildingManagerListener therefore connects no delegates.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IBuildingManagerListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronCleanBuildQueueCooling(IntPtr pBuildingManager, int ErrorCode, int Index) {
    // The non-owning wrapper means disposing the manager inside a callback does not delete it.
    // Index is passed through unchanged.
    onCleanBuildQueueCooling((pBuildingManager == IntPtr.Zero) ? null : new IBuildingManager(pBuildingManager, false), ErrorCode, Index);
  }

  private void SwigDirectoronUpgrade(IntPtr pBuildingManager, int ErrorCode, int Type, int Index) {
    // Casts the int back to BuildingType; a number with no named member still casts without an
    // error.
    onUpgrade((pBuildingManager == IntPtr.Zero) ? null : new IBuildingManager(pBuildingManager, false), ErrorCode, (BuildingType)Type, Index);
  }

  private void SwigDirectoronLevy(IntPtr pBuildingManager, int ErrorCode) {
    // A zero manager pointer reaches the override as null, so overrides must allow a null manager.
    onLevy((pBuildingManager == IntPtr.Zero) ? null : new IBuildingManager(pBuildingManager, false), ErrorCode);
  }

  private void SwigDirectoronCleanLevyCooling(IntPtr pBuildingManager, int ErrorCode) {
    onCleanLevyCooling((pBuildingManager == IntPtr.Zero) ? null : new IBuildingManager(pBuildingManager, false), ErrorCode);
  }

}

}
