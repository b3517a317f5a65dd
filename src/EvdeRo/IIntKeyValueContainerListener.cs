/*
 * Wraps a native listener object so that managed subclasses can receive its callbacks. Creating an
 * instance with the public constructor allocates the native object and then connects it.
 * Connecting uses reflection to find which of the fourteen callback methods the runtime type
 * overrides, and hands the native side one delegate per override. When native code fires a
 * callback, a private SwigDirector method wraps the raw pointers in non-owning managed wrappers
 * and calls the virtual method. The base virtual methods call back into native code through one of
 * two entry points, chosen by whether an override exists.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {


/// <summary>
/// Managed handle to a native listener; subclass it and override any of the on* methods to receive
/// notifications about an IIntKeyValueContainer.
/// </summary>
public class IIntKeyValueContainerListener : IDisposable {
  /// <summary>
  /// Pointer to the native object, paired with this wrapper so the wrapper stays reachable during
  /// P/Invoke calls; set to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object on Dispose; protected so subclasses
  /// can read or hand over ownership.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without allocating or connecting callbacks; cMemoryOwn
  /// decides whether Dispose deletes it, and the callbacks pass false so they never free native
  /// data.
  /// </summary>
  internal IIntKeyValueContainerListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Allocates a new native listener that this wrapper owns, then wires up callbacks for the
  /// overrides of the runtime type.
  /// </summary>
  public IIntKeyValueContainerListener() : this(EvdeRoCorePINVOKE.new_IIntKeyValueContainerListener(), true) {
    // Must run after the native object exists, because it registers the delegates against
    // swigCPtr.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Lets callers pass a null listener to native code as a zero pointer instead of failing on a
  /// null dereference.
  /// </summary>
  internal static HandleRef getCPtr(IIntKeyValueContainerListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer safety net for owned native memory when Dispose was never called; it runs the same
  /// path as Dispose.
  /// </summary>
  ~IIntKeyValueContainerListener() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: a second call, or the finalizer after an explicit Dispose, finds a zero handle and
  /// only suppresses finalization. Wrappers built with cMemoryOwn false release their handle but
  /// leave the native object alive.
  /// </summary>
  public virtual void Dispose() {
    // Serialises concurrent Dispose calls on the same instance so the native delete cannot run
    // twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a re-entrant Dispose during the native call
          // sees the wrapper as not owning.
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IIntKeyValueContainerListener(swigCPtr);
        }
        // Zeroing the handle marks the wrapper as disposed; later native calls would receive a
        // zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After the native object is released, the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Signatures of the callbacks that native code invokes. Arguments arrive as raw pointers (plus
  /// an int key for the remove case) and are wrapped by the matching SwigDirector method.
  /// </summary>
  public delegate void SwigDelegateIIntKeyValueContainerListener_0(IntPtr pValues, int Key);
  /// <summary>
  /// Delegates 1 to 13 share one shape, but each has its own type so that every callback slot is a
  /// distinct delegate type.
  /// </summary>
  public delegate void SwigDelegateIIntKeyValueContainerListener_1(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_2(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_3(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_4(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_5(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_6(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_7(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_8(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_9(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_10(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_11(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_12(IntPtr pValues, IntPtr Pair);
  public delegate void SwigDelegateIIntKeyValueContainerListener_13(IntPtr pValues, IntPtr Pair);

  /// <summary>
  /// Parameter lists for the reflection lookup in SwigDerivedClassHasMethod; each must match the
  /// managed signature of its on* method exactly, or GetMethod returns no method for that name.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(int) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairInt) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairUInt) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairShort) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairUShort) };
  private static System.Type[] swigMethodTypes5 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairFloat) };
  private static System.Type[] swigMethodTypes6 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairDouble) };
  private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairBool) };
  private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairString) };
  private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairVector2) };
  private static System.Type[] swigMethodTypes10 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairVector3) };
  private static System.Type[] swigMethodTypes11 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SIntKeyValuePairVector4) };
  /// <summary>
  /// These pair types have no richer wrapper, so the opaque pointer wrapper types stand in for the
  /// parameter type.
  /// </summary>
  private static System.Type[] swigMethodTypes12 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t) };
  private static System.Type[] swigMethodTypes13 = new System.Type[] { typeof(IIntKeyValueContainer), typeof(SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t) };
  /// <summary>
  /// Delegates stay in instance fields so they live as long as this wrapper; marshalling a delegate
  /// to native code does not keep it reachable, so a delegate held only locally could be collected
  /// while native code still calls it.
  /// </summary>
  private SwigDelegateIIntKeyValueContainerListener_0 swigDelegate0;
  private SwigDelegateIIntKeyValueContainerListener_1 swigDelegate1;
  private SwigDelegateIIntKeyValueContainerListener_2 swigDelegate2;
  private SwigDelegateIIntKeyValueContainerListener_3 swigDelegate3;
  private SwigDelegateIIntKeyValueContainerListener_4 swigDelegate4;
  private SwigDelegateIIntKeyValueContainerListener_5 swigDelegate5;
  private SwigDelegateIIntKeyValueContainerListener_6 swigDelegate6;
  private SwigDelegateIIntKeyValueContainerListener_7 swigDelegate7;
  private SwigDelegateIIntKeyValueContainerListener_8 swigDelegate8;
  private SwigDelegateIIntKeyValueContainerListener_9 swigDelegate9;
  private SwigDelegateIIntKeyValueContainerListener_10 swigDelegate10;
  private SwigDelegateIIntKeyValueContainerListener_11 swigDelegate11;
  private SwigDelegateIIntKeyValueContainerListener_12 swigDelegate12;
  private SwigDelegateIIntKeyValueContainerListener_13 swigDelegate13;

  /// <summary>
  /// Builds a delegate only for callbacks the runtime type overrides and leaves the rest null, then
  /// passes all fourteen slots to native code in a fixed order.
  /// </summary>
  private void SwigDirectorConnect() {
    // Example: a subclass that overrides only onChangeInt gets swigDelegate1 set, while the other
    // thirteen fields stay null.
    if (SwigDerivedClassHasMethod("onBeforeRemove", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIIntKeyValueContainerListener_0(SwigDirectoronBeforeRemove);
    if (SwigDerivedClassHasMethod("onChangeInt", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIIntKeyValueContainerListener_1(SwigDirectoronChangeInt);
    if (SwigDerivedClassHasMethod("onChangeUInt", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIIntKeyValueContainerListener_2(SwigDirectoronChangeUInt);
    if (SwigDerivedClassHasMethod("onChangeShort", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIIntKeyValueContainerListener_3(SwigDirectoronChangeShort);
    if (SwigDerivedClassHasMethod("onChangeUShort", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIIntKeyValueContainerListener_4(SwigDirectoronChangeUShort);
    if (SwigDerivedClassHasMethod("onChangeFloat", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIIntKeyValueContainerListener_5(SwigDirectoronChangeFloat);
    if (SwigDerivedClassHasMethod("onChangeDouble", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIIntKeyValueContainerListener_6(SwigDirectoronChangeDouble);
    if (SwigDerivedClassHasMethod("onChangeBool", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIIntKeyValueContainerListener_7(SwigDirectoronChangeBool);
    if (SwigDerivedClassHasMethod("onChangeString", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIIntKeyValueContainerListener_8(SwigDirectoronChangeString);
    if (SwigDerivedClassHasMethod("onChangePoint2", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateIIntKeyValueContainerListener_9(SwigDirectoronChangePoint2);
    if (SwigDerivedClassHasMethod("onChangePoint3", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateIIntKeyValueContainerListener_10(SwigDirectoronChangePoint3);
    if (SwigDerivedClassHasMethod("onChangePoint4", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateIIntKeyValueContainerListener_11(SwigDirectoronChangePoint4);
    if (SwigDerivedClassHasMethod("onChangeStrContainer", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateIIntKeyValueContainerListener_12(SwigDirectoronChangeStrContainer);
    if (SwigDerivedClassHasMethod("onChangeIntContainer", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateIIntKeyValueContainerListener_13(SwigDirectoronChangeIntContainer);
    // The argument order must match the delegate numbering, because native code receives the
    // delegates by position.
    EvdeRoCorePINVOKE.IIntKeyValueContainerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13);
  }

  /// <summary>
  /// Reports whether the runtime type, or any type between it and this class, declares the named
  /// method with exactly these parameter types. The lookup includes public and non-public instance
  /// members. It uses reflection and runs on every call to a base on* method.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    // IsSubclassOf is false for the type itself. Example: for Derived :
    // IIntKeyValueContainerListener overriding onChangeFloat, DeclaringType is Derived and the
    // result is true; if Derived does not override it, DeclaringType is this class and the result
    // is false. A further subclass of Derived still yields true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IIntKeyValueContainerListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native entry for the remove notification, called through swigDelegate0; the key is passed
  /// through unchanged.
  /// </summary>
  private void SwigDirectoronBeforeRemove(IntPtr pValues, int Key) {
    // A zero container pointer becomes null. Otherwise the wrapper does not own the container, so
    // disposing it in the handler leaves the native container alive.
    onBeforeRemove((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), Key);
  }

  private void SwigDirectoronChangeInt(IntPtr pValues, IntPtr Pair) {
    // Unlike pValues, Pair is always wrapped, even when the pointer is zero, and the wrapper is
    // non-owning.
    onChangeInt((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairInt(Pair, false));
  }

  private void SwigDirectoronChangeUInt(IntPtr pValues, IntPtr Pair) {
    onChangeUInt((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairUInt(Pair, false));
  }

  private void SwigDirectoronChangeShort(IntPtr pValues, IntPtr Pair) {
    onChangeShort((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairShort(Pair, false));
  }

  private void SwigDirectoronChangeUShort(IntPtr pValues, IntPtr Pair) {
    onChangeUShort((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairUShort(Pair, false));
  }

  private void SwigDirectoronChangeFloat(IntPtr pValues, IntPtr Pair) {
    onChangeFloat((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairFloat(Pair, false));
  }

  private void SwigDirectoronChangeDouble(IntPtr pValues, IntPtr Pair) {
    onChangeDouble((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairDouble(Pair, false));
  }

  private void SwigDirectoronChangeBool(IntPtr pValues, IntPtr Pair) {
    onChangeBool((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairBool(Pair, false));
  }

  private void SwigDirectoronChangeString(IntPtr pValues, IntPtr Pair) {
    onChangeString((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairString(Pair, false));
  }

  private void SwigDirectoronChangePoint2(IntPtr pValues, IntPtr Pair) {
    onChangePoint2((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairVector2(Pair, false));
  }

  private void SwigDirectoronChangePoint3(IntPtr pValues, IntPtr Pair) {
    onChangePoint3((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairVector3(Pair, false));
  }

  private void SwigDirectoronChangePoint4(IntPtr pValues, IntPtr Pair) {
    onChangePoint4((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SIntKeyValuePairVector4(Pair, false));
  }

  private void SwigDirectoronChangeStrContainer(IntPtr pValues, IntPtr Pair) {
    // The pair value here is itself a string-keyed container, passed as an opaque pointer wrapper.
    onChangeStrContainer((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t(Pair, false));
  }

  private void SwigDirectoronChangeIntContainer(IntPtr pValues, IntPtr Pair) {
    // Same shape as the string-container case, with an int-keyed container as the pair value.
    onChangeIntContainer((pValues == IntPtr.Zero) ? null : new IIntKeyValueContainer(pValues, false), new SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t(Pair, false));
  }

  /// <summary>
  /// Base behaviour, reached when a subclass calls base.onBeforeRemove or when the method is not
  /// overridden; it forwards the call to native code.
  /// </summary>
  public virtual void onBeforeRemove(IIntKeyValueContainer pValues, int Key) {
    // The choice depends on the runtime type, not on the caller. A subclass that overrides the
    // method always goes through the SwigExplicit entry point, while a plain instance uses the
    // ordinary one.
    if (SwigDerivedClassHasMethod("onBeforeRemove", swigMethodTypes0))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onBeforeRemoveSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), Key);
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onBeforeRemove(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), Key);
  }

  /// <summary>
  /// Follows the same forwarding pattern as onBeforeRemove; the pair is passed by its native
  /// pointer, and null becomes zero.
  /// </summary>
  public virtual void onChangeInt(IIntKeyValueContainer pValues, SIntKeyValuePairInt Pair) {
    if (SwigDerivedClassHasMethod("onChangeInt", swigMethodTypes1))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeIntSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairInt.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeInt(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairInt.getCPtr(Pair));
    // The native call may record an error instead of throwing across the boundary; it is rethrown
    // here as a managed exception after the call returns.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeUInt(IIntKeyValueContainer pValues, SIntKeyValuePairUInt Pair) {
    if (SwigDerivedClassHasMethod("onChangeUInt", swigMethodTypes2))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeUIntSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairUInt.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeUInt(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairUInt.getCPtr(Pair));
    // Each onChange method ends with the same pending-exception check, so native errors surface to
    // whoever called the base method.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeShort(IIntKeyValueContainer pValues, SIntKeyValuePairShort Pair) {
    if (SwigDerivedClassHasMethod("onChangeShort", swigMethodTypes3))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeShortSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairShort.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeShort(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairShort.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeUShort(IIntKeyValueContainer pValues, SIntKeyValuePairUShort Pair) {
    if (SwigDerivedClassHasMethod("onChangeUShort", swigMethodTypes4))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeUShortSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairUShort.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeUShort(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairUShort.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeFloat(IIntKeyValueContainer pValues, SIntKeyValuePairFloat Pair) {
    if (SwigDerivedClassHasMethod("onChangeFloat", swigMethodTypes5))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeFloatSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairFloat.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeFloat(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairFloat.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeDouble(IIntKeyValueContainer pValues, SIntKeyValuePairDouble Pair) {
    if (SwigDerivedClassHasMethod("onChangeDouble", swigMethodTypes6))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeDoubleSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairDouble.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeDouble(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairDouble.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeBool(IIntKeyValueContainer pValues, SIntKeyValuePairBool Pair) {
    if (SwigDerivedClassHasMethod("onChangeBool", swigMethodTypes7))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeBoolSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairBool.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeBool(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairBool.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeString(IIntKeyValueContainer pValues, SIntKeyValuePairString Pair) {
    if (SwigDerivedClassHasMethod("onChangeString", swigMethodTypes8))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeStringSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairString.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeString(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairString.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangePoint2(IIntKeyValueContainer pValues, SIntKeyValuePairVector2 Pair) {
    if (SwigDerivedClassHasMethod("onChangePoint2", swigMethodTypes9))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangePoint2SwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairVector2.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangePoint2(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairVector2.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangePoint3(IIntKeyValueContainer pValues, SIntKeyValuePairVector3 Pair) {
    if (SwigDerivedClassHasMethod("onChangePoint3", swigMethodTypes10))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangePoint3SwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairVector3.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangePoint3(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairVector3.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangePoint4(IIntKeyValueContainer pValues, SIntKeyValuePairVector4 Pair) {
    if (SwigDerivedClassHasMethod("onChangePoint4", swigMethodTypes11))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangePoint4SwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairVector4.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangePoint4(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SIntKeyValuePairVector4.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onChangeStrContainer(IIntKeyValueContainer pValues, SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t Pair) {
    if (SwigDerivedClassHasMethod("onChangeStrContainer", swigMethodTypes12))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeStrContainerSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeStrContainer(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IStrKeyValueContainer_p_t.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards with the opaque pair pointer, choosing the native entry point the same way as the
  /// other on* methods.
  /// </summary>
  public virtual void onChangeIntContainer(IIntKeyValueContainer pValues, SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t Pair) {
    if (SwigDerivedClassHasMethod("onChangeIntContainer", swigMethodTypes13))
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeIntContainerSwigExplicitIIntKeyValueContainerListener(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t.getCPtr(Pair));
    else
      EvdeRoCorePINVOKE.IIntKeyValueContainerListener_onChangeIntContainer(swigCPtr, IIntKeyValueContainer.getCPtr(pValues), SWIGTYPE_p_EvdeRoCommon__SIntKeyValuePairT_EvdeRoCommon__IIntKeyValueContainer_p_t.getCPtr(Pair));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
