/*
 * Lets managed subclasses receive account callbacks from native code. The public constructor
 * creates a native listener it owns, then connects a delegate for each callback the runtime
 * subclass overrides. Those delegates wrap the raw pointers in non-owning IAccount and
 * SWIGTYPE_p_int objects and dispatch to the virtual on* methods. Callbacks that are not
 * overridden get a null delegate, and the base on* methods forward to the native implementation.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IAccountListener : BaseListener {
  /// <summary>
  /// Points at the native listener as its own type; the base class was handed the upcast pointer
  /// instead.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Builds a wrapper around an existing native listener without calling SwigDirectorConnect, so no
  /// managed override is wired up for it.
  /// </summary>
  internal IAccountListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IAccountListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates and owns a new native listener, then wires up the overrides. SwigDirectorConnect must
  /// run after swigCPtr is set because it passes that handle to director_connect.
  /// </summary>
  public IAccountListener() : this(EvdeRoCorePINVOKE.new_IAccountListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Parameter lists used to find each callback by reflection, with index N matching swigDelegateN.
  /// Each must equal its on* signature exactly, which is why index 4 uses int and index 6 has only
  /// IAccount.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IAccount), typeof(SWIGTYPE_p_int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IAccount), typeof(SWIGTYPE_p_int) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IAccount), typeof(SWIGTYPE_p_int) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IAccount), typeof(SWIGTYPE_p_int) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(IAccount), typeof(int) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(IAccount), typeof(SWIGTYPE_p_int) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(IAccount) };
  internal static HandleRef getCPtr(IAccountListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAccountListener() {
    Dispose();
  }

  public override void Dispose() {
    // swigCMemOwn is inherited, so clearing it here means it is already false when base.Dispose
    // runs at the end.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IAccountListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Without an override these forward to the native listener methods. Overriding one replaces that
  /// callback only for instances made with the public constructor.
  /// </summary>
  public virtual void onAccountBeginLogin(IAccount pClientAccount, SWIGTYPE_p_int Reserve) {
    EvdeRoCorePINVOKE.IAccountListener_onAccountBeginLogin(swigCPtr, IAccount.getCPtr(pClientAccount), SWIGTYPE_p_int.getCPtr(Reserve));
  }

  public virtual void onAccountLoginSuccess(IAccount pClientAccount, SWIGTYPE_p_int UserId) {
    EvdeRoCorePINVOKE.IAccountListener_onAccountLoginSuccess(swigCPtr, IAccount.getCPtr(pClientAccount), SWIGTYPE_p_int.getCPtr(UserId));
  }

  public virtual void onAccountLoginFail(IAccount pClientAccount, SWIGTYPE_p_int Reserve) {
    EvdeRoCorePINVOKE.IAccountListener_onAccountLoginFail(swigCPtr, IAccount.getCPtr(pClientAccount), SWIGTYPE_p_int.getCPtr(Reserve));
  }

  public virtual void onAccountLogout(IAccount pClientAccount, SWIGTYPE_p_int Reserve) {
    EvdeRoCorePINVOKE.IAccountListener_onAccountLogout(swigCPtr, IAccount.getCPtr(pClientAccount), SWIGTYPE_p_int.getCPtr(Reserve));
  }

  public virtual void onAccountRegistFail(IAccount pClientAccount, int Result) {
    EvdeRoCorePINVOKE.IAccountListener_onAccountRegistFail(swigCPtr, IAccount.getCPtr(pClientAccount), Result);
  }

  public virtual void onNetworkDisconnect(IAccount pClientAccount, SWIGTYPE_p_int Result) {
    EvdeRoCorePINVOKE.IAccountListener_onNetworkDisconnect(swigCPtr, IAccount.getCPtr(pClientAccount), SWIGTYPE_p_int.getCPtr(Result));
  }

  public virtual void onQueryPlatformAccountCompleted(IAccount pClientAccount) {
    EvdeRoCorePINVOKE.IAccountListener_onQueryPlatformAccountCompleted(swigCPtr, IAccount.getCPtr(pClientAccount));
  }

  /// <summary>
  /// Example: a subclass overriding only onAccountLoginSuccess gets swigDelegate1 and six null
  /// delegates, and all seven go to director_connect in index order.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onAccountBeginLogin", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIAccountListener_0(SwigDirectoronAccountBeginLogin);
    if (SwigDerivedClassHasMethod("onAccountLoginSuccess", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIAccountListener_1(SwigDirectoronAccountLoginSuccess);
    if (SwigDerivedClassHasMethod("onAccountLoginFail", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIAccountListener_2(SwigDirectoronAccountLoginFail);
    if (SwigDerivedClassHasMethod("onAccountLogout", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIAccountListener_3(SwigDirectoronAccountLogout);
    if (SwigDerivedClassHasMethod("onAccountRegistFail", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIAccountListener_4(SwigDirectoronAccountRegistFail);
    if (SwigDerivedClassHasMethod("onNetworkDisconnect", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIAccountListener_5(SwigDirectoronNetworkDisconnect);
    if (SwigDerivedClassHasMethod("onQueryPlatformAccountCompleted", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIAccountListener_6(SwigDirectoronQueryPlatformAccountCompleted);
    EvdeRoCorePINVOKE.IAccountListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod with exact types finds the most derived declaration. IsSubclassOf is false when
    // that declaration is IAccountListener itself, so only real overrides count.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IAccountListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// A zero account pointer becomes null, but the int pointer is wrapped even when zero. Both
  /// wrappers are non-owning, so disposing them frees nothing native.
  /// </summary>
  private void SwigDirectoronAccountBeginLogin(IntPtr pClientAccount, IntPtr Reserve) {
    onAccountBeginLogin((pClientAccount == IntPtr.Zero) ? null : new IAccount(pClientAccount, false), new SWIGTYPE_p_int(Reserve, false));
  }

  private void SwigDirectoronAccountLoginSuccess(IntPtr pClientAccount, IntPtr UserId) {
    onAccountLoginSuccess((pClientAccount == IntPtr.Zero) ? null : new IAccount(pClientAccount, false), new SWIGTYPE_p_int(UserId, false));
  }

  private void SwigDirectoronAccountLoginFail(IntPtr pClientAccount, IntPtr Reserve) {
    onAccountLoginFail((pClientAccount == IntPtr.Zero) ? null : new IAccount(pClientAccount, false), new SWIGTYPE_p_int(Reserve, false));
  }

  private void SwigDirectoronAccountLogout(IntPtr pClientAccount, IntPtr Reserve) {
    onAccountLogout((pClientAccount == IntPtr.Zero) ? null : new IAccount(pClientAccount, false), new SWIGTYPE_p_int(Reserve, false));
  }

  /// <summary>
  /// Result arrives as a plain int; it is the only callback here whose second argument is a value
  /// rather than a pointer.
  /// </summary>
  private void SwigDirectoronAccountRegistFail(IntPtr pClientAccount, int Result) {
    onAccountRegistFail((pClientAccount == IntPtr.Zero) ? null : new IAccount(pClientAccount, false), Result);
  }

  private void SwigDirectoronNetworkDisconnect(IntPtr pClientAccount, IntPtr Result) {
    onNetworkDisconnect((pClientAccount == IntPtr.Zero) ? null : new IAccount(pClientAccount, false), new SWIGTYPE_p_int(Result, false));
  }

  private void SwigDirectoronQueryPlatformAccountCompleted(IntPtr pClientAccount) {
    onQueryPlatformAccountCompleted((pClientAccount == IntPtr.Zero) ? null : new IAccount(pClientAccount, false));
  }

  /// <summary>
  /// Signatures that native code calls back through, with pointers passed as raw IntPtr values.
  /// </summary>
  public delegate void SwigDelegateIAccountListener_0(IntPtr pClientAccount, IntPtr Reserve);
  public delegate void SwigDelegateIAccountListener_1(IntPtr pClientAccount, IntPtr UserId);
  public delegate void SwigDelegateIAccountListener_2(IntPtr pClientAccount, IntPtr Reserve);
  public delegate void SwigDelegateIAccountListener_3(IntPtr pClientAccount, IntPtr Reserve);
  public delegate void SwigDelegateIAccountListener_4(IntPtr pClientAccount, int Result);
  public delegate void SwigDelegateIAccountListener_5(IntPtr pClientAccount, IntPtr Result);
  public delegate void SwigDelegateIAccountListener_6(IntPtr pClientAccount);

  /// <summary>
  /// Stored in fields so each delegate stays alive while this listener is reachable, since the
  /// garbage collector does not track delegates held only by native code.
  /// </summary>
  private SwigDelegateIAccountListener_0 swigDelegate0;
  private SwigDelegateIAccountListener_1 swigDelegate1;
  private SwigDelegateIAccountListener_2 swigDelegate2;
  private SwigDelegateIAccountListener_3 swigDelegate3;
  private SwigDelegateIAccountListener_4 swigDelegate4;
  private SwigDelegateIAccountListener_5 swigDelegate5;
  private SwigDelegateIAccountListener_6 swigDelegate6;
}

}
