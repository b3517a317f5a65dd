/*
 * Wraps a native listener so that managed subclasses can receive its notifications. The public
 * constructor creates the native object. It then uses reflection to find which of the fourteen
 * notification methods a subclass overrides, and registers one delegate per override with the
 * native side. A native notification arrives at a private callback, which wraps the raw pointers
 * in non-owning objects and calls the virtual method, so it lands in the override. Calling a
 * notification from managed code goes into native code instead, and any exception left pending
 * there is rethrown. Dispose and the finalizer share one path that frees the native object only
 * while this wrapper owns it.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IStrKeyValueContainerListener : IDisposable {
  /// <summary>
  /// Native pointer paired with this object, so the GC keeps the wrapper alive for the length of
  /// any call that passes it. Dispose resets it to zero, and every later native call made through
  /// this wrapper then receives a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. The public constructor passes true,
  /// while the internal one takes whatever its caller passes. Dispose clears the flag before
  /// deleting, so the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// These delegates are handed to native code in SwigDirectorConnect. They are held in fields so
  /// the GC can't collect them while native code may still call them. Each stays null when the
  /// matching method isn't overridden. Slot i pairs with swigMethodTypes i and with the i-th
  /// notification method.
  /// </summary>
  private SwigDelegateIStrKeyValueContainerListener_0 swigDelegate0;
  private SwigDelegateIStrKeyValueContainerListener_1 swigDelegate1;
  private SwigDelegateIStrKeyValueContainerListener_2 swigDelegate2;
  private SwigDelegateIStrKeyValueContainerListener_3 swigDelegate3;
  private SwigDelegateIStrKeyValueContainerListener_4 swigDelegate4;
  private SwigDelegateIStrKeyValueContainerListener_5 swigDelegate5;
  private SwigDelegateIStrKeyValueContainerListener_6 swigDelegate6;
  private SwigDelegateIStrKeyValueContainerListener_7 swigDelegate7;
  private SwigDelegateIStrKeyValueContainerListener_8 swigDelegate8;
  private SwigDelegateIStrKeyValueContainerListener_9 swigDelegate9;
  private SwigDelegateIStrKeyValueContainerListener_10 swigDelegate10;
  private SwigDelegateIStrKeyValueContainerListener_11 swigDelegate11;
  private SwigDelegateIStrKeyValueContainerListener_12 swigDelegate12;
  private SwigDelegateIStrKeyValueContainerListener_13 swigDelegate13;

  /// <summary>
  /// Wraps an existing native pointer without registering any delegates. Native notifications
  /// therefore never reach overrides on an object built through this constructor. cMemoryOwn
  /// decides whether Dispose deletes the pointer.
  /// </summary>
  internal IStrKeyValueContainerListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// SwigDirectorConnect can only run after the chained constructor has set swigCPtr, because it
  /// passes that pointer to the native connect call. GetType() already returns the most-derived
  /// type during base construction, which is why the reflection lookup can see subclass overrides
  /// here.
  /// </summary>
  public IStrKeyValueContainerListener() : this(EvdeRoCorePINVOKE.new_IStrKeyValueContainerListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Exact parameter types of each notification, which GetMethod uses to pick the method; index i
  /// pairs with delegate i. If a method's signature changes without its array changing too,
  /// GetMethod returns null and SwigDerivedClassHasMethod throws a NullReferenceException on
  /// DeclaringType.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(IStrKeyValueContainer), typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairInt) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairUInt) };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairShort) };
  private static Type[] swigMethodTypes4 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairUShort) };
  private static Type[] swigMethodTypes5 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairFloat) };
  private static Type[] swigMethodTypes6 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairDouble) };
  private static Type[] swigMethodTypes7 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairBool) };
  private static Type[] swigMethodTypes8 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairString) };
  private static Type[] swigMethodTypes9 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairVector2) };
  private static Type[] swigMethodTypes10 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairVector3) };
  private static Type[] swigMethodTypes11 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SStrKeyValuePairVector4) };
  private static Type[] swigMethodTypes12 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t) };
  private static Type[] swigMethodTypes13 = new Type[]{ typeof(IStrKeyValueContainer), typeof(SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t) };
  /// <summary>
  /// Gives the handle to pass to native calls. A null wrapper becomes a zero handle instead of
  /// causing an exception.
  /// </summary>
  internal static HandleRef getCPtr(IStrKeyValueContainerListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that are never disposed: it runs the same Dispose, so an owned native object
  /// is still deleted when the wrapper is collected.
  /// </summary>
  ~IStrKeyValueContainerListener() {
    Dispose();
  }

  /// <summary>
  /// The lock on this keeps two concurrent Dispose calls from both passing the checks and deleting
  /// the native object twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated call finds nothing left to free.
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IStrKeyValueContainerListener(swigCPtr);
        }
        // A zero handle makes any further Dispose skip this block, and makes getCPtr return a zero
        // handle from now on.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so the finalizer doesn't run again after
      // an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A managed call goes into native code. When a subclass overrides the method, the explicit entry
  /// point is used, so that a base call made from inside the override runs the native base
  /// behaviour rather than dispatching back into the override and recursing. Otherwise the ordinary
  /// entry point is used. Every notification below makes the same choice.
  /// </summary>
  public virtual void onBeforeRemove(IStrKeyValueContainer pContainer, string Key) {
    // The reflection lookup runs on every call, not only during construction, so each call pays
    // for one GetMethod.
    if (SwigDerivedClassHasMethod("onBeforeRemove", swigMethodTypes0))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onBeforeRemoveSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), Key);
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onBeforeRemove(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), Key);
    // A failure raised on the native side during the call is held as pending instead of crossing
    // the boundary. It is retrieved and thrown here as a managed exception.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair) {
    if (SwigDerivedClassHasMethod("onChangeInt", swigMethodTypes1))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeIntSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairInt.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeInt(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairInt.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeUInt(IStrKeyValueContainer pContainer, SStrKeyValuePairUInt Pair) {
    if (SwigDerivedClassHasMethod("onChangeUInt", swigMethodTypes2))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeUIntSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairUInt.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeUInt(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairUInt.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeShort(IStrKeyValueContainer pContainer, SStrKeyValuePairShort Pair) {
    if (SwigDerivedClassHasMethod("onChangeShort", swigMethodTypes3))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeShortSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairShort.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeShort(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairShort.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeUShort(IStrKeyValueContainer pContainer, SStrKeyValuePairUShort Pair) {
    if (SwigDerivedClassHasMethod("onChangeUShort", swigMethodTypes4))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeUShortSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairUShort.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeUShort(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairUShort.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeFloat(IStrKeyValueContainer pContainer, SStrKeyValuePairFloat Pair) {
    if (SwigDerivedClassHasMethod("onChangeFloat", swigMethodTypes5))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeFloatSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairFloat.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeFloat(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairFloat.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeDouble(IStrKeyValueContainer pContainer, SStrKeyValuePairDouble Pair) {
    if (SwigDerivedClassHasMethod("onChangeDouble", swigMethodTypes6))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeDoubleSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairDouble.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeDouble(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairDouble.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeBool(IStrKeyValueContainer pContainer, SStrKeyValuePairBool Pair) {
    if (SwigDerivedClassHasMethod("onChangeBool", swigMethodTypes7))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeBoolSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairBool.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeBool(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairBool.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeString(IStrKeyValueContainer pContainer, SStrKeyValuePairString Pair) {
    if (SwigDerivedClassHasMethod("onChangeString", swigMethodTypes8))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeStringSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairString.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeString(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairString.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The name string must match the method name exactly, both here and in SwigDirectorConnect. If
  /// onChangePoint2 is renamed without updating both strings, GetMethod returns null and the lookup
  /// throws.
  /// </summary>
  public virtual void onChangePoint2(IStrKeyValueContainer pContainer, SStrKeyValuePairVector2 Pair) {
    if (SwigDerivedClassHasMethod("onChangePoint2", swigMethodTypes9))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangePoint2SwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairVector2.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangePoint2(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairVector2.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangePoint3(IStrKeyValueContainer pContainer, SStrKeyValuePairVector3 Pair) {
    if (SwigDerivedClassHasMethod("onChangePoint3", swigMethodTypes10))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangePoint3SwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairVector3.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangePoint3(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairVector3.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangePoint4(IStrKeyValueContainer pContainer, SStrKeyValuePairVector4 Pair) {
    if (SwigDerivedClassHasMethod("onChangePoint4", swigMethodTypes11))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangePoint4SwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairVector4.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangePoint4(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SStrKeyValuePairVector4.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeStrContainer(IStrKeyValueContainer pContainer, SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t Pair) {
    if (SwigDerivedClassHasMethod("onChangeStrContainer", swigMethodTypes12))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeStrContainerSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeStrContainer(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeIntContainer(IStrKeyValueContainer pContainer, SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t Pair) {
    if (SwigDerivedClassHasMethod("onChangeIntContainer", swigMethodTypes13))
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeIntContainerSwigExplicitIStrKeyValueContainerListener(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IStrKeyValueContainerListener_onChangeIntContainer(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer), SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Runs once, from the public constructor. For each notification it creates a delegate only if a
  /// subclass overrides that method, then registers all fourteen slots in one native call, passing
  /// null for methods that aren't overridden. For example, a subclass overriding only onChangeInt
  /// passes a delegate in slot 1 and null in the other thirteen.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onBeforeRemove", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIStrKeyValueContainerListener_0(SwigDirectoronBeforeRemove);
    if (SwigDerivedClassHasMethod("onChangeInt", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIStrKeyValueContainerListener_1(SwigDirectoronChangeInt);
    if (SwigDerivedClassHasMethod("onChangeUInt", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIStrKeyValueContainerListener_2(SwigDirectoronChangeUInt);
    if (SwigDerivedClassHasMethod("onChangeShort", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIStrKeyValueContainerListener_3(SwigDirectoronChangeShort);
    if (SwigDerivedClassHasMethod("onChangeUShort", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIStrKeyValueContainerListener_4(SwigDirectoronChangeUShort);
    if (SwigDerivedClassHasMethod("onChangeFloat", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIStrKeyValueContainerListener_5(SwigDirectoronChangeFloat);
    if (SwigDerivedClassHasMethod("onChangeDouble", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIStrKeyValueContainerListener_6(SwigDirectoronChangeDouble);
    if (SwigDerivedClassHasMethod("onChangeBool", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIStrKeyValueContainerListener_7(SwigDirectoronChangeBool);
    if (SwigDerivedClassHasMethod("onChangeString", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIStrKeyValueContainerListener_8(SwigDirectoronChangeString);
    if (SwigDerivedClassHasMethod("onChangePoint2", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateIStrKeyValueContainerListener_9(SwigDirectoronChangePoint2);
    if (SwigDerivedClassHasMethod("onChangePoint3", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateIStrKeyValueContainerListener_10(SwigDirectoronChangePoint3);
    if (SwigDerivedClassHasMethod("onChangePoint4", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateIStrKeyValueContainerListener_11(SwigDirectoronChangePoint4);
    if (SwigDerivedClassHasMethod("onChangeStrContainer", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateIStrKeyValueContainerListener_12(SwigDirectoronChangeStrContainer);
    if (SwigDerivedClassHasMethod("onChangeIntContainer", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateIStrKeyValueContainerListener_13(SwigDirectoronChangeIntContainer);
    // Delegates are passed by position, in slot order 0 through 13.
    EvdeRoCorePINVOKE.IStrKeyValueContainerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13);
  }

  /// <summary>
  /// Tells whether the method with this exact signature is declared below
  /// IStrKeyValueContainerListener. GetMethod on the runtime type returns the most-derived
  /// override. IsSubclassOf is false for IStrKeyValueContainerListener itself, so finding the base
  /// declaration gives false. Example: if class L derives from this one and overrides only
  /// onChangeBool, the lookup for onChangeBool returns L's method, so the result is true. For
  /// onChangeFloat it returns the base method, so the result is false. An override in an
  /// intermediate class also counts as true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IStrKeyValueContainerListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls in here through delegate 0. Wrappers are created with ownership false, so
  /// disposing or finalizing them never deletes the native container or pair. A zero container
  /// pointer becomes null, and the key arrives already marshalled as a string.
  /// </summary>
  private void SwigDirectoronBeforeRemove(IntPtr pContainer, string Key) {
    onBeforeRemove((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), Key);
  }

  /// <summary>
  /// The pair pointer is wrapped even when it is zero, unlike the container. An override therefore
  /// always gets a non-null Pair object, though its handle may be zero.
  /// </summary>
  private void SwigDirectoronChangeInt(IntPtr pContainer, IntPtr Pair) {
    onChangeInt((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairInt(Pair, false));
  }

  private void SwigDirectoronChangeUInt(IntPtr pContainer, IntPtr Pair) {
    onChangeUInt((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairUInt(Pair, false));
  }

  private void SwigDirectoronChangeShort(IntPtr pContainer, IntPtr Pair) {
    onChangeShort((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairShort(Pair, false));
  }

  private void SwigDirectoronChangeUShort(IntPtr pContainer, IntPtr Pair) {
    onChangeUShort((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairUShort(Pair, false));
  }

  private void SwigDirectoronChangeFloat(IntPtr pContainer, IntPtr Pair) {
    onChangeFloat((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairFloat(Pair, false));
  }

  private void SwigDirectoronChangeDouble(IntPtr pContainer, IntPtr Pair) {
    onChangeDouble((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairDouble(Pair, false));
  }

  private void SwigDirectoronChangeBool(IntPtr pContainer, IntPtr Pair) {
    onChangeBool((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairBool(Pair, false));
  }

  private void SwigDirectoronChangeString(IntPtr pContainer, IntPtr Pair) {
    onChangeString((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairString(Pair, false));
  }

  private void SwigDirectoronChangePoint2(IntPtr pContainer, IntPtr Pair) {
    onChangePoint2((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairVector2(Pair, false));
  }

  private void SwigDirectoronChangePoint3(IntPtr pContainer, IntPtr Pair) {
    onChangePoint3((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairVector3(Pair, false));
  }

  private void SwigDirectoronChangePoint4(IntPtr pContainer, IntPtr Pair) {
    onChangePoint4((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SStrKeyValuePairVector4(Pair, false));
  }

  private void SwigDirectoronChangeStrContainer(IntPtr pContainer, IntPtr Pair) {
    onChangeStrContainer((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t(Pair, false));
  }

  private void SwigDirectoronChangeIntContainer(IntPtr pContainer, IntPtr Pair) {
    onChangeIntContainer((pContainer == IntPtr.Zero) ? null : new IStrKeyValueContainer(pContainer, false), new SWIGTYPE_p_EvdeRoCommon__SStrKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t(Pair, false));
  }

  /// <summary>
  /// Slot 0 takes the container pointer and the key as a string. Every other slot takes the
  /// container pointer and a raw pair pointer, which the matching callback wraps.
  /// </summary>
  public delegate void SwigDelegateIStrKeyValueContainerListener_0(IntPtr pContainer, string Key);
  /// <summary>
  /// Slots 1 through 13 share one parameter list but are distinct delegate types, so a delegate
  /// built for one slot can't be passed in another slot's position.
  /// </summary>
  public delegate void SwigDelegateIStrKeyValueContainerListener_1(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_2(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_3(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_4(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_5(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_6(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_7(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_8(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_9(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_10(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_11(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_12(IntPtr pContainer, IntPtr Pair);
  public delegate void SwigDelegateIStrKeyValueContainerListener_13(IntPtr pContainer, IntPtr Pair);
}

}
