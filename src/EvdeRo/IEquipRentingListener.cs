/*
 * Lets managed code receive equipment-renting callbacks from the native core by subclassing and
 * overriding the three virtual handlers. The public constructor creates an owned native listener
 * and then, through SwigDirectorConnect, registers a delegate only for each handler a subclass
 * overrides. Native calls arrive through those delegates, which wrap the raw pointers and dispatch
 * to the overrides. Calling a handler from managed code forwards to the native implementation.
 * Dispose releases the native object at most once and then runs the base cleanup.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
public class IEquipRentingListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to BaseListener, while swigCPtr keeps the original for
  /// this class's own native calls. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal IEquipRentingListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IEquipRentingListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IEquipRentingListener() : this(EvdeRoCorePINVOKE.new_IEquipRentingListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// These parameter lists drive the reflection lookup of overrides, so each must stay identical to
  /// its handler's signature.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IEquipRenting), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IEquipRenting), typeof(int) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IEquipRenting), typeof(string), typeof(int) };
  internal static HandleRef getCPtr(IEquipRentingListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipRentingListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete. A second Dispose, for example from the finalizer
        // after an explicit call, then finds a zero handle and deletes nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipRentingListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onUpdateTargetsCompleted(IEquipRenting pEquipRenting, int ErrorCode) {
    EvdeRoCorePINVOKE.IEquipRentingListener_onUpdateTargetsCompleted(swigCPtr, IEquipRenting.getCPtr(pEquipRenting), ErrorCode);
  }

  public virtual void onRentCompleted(IEquipRenting pEquipRenting, int ErrorCode) {
    EvdeRoCorePINVOKE.IEquipRentingListener_onRentCompleted(swigCPtr, IEquipRenting.getCPtr(pEquipRenting), ErrorCode);
  }

  public virtual void onNotifyRent(IEquipRenting pEquipRenting, string DefineName, int Price) {
    EvdeRoCorePINVOKE.IEquipRentingListener_onNotifyRent(swigCPtr, IEquipRenting.getCPtr(pEquipRenting), DefineName, Price);
    // An exception recorded on the native side during the call is rethrown here as a managed
    // exception.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onUpdateTargetsCompleted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIEquipRentingListener_0(SwigDirectoronUpdateTargetsCompleted);
    if (SwigDerivedClassHasMethod("onRentCompleted", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIEquipRentingListener_1(SwigDirectoronRentCompleted);
    if (SwigDerivedClassHasMethod("onNotifyRent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIEquipRentingListener_2(SwigDirectoronNotifyRent);
    // A handler that is not overridden passes a null delegate. Holding the delegates in fields
    // stops them from being collected while this object lives.
    EvdeRoCorePINVOKE.IEquipRentingListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // A handler that is not overridden is declared by this class itself, and a type is not a
    // subclass of itself, so the result is false. An override in a class MyListener :
    // IEquipRentingListener gives true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IEquipRentingListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronUpdateTargetsCompleted(IntPtr pEquipRenting, int ErrorCode) {
    // A zero pointer becomes null, and any other pointer gets a non-owning wrapper, so disposing
    // that wrapper never deletes the native object.
    onUpdateTargetsCompleted((pEquipRenting == IntPtr.Zero) ? null : new IEquipRenting(pEquipRenting, false), ErrorCode);
  }

  private void SwigDirectoronRentCompleted(IntPtr pEquipRenting, int ErrorCode) {
    onRentCompleted((pEquipRenting == IntPtr.Zero) ? null : new IEquipRenting(pEquipRenting, false), ErrorCode);
  }

  private void SwigDirectoronNotifyRent(IntPtr pEquipRenting, string DefineName, int Price) {
    onNotifyRent((pEquipRenting == IntPtr.Zero) ? null : new IEquipRenting(pEquipRenting, false), DefineName, Price);
  }

  public delegate void SwigDelegateIEquipRentingListener_0(IntPtr pEquipRenting, int ErrorCode);
  public delegate void SwigDelegateIEquipRentingListener_1(IntPtr pEquipRenting, int ErrorCode);
  public delegate void SwigDelegateIEquipRentingListener_2(IntPtr pEquipRenting, string DefineName, int Price);

  private SwigDelegateIEquipRentingListener_0 swigDelegate0;
  private SwigDelegateIEquipRentingListener_1 swigDelegate1;
  private SwigDelegateIEquipRentingListener_2 swigDelegate2;
}
}
