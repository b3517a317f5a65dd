/*
 * Lets a managed subclass override onClothe for a native listener. The public constructor creates
 * and owns the native object. If onClothe is overridden, a delegate that wraps the incoming
 * pointer as a non-owning IEquipClothing is handed to native code. Without an override the
 * delegate stays null, and the base onClothe forwards to the native method.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipClothingListener : BaseListener {
  private HandleRef swigCPtr;

  internal IEquipClothingListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IEquipClothingListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// SwigDirectorConnect runs last because it needs the swigCPtr set by the chained constructor.
  /// </summary>
  public IEquipClothingListener() : this(EvdeRoCorePINVOKE.new_IEquipClothingListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Exact parameter list for the reflection lookup of onClothe.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IEquipClothing), typeof(int) };
  internal static HandleRef getCPtr(IEquipClothingListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipClothingListener() {
    Dispose();
  }

  public override void Dispose() {
    // Releases this class's handle first, then lets the base class release its upcast one.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipClothingListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onClothe(IEquipClothing pEquipClothing, int ErrorCode) {
    EvdeRoCorePINVOKE.IEquipClothingListener_onClothe(swigCPtr, IEquipClothing.getCPtr(pEquipClothing), ErrorCode);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onClothe", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIEquipClothingListener_0(SwigDirectoronClothe);
    EvdeRoCorePINVOKE.IEquipClothingListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // False when onClothe is declared only by this class, so the base version is never redirected
    // to itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IEquipClothingListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronClothe(IntPtr pEquipClothing, int ErrorCode) {
    onClothe((pEquipClothing == IntPtr.Zero) ? null : new IEquipClothing(pEquipClothing, false), ErrorCode);
  }

  public delegate void SwigDelegateIEquipClothingListener_0(IntPtr pEquipClothing, int ErrorCode);

  private SwigDelegateIEquipClothingListener_0 swigDelegate0;
}

}
