/*
 * Wraps a native visitor so that managed code can receive one callback per key/value pair of an
 * int-keyed container, through thirteen OnAccept overloads, one for each value type. The public
 * constructor creates a native object owned by this wrapper and then connects director delegates.
 * For each overload a subclass overrides, a delegate is stored in a field and handed to native
 * code. Native code calls back through the matching private SwigDirector method, which calls the
 * virtual OnAccept. When managed code calls OnAccept, reflection picks between the explicit native
 * base call and the ordinary virtual native call, and Dispose frees the native object only when
 * this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IIntKeyValueContainerVisitor : IDisposable {
  /// <summary>
  /// Native object pointer. HandleRef keeps this wrapper reachable for the length of each P/Invoke
  /// call. Dispose resets it to zero, which marks the wrapper as released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a later Dispose or the finalizer cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Holding the delegates in fields keeps the garbage collector from reclaiming callbacks that
  /// native code still holds. A field stays null when its overload is not overridden, and
  /// director_connect receives that null.
  /// </summary>
  private SwigDelegateIIntKeyValueContainerVisitor_0 swigDelegate0;
  private SwigDelegateIIntKeyValueContainerVisitor_1 swigDelegate1;
  private SwigDelegateIIntKeyValueContainerVisitor_2 swigDelegate2;
  private SwigDelegateIIntKeyValueContainerVisitor_3 swigDelegate3;
  private SwigDelegateIIntKeyValueContainerVisitor_4 swigDelegate4;
  private SwigDelegateIIntKeyValueContainerVisitor_5 swigDelegate5;
  private SwigDelegateIIntKeyValueContainerVisitor_6 swigDelegate6;
  private SwigDelegateIIntKeyValueContainerVisitor_7 swigDelegate7;
  private SwigDelegateIIntKeyValueContainerVisitor_8 swigDelegate8;
  private SwigDelegateIIntKeyValueContainerVisitor_9 swigDelegate9;
  private SwigDelegateIIntKeyValueContainerVisitor_10 swigDelegate10;
  private SwigDelegateIIntKeyValueContainerVisitor_11 swigDelegate11;
  private SwigDelegateIIntKeyValueContainerVisitor_12 swigDelegate12;

  /// <summary>
  /// Wraps an existing native pointer. When cMemoryOwn is false, something else frees the object.
  /// This path never calls SwigDirectorConnect, so this wrapper registers no callbacks.
  /// </summary>
  internal IIntKeyValueContainerVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The constructor chain sets swigCPtr first, which SwigDirectorConnect needs because it passes
  /// swigCPtr to native code. The new native object is owned by this wrapper.
  /// </summary>
  public IIntKeyValueContainerVisitor() : this(EvdeRoCorePINVOKE.new_IIntKeyValueContainerVisitor(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Exact parameter lists that reflection uses to find one OnAccept overload. Index N matches
  /// delegate N, director method N and the native __SWIG_N entry points. For example,
  /// swigMethodTypes4 {int, float} selects OnAccept(int, float).
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(int), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(int), typeof(uint) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(int), typeof(ushort) };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(int), typeof(short) };
  private static Type[] swigMethodTypes4 = new Type[]{ typeof(int), typeof(float) };
  private static Type[] swigMethodTypes5 = new Type[]{ typeof(int), typeof(double) };
  private static Type[] swigMethodTypes6 = new Type[]{ typeof(int), typeof(bool) };
  private static Type[] swigMethodTypes7 = new Type[]{ typeof(int), typeof(string) };
  private static Type[] swigMethodTypes8 = new Type[]{ typeof(int), typeof(CVector2) };
  private static Type[] swigMethodTypes9 = new Type[]{ typeof(int), typeof(CVector3) };
  private static Type[] swigMethodTypes10 = new Type[]{ typeof(int), typeof(CVector4) };
  private static Type[] swigMethodTypes11 = new Type[]{ typeof(int), typeof(IIntKeyValueContainer) };
  private static Type[] swigMethodTypes12 = new Type[]{ typeof(int), typeof(IStrKeyValueContainer) };
  /// <summary>
  /// Native-facing signatures. For indexes 8 to 12, the vector and container values cross as raw
  /// IntPtr and are wrapped again in the director methods. The other values cross as their
  /// primitive type or as a string.
  /// </summary>
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_0(int Key, int Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_1(int Key, uint Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_2(int Key, ushort Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_3(int Key, short Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_4(int Key, float Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_5(int Key, double Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_6(int Key, bool Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_7(int Key, string Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_8(int Key, IntPtr Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_9(int Key, IntPtr Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_10(int Key, IntPtr Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_11(int Key, IntPtr Value);
  public delegate bool SwigDelegateIIntKeyValueContainerVisitor_12(int Key, IntPtr Value);

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null hands native code a null pointer instead
  /// of throwing.
  /// </summary>
  internal static HandleRef getCPtr(IIntKeyValueContainerVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If Dispose was never called, the native object is freed on the finalizer thread.
  /// </summary>
  ~IIntKeyValueContainerVisitor() {
    Dispose();
  }

  /// <summary>
  /// Locks on the instance so that an explicit Dispose and the finalizer cannot both delete the
  /// object. A repeated call finds a zero handle and only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IIntKeyValueContainerVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// If the runtime type overrides this overload, a base call from that override must use the
  /// explicit native entry point. The ordinary virtual native call would dispatch back through the
  /// director delegate into the override and recurse. Reflection runs on every call.
  /// </summary>
  public virtual bool OnAccept(int Key, int Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes0)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_0(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_0(swigCPtr, Key, Value);
    return ret;
  }

  public virtual bool OnAccept(int Key, uint Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes1)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_1(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_1(swigCPtr, Key, Value);
    return ret;
  }

  public virtual bool OnAccept(int Key, ushort Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes2)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_2(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_2(swigCPtr, Key, Value);
    return ret;
  }

  public virtual bool OnAccept(int Key, short Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes3)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_3(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_3(swigCPtr, Key, Value);
    return ret;
  }

  public virtual bool OnAccept(int Key, float Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes4)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_4(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_4(swigCPtr, Key, Value);
    return ret;
  }

  public virtual bool OnAccept(int Key, double Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes5)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_5(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_5(swigCPtr, Key, Value);
    return ret;
  }

  public virtual bool OnAccept(int Key, bool Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes6)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_6(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_6(swigCPtr, Key, Value);
    return ret;
  }

  /// <summary>
  /// After the native call returns, any exception the native layer recorded is thrown here in place
  /// of returning ret. Only the string and vector overloads make this check.
  /// </summary>
  public virtual bool OnAccept(int Key, string Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes7)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_7(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_7(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CVector2.getCPtr turns a null Value into a zero pointer before the call.
  /// </summary>
  public virtual bool OnAccept(int Key, CVector2 Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes8)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_8(swigCPtr, Key, CVector2.getCPtr(Value)) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_8(swigCPtr, Key, CVector2.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(int Key, CVector3 Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes9)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_9(swigCPtr, Key, CVector3.getCPtr(Value)) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_9(swigCPtr, Key, CVector3.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(int Key, CVector4 Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes10)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_10(swigCPtr, Key, CVector4.getCPtr(Value)) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_10(swigCPtr, Key, CVector4.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Container values are passed as native pointers, with null becoming zero. Unlike the string and
  /// vector overloads, this one does not check for a pending exception.
  /// </summary>
  public virtual bool OnAccept(int Key, IIntKeyValueContainer Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes11)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_11(swigCPtr, Key, IIntKeyValueContainer.getCPtr(Value)) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_11(swigCPtr, Key, IIntKeyValueContainer.getCPtr(Value));
    return ret;
  }

  public virtual bool OnAccept(int Key, IStrKeyValueContainer Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes12)) ? EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_12(swigCPtr, Key, IStrKeyValueContainer.getCPtr(Value)) : EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_OnAccept__SWIG_12(swigCPtr, Key, IStrKeyValueContainer.getCPtr(Value));
    return ret;
  }

  /// <summary>
  /// Creates a delegate only for overloads that a subclass overrides. A plain
  /// IIntKeyValueContainerVisitor therefore connects all thirteen slots as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIIntKeyValueContainerVisitor_0(SwigDirectorOnAccept__SWIG_0);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIIntKeyValueContainerVisitor_1(SwigDirectorOnAccept__SWIG_1);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIIntKeyValueContainerVisitor_2(SwigDirectorOnAccept__SWIG_2);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIIntKeyValueContainerVisitor_3(SwigDirectorOnAccept__SWIG_3);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIIntKeyValueContainerVisitor_4(SwigDirectorOnAccept__SWIG_4);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIIntKeyValueContainerVisitor_5(SwigDirectorOnAccept__SWIG_5);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIIntKeyValueContainerVisitor_6(SwigDirectorOnAccept__SWIG_6);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIIntKeyValueContainerVisitor_7(SwigDirectorOnAccept__SWIG_7);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIIntKeyValueContainerVisitor_8(SwigDirectorOnAccept__SWIG_8);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateIIntKeyValueContainerVisitor_9(SwigDirectorOnAccept__SWIG_9);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateIIntKeyValueContainerVisitor_10(SwigDirectorOnAccept__SWIG_10);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateIIntKeyValueContainerVisitor_11(SwigDirectorOnAccept__SWIG_11);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateIIntKeyValueContainerVisitor_12(SwigDirectorOnAccept__SWIG_12);
    // All thirteen fields go in index order. That order must match the native connect parameters
    // and the swigMethodTypes indexes.
    EvdeRoCorePINVOKE.IIntKeyValueContainerVisitor_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12);
  }

  /// <summary>
  /// GetMethod with exact parameter types returns the most-derived declaration of that overload on
  /// the runtime type. IsSubclassOf is false when the declaring type is this class itself. For
  /// example, if MyVisitor overrides only OnAccept(int, string), the check is true for
  /// swigMethodTypes7 and false for the other twelve.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IIntKeyValueContainerVisitor));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry point for native callbacks with an int value. It dispatches virtually to the managed
  /// override and returns its result to native code.
  /// </summary>
  private bool SwigDirectorOnAccept__SWIG_0(int Key, int Value) {
    return OnAccept(Key, Value);
  }

  private bool SwigDirectorOnAccept__SWIG_1(int Key, uint Value) {
    return OnAccept(Key, Value);
  }

  private bool SwigDirectorOnAccept__SWIG_2(int Key, ushort Value) {
    return OnAccept(Key, Value);
  }

  private bool SwigDirectorOnAccept__SWIG_3(int Key, short Value) {
    return OnAccept(Key, Value);
  }

  private bool SwigDirectorOnAccept__SWIG_4(int Key, float Value) {
    return OnAccept(Key, Value);
  }

  private bool SwigDirectorOnAccept__SWIG_5(int Key, double Value) {
    return OnAccept(Key, Value);
  }

  private bool SwigDirectorOnAccept__SWIG_6(int Key, bool Value) {
    return OnAccept(Key, Value);
  }

  private bool SwigDirectorOnAccept__SWIG_7(int Key, string Value) {
    return OnAccept(Key, Value);
  }

  /// <summary>
  /// Wraps the incoming pointer without ownership, so disposing or finalizing this CVector2 never
  /// frees the native vector. There is no zero check here, unlike indexes 11 and 12.
  /// </summary>
  private bool SwigDirectorOnAccept__SWIG_8(int Key, IntPtr Value) {
    return OnAccept(Key, new CVector2(Value, false));
  }

  private bool SwigDirectorOnAccept__SWIG_9(int Key, IntPtr Value) {
    return OnAccept(Key, new CVector3(Value, false));
  }

  private bool SwigDirectorOnAccept__SWIG_10(int Key, IntPtr Value) {
    return OnAccept(Key, new CVector4(Value, false));
  }

  /// <summary>
  /// A zero pointer reaches the override as null, so overrides of this overload must accept a null
  /// Value. Any other pointer is wrapped without ownership.
  /// </summary>
  private bool SwigDirectorOnAccept__SWIG_11(int Key, IntPtr Value) {
    return OnAccept(Key, (Value == IntPtr.Zero) ? null : new IIntKeyValueContainer(Value, false));
  }

  private bool SwigDirectorOnAccept__SWIG_12(int Key, IntPtr Value) {
    return OnAccept(Key, (Value == IntPtr.Zero) ? null : new IStrKeyValueContainer(Value, false));
  }

}

}
