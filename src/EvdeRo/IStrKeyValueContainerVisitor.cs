/*
 * Wraps a native visitor object so that C# subclasses can receive key/value callbacks from native
 * code. There is one OnAccept overload per value type: int, uint, short, ushort, float, double,
 * bool, string, three vector types and two nested container types. The public constructor creates
 * an owned native object, then connects a delegate for every overload the subclass overrides, and
 * native code calls back through those delegates into the override. Each public OnAccept picks the
 * explicit native call when the subclass overrides that overload and the ordinary virtual native
 * call otherwise, so a base call made from an override does not dispatch back into it. Errors
 * raised natively during a call are rethrown here from the pending-exception slot.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class IStrKeyValueContainerVisitor : global::System.IDisposable {
  /// <summary>
  /// Native object pointer, zeroed by Dispose. HandleRef keeps this wrapper reachable while a
  /// P/Invoke call using it is in progress.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before deletion, so a
  /// second Dispose or the finalizer never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without connecting any delegates. With cMemoryOwn false, disposing
  /// leaves the native object alive.
  /// </summary>
  internal IStrKeyValueContainerVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The chained constructor sets swigCPtr first, which SwigDirectorConnect needs because it passes
  /// that handle to native code.
  /// </summary>
  public IStrKeyValueContainerVisitor() : this(EvdeRoCorePINVOKE.new_IStrKeyValueContainerVisitor(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Overloads 8 to 12 receive raw native pointers, which the trampolines below wrap in managed
  /// types before calling OnAccept.
  /// </summary>
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_0(string Key, int Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_1(string Key, uint Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_2(string Key, short Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_3(string Key, ushort Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_4(string Key, float Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_5(string Key, double Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_6(string Key, bool Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_7(string Key, string Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_8(string Key, IntPtr Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_9(string Key, IntPtr Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_10(string Key, IntPtr Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_11(string Key, IntPtr Value);
  public delegate bool SwigDelegateIStrKeyValueContainerVisitor_12(string Key, IntPtr Value);

  /// <summary>
  /// Stored as fields so that each delegate stays reachable for as long as this object does; a
  /// delegate handed to native code that the GC collects could no longer be called. Overloads that
  /// are not overridden leave their field null.
  /// </summary>
  SwigDelegateIStrKeyValueContainerVisitor_0 swigDelegate0;
  SwigDelegateIStrKeyValueContainerVisitor_1 swigDelegate1;
  SwigDelegateIStrKeyValueContainerVisitor_2 swigDelegate2;
  SwigDelegateIStrKeyValueContainerVisitor_3 swigDelegate3;
  SwigDelegateIStrKeyValueContainerVisitor_4 swigDelegate4;
  SwigDelegateIStrKeyValueContainerVisitor_5 swigDelegate5;
  SwigDelegateIStrKeyValueContainerVisitor_6 swigDelegate6;
  SwigDelegateIStrKeyValueContainerVisitor_7 swigDelegate7;
  SwigDelegateIStrKeyValueContainerVisitor_8 swigDelegate8;
  SwigDelegateIStrKeyValueContainerVisitor_9 swigDelegate9;
  SwigDelegateIStrKeyValueContainerVisitor_10 swigDelegate10;
  SwigDelegateIStrKeyValueContainerVisitor_11 swigDelegate11;
  SwigDelegateIStrKeyValueContainerVisitor_12 swigDelegate12;

  /// <summary>
  /// Checks all thirteen overloads in order. For example, a subclass that overrides only
  /// OnAccept(string, int) sets swigDelegate0 and passes null for the other twelve delegates.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIStrKeyValueContainerVisitor_0(SwigDirectorOnAccept__SWIG_0);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIStrKeyValueContainerVisitor_1(SwigDirectorOnAccept__SWIG_1);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIStrKeyValueContainerVisitor_2(SwigDirectorOnAccept__SWIG_2);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIStrKeyValueContainerVisitor_3(SwigDirectorOnAccept__SWIG_3);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIStrKeyValueContainerVisitor_4(SwigDirectorOnAccept__SWIG_4);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIStrKeyValueContainerVisitor_5(SwigDirectorOnAccept__SWIG_5);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIStrKeyValueContainerVisitor_6(SwigDirectorOnAccept__SWIG_6);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIStrKeyValueContainerVisitor_7(SwigDirectorOnAccept__SWIG_7);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIStrKeyValueContainerVisitor_8(SwigDirectorOnAccept__SWIG_8);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateIStrKeyValueContainerVisitor_9(SwigDirectorOnAccept__SWIG_9);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateIStrKeyValueContainerVisitor_10(SwigDirectorOnAccept__SWIG_10);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateIStrKeyValueContainerVisitor_11(SwigDirectorOnAccept__SWIG_11);
    if (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateIStrKeyValueContainerVisitor_12(SwigDirectorOnAccept__SWIG_12);
    EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12);
  }

  /// <summary>
  /// Looks up the overload by exact parameter types. The result is true only when the most-derived
  /// declaration is in a strict subclass; for a plain IStrKeyValueContainerVisitor the declaring
  /// type is the class itself, so IsSubclassOf returns false. This reflection runs on every public
  /// OnAccept call.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IStrKeyValueContainerVisitor));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each type array selects one overload, and its index matches the delegate and trampoline with
  /// the same number.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(string), typeof(int) };
  /// <summary>
  /// Called from native code through swigDelegate0. The virtual call reaches the subclass override.
  /// </summary>
  private bool SwigDirectorOnAccept__SWIG_0(string Key, int Value) {
    return OnAccept(Key, Value);
  }

  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { typeof(string), typeof(uint) };
  private bool SwigDirectorOnAccept__SWIG_1(string Key, uint Value) {
    return OnAccept(Key, Value);
  }

  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(string), typeof(short) };
  private bool SwigDirectorOnAccept__SWIG_2(string Key, short Value) {
    return OnAccept(Key, Value);
  }

  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(string), typeof(ushort) };
  private bool SwigDirectorOnAccept__SWIG_3(string Key, ushort Value) {
    return OnAccept(Key, Value);
  }

  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(string), typeof(float) };
  private bool SwigDirectorOnAccept__SWIG_4(string Key, float Value) {
    return OnAccept(Key, Value);
  }

  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] { typeof(string), typeof(double) };
  private bool SwigDirectorOnAccept__SWIG_5(string Key, double Value) {
    return OnAccept(Key, Value);
  }

  private static global::System.Type[] swigMethodTypes6 = new global::System.Type[] { typeof(string), typeof(bool) };
  private bool SwigDirectorOnAccept__SWIG_6(string Key, bool Value) {
    return OnAccept(Key, Value);
  }

  private static global::System.Type[] swigMethodTypes7 = new global::System.Type[] { typeof(string), typeof(string) };
  private bool SwigDirectorOnAccept__SWIG_7(string Key, string Value) {
    return OnAccept(Key, Value);
  }

  /// <summary>
  /// The lookup uses the managed type CVector2, while the native delegate carries an IntPtr.
  /// </summary>
  private static global::System.Type[] swigMethodTypes8 = new global::System.Type[] { typeof(string), typeof(CVector2) };
  private bool SwigDirectorOnAccept__SWIG_8(string Key, IntPtr Value) {
    // Wraps the pointer without ownership, so disposing or finalizing this CVector2 leaves the
    // native value alive. Unlike the container trampolines, a zero pointer is still wrapped.
    return OnAccept(Key, new CVector2(Value, false));
  }

  private static global::System.Type[] swigMethodTypes9 = new global::System.Type[] { typeof(string), typeof(CVector3) };
  private bool SwigDirectorOnAccept__SWIG_9(string Key, IntPtr Value) {
    return OnAccept(Key, new CVector3(Value, false));
  }

  private static global::System.Type[] swigMethodTypes10 = new global::System.Type[] { typeof(string), typeof(CVector4) };
  private bool SwigDirectorOnAccept__SWIG_10(string Key, IntPtr Value) {
    return OnAccept(Key, new CVector4(Value, false));
  }

  private static global::System.Type[] swigMethodTypes11 = new global::System.Type[] { typeof(string), typeof(IStrKeyValueContainer) };
  private bool SwigDirectorOnAccept__SWIG_11(string Key, IntPtr Value) {
    // A zero pointer is passed to OnAccept as null rather than as a wrapper around zero.
    return OnAccept(Key, (Value == IntPtr.Zero) ? null : new IStrKeyValueContainer(Value, false));
  }

  private static global::System.Type[] swigMethodTypes12 = new global::System.Type[] { typeof(string), typeof(IIntKeyValueContainer) };
  private bool SwigDirectorOnAccept__SWIG_12(string Key, IntPtr Value) {
    return OnAccept(Key, (Value == IntPtr.Zero) ? null : new IIntKeyValueContainer(Value, false));
  }

  /// <summary>
  /// Maps a null visitor to a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(IStrKeyValueContainerVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStrKeyValueContainerVisitor() {
    Dispose();
  }

  /// <summary>
  /// Locks to serialize concurrent Dispose calls with the finalizer. The handle is zeroed even when
  /// not owned, so later calls pass a null pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IStrKeyValueContainerVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual bool OnAccept(string Key, int Value) {
    // Example: in a subclass overriding this overload, a base.OnAccept call takes the explicit
    // branch and runs the native base implementation instead of re-entering the override.
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes0)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_0(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_0(swigCPtr, Key, Value);
    // Checked after the call so that an exception raised on the native side surfaces as a C#
    // exception rather than a silent result.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, uint Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes1)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_1(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_1(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, short Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes2)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_2(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_2(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, ushort Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes3)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_3(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_3(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, float Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes4)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_4(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_4(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, double Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes5)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_5(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_5(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, bool Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes6)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_6(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_6(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, string Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes7)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_7(swigCPtr, Key, Value) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_7(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, CVector2 Value) {
    // A null Value becomes a zero pointer through CVector2.getCPtr.
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes8)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_8(swigCPtr, Key, CVector2.getCPtr(Value)) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_8(swigCPtr, Key, CVector2.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, CVector3 Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes9)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_9(swigCPtr, Key, CVector3.getCPtr(Value)) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_9(swigCPtr, Key, CVector3.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, CVector4 Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes10)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_10(swigCPtr, Key, CVector4.getCPtr(Value)) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_10(swigCPtr, Key, CVector4.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, IStrKeyValueContainer Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes11)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_11(swigCPtr, Key, IStrKeyValueContainer.getCPtr(Value)) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_11(swigCPtr, Key, IStrKeyValueContainer.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool OnAccept(string Key, IIntKeyValueContainer Value) {
    bool ret = (SwigDerivedClassHasMethod("OnAccept", swigMethodTypes12)) ? EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_12(swigCPtr, Key, IIntKeyValueContainer.getCPtr(Value)) : EvdeRoCorePINVOKE.IStrKeyValueContainerVisitor_OnAccept__SWIG_12(swigCPtr, Key, IIntKeyValueContainer.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
