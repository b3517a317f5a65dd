/*
 * Wraps a native PVE listener object and lets a managed subclass receive its eight callbacks. The
 * public constructor creates and owns a native listener. It then uses reflection to find which
 * callbacks the runtime subclass overrides, and hands only those to native code as delegates. When
 * native code fires one, the matching private trampoline wraps the raw pointers in non-owning
 * managed objects and calls the virtual method, whose base version forwards to the native default
 * handler. Dispose deletes the native object only if this wrapper owns it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using global::System.Reflection;

public class IPVEListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer while this class keeps the original one, so each
  /// level holds the address that matches its own native type. Building the HandleRef with this
  /// keeps the wrapper reachable for the length of any native call that uses the handle.
  /// </summary>
  internal IPVEListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IPVEListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so Dispose deletes the native listener. The
  /// director connection has to come after the chained constructor, because SwigDirectorConnect
  /// sends swigCPtr to native code.
  /// </summary>
  public IPVEListener() : this(EvdeRoCorePINVOKE.new_IPVEListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Null maps to a zero handle, so callers can pass a missing object to native code without
  /// checking for null first.
  /// </summary>
  internal static HandleRef getCPtr(IPVEListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread only when Dispose was never called, because Dispose suppresses
  /// finalization.
  /// </summary>
  ~IPVEListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The zero check makes repeated calls harmless, since the handle is zeroed after the first
      // pass. The ownership flag, inherited from BaseListener, is cleared before deleting, so a
      // wrapper built with cMemoryOwn false never deletes and an owned one deletes at most once.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IPVEListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base part is disposed last, after this level's handle has been zeroed.
      base.Dispose();
    }
  }

  public delegate void SwigDelegateIPVEListener_0(IntPtr pPVE, string MapName);
  public delegate void SwigDelegateIPVEListener_1(IntPtr pPVE, string MapName, int Error);
  public delegate void SwigDelegateIPVEListener_2(IntPtr pPVE, string MapName);
  public delegate void SwigDelegateIPVEListener_3(IntPtr pPVE, string MapNam, int Result, IntPtr pReplayData);
  public delegate void SwigDelegateIPVEListener_4(IntPtr pPVE, string MapName, int ErrorCode);
  public delegate void SwigDelegateIPVEListener_5(IntPtr pPVE, int ErrorCode);
  public delegate void SwigDelegateIPVEListener_6(IntPtr pPVE);
  public delegate void SwigDelegateIPVEListener_7(IntPtr pPVE);

  /// <summary>
  /// The base behaviour calls the native default handler; a subclass override replaces it. If
  /// native code recorded an exception as pending during the call, it is rethrown here as a managed
  /// exception.
  /// </summary>
  public virtual void onAfterEnterMap(IPVE pPVE, string MapName) {
    EvdeRoCorePINVOKE.IPVEListener_onAfterEnterMap(swigCPtr, IPVE.getCPtr(pPVE), MapName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum crosses to native code as its int value; SwigDirectoronEnterMapFail casts it back.
  /// </summary>
  public virtual void onEnterMapFail(IPVE pPVE, string MapName, EPVEError Error) {
    EvdeRoCorePINVOKE.IPVEListener_onEnterMapFail(swigCPtr, IPVE.getCPtr(pPVE), MapName, (int)Error);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onQuitMap(IPVE pPVE, string MapName) {
    EvdeRoCorePINVOKE.IPVEListener_onQuitMap(swigCPtr, IPVE.getCPtr(pPVE), MapName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null pReplayData reaches native code as a zero handle through getCPtr.
  /// </summary>
  public virtual void onPVEResult(IPVE pPVE, string MapNam, int Result, IIntKeyValueContainer pReplayData) {
    EvdeRoCorePINVOKE.IPVEListener_onPVEResult(swigCPtr, IPVE.getCPtr(pPVE), MapNam, Result, IIntKeyValueContainer.getCPtr(pReplayData));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onSweepResult(IPVE pPVE, string MapName, EPVEError ErrorCode) {
    EvdeRoCorePINVOKE.IPVEListener_onSweepResult(swigCPtr, IPVE.getCPtr(pPVE), MapName, (int)ErrorCode);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onCleanSweepCoolingResult(IPVE pPVE, EPVEError ErrorCode) {
    EvdeRoCorePINVOKE.IPVEListener_onCleanSweepCoolingResult(swigCPtr, IPVE.getCPtr(pPVE), (int)ErrorCode);
  }

  public virtual void onQueryEvaluationResult(IPVE pPVE) {
    EvdeRoCorePINVOKE.IPVEListener_onQueryEvaluationResult(swigCPtr, IPVE.getCPtr(pPVE));
  }

  public virtual void onQueryActivityInfoResult(IPVE pPVE) {
    EvdeRoCorePINVOKE.IPVEListener_onQueryActivityInfoResult(swigCPtr, IPVE.getCPtr(pPVE));
  }

  /// <summary>
  /// Only callbacks that the runtime subclass overrides get a delegate; the rest stay null and are
  /// passed to native code as null. For example, a subclass that overrides just onQuitMap fills
  /// swigDelegate2 and leaves the other seven null. This runs once, from the public constructor.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onAfterEnterMap", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIPVEListener_0(SwigDirectoronAfterEnterMap);
    if (SwigDerivedClassHasMethod("onEnterMapFail", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIPVEListener_1(SwigDirectoronEnterMapFail);
    if (SwigDerivedClassHasMethod("onQuitMap", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIPVEListener_2(SwigDirectoronQuitMap);
    if (SwigDerivedClassHasMethod("onPVEResult", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIPVEListener_3(SwigDirectoronPVEResult);
    if (SwigDerivedClassHasMethod("onSweepResult", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIPVEListener_4(SwigDirectoronSweepResult);
    if (SwigDerivedClassHasMethod("onCleanSweepCoolingResult", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIPVEListener_5(SwigDirectoronCleanSweepCoolingResult);
    if (SwigDerivedClassHasMethod("onQueryEvaluationResult", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIPVEListener_6(SwigDirectoronQueryEvaluationResult);
    if (SwigDerivedClassHasMethod("onQueryActivityInfoResult", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIPVEListener_7(SwigDirectoronQueryActivityInfoResult);

    EvdeRoCorePINVOKE.IPVEListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  /// <summary>
  /// Because each type array matches one of this class's virtual signatures, GetMethod with the
  /// exact parameter types always finds at least this class's own declaration. DeclaringType is the
  /// most derived type that declares the method. IsSubclassOf is false for IPVEListener itself, so
  /// an instance of the plain class reports no overrides.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IPVEListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Trampolines called from native code turn a zero pointer into null and any other pointer into a
  /// non-owning IPVE, so disposing that wrapper never deletes the native object. The virtual call
  /// then dispatches to the subclass override.
  /// </summary>
  private void SwigDirectoronAfterEnterMap(IntPtr pPVE, string MapName) {
    onAfterEnterMap((pPVE == IntPtr.Zero) ? null : new IPVE(pPVE, false), MapName);
  }

  private void SwigDirectoronEnterMapFail(IntPtr pPVE, string MapName, int Error) {
    // The raw int is cast to EPVEError without a range check, so a number with no named member
    // still arrives as that value.
    onEnterMapFail((pPVE == IntPtr.Zero) ? null : new IPVE(pPVE, false), MapName, (EPVEError)Error);
  }

  private void SwigDirectoronQuitMap(IntPtr pPVE, string MapName) {
    onQuitMap((pPVE == IntPtr.Zero) ? null : new IPVE(pPVE, false), MapName);
  }

  private void SwigDirectoronPVEResult(IntPtr pPVE, string MapNam, int Result, IntPtr pReplayData) {
    // Each pointer gets the zero-to-null rule on its own, so the replay data can be null while
    // pPVE is not.
    onPVEResult((pPVE == IntPtr.Zero) ? null : new IPVE(pPVE, false), MapNam, Result, (pReplayData == IntPtr.Zero) ? null : new IIntKeyValueContainer(pReplayData, false));
  }

  private void SwigDirectoronSweepResult(IntPtr pPVE, string MapName, int ErrorCode) {
    onSweepResult((pPVE == IntPtr.Zero) ? null : new IPVE(pPVE, false), MapName, (EPVEError)ErrorCode);
  }

  private void SwigDirectoronCleanSweepCoolingResult(IntPtr pPVE, int ErrorCode) {
    onCleanSweepCoolingResult((pPVE == IntPtr.Zero) ? null : new IPVE(pPVE, false), (EPVEError)ErrorCode);
  }

  private void SwigDirectoronQueryEvaluationResult(IntPtr pPVE) {
    onQueryEvaluationResult((pPVE == IntPtr.Zero) ? null : new IPVE(pPVE, false));
  }

  private void SwigDirectoronQueryActivityInfoResult(IntPtr pPVE) {
    onQueryActivityInfoResult((pPVE == IntPtr.Zero) ? null : new IPVE(pPVE, false));
  }

  /// <summary>
  /// These fields keep the delegates reachable as long as this object lives. A delegate held only
  /// by native code could be collected while native code still calls it.
  /// </summary>
  private SwigDelegateIPVEListener_0 swigDelegate0;
  private SwigDelegateIPVEListener_1 swigDelegate1;
  private SwigDelegateIPVEListener_2 swigDelegate2;
  private SwigDelegateIPVEListener_3 swigDelegate3;
  private SwigDelegateIPVEListener_4 swigDelegate4;
  private SwigDelegateIPVEListener_5 swigDelegate5;
  private SwigDelegateIPVEListener_6 swigDelegate6;
  private SwigDelegateIPVEListener_7 swigDelegate7;

  /// <summary>
  /// These static parameter lists drive the reflection check. Each must match its virtual method's
  /// signature exactly, or GetMethod returns null and SwigDerivedClassHasMethod throws on
  /// DeclaringType.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IPVE), typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IPVE), typeof(string), typeof(EPVEError) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IPVE), typeof(string) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IPVE), typeof(string), typeof(int), typeof(IIntKeyValueContainer) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(IPVE), typeof(string), typeof(EPVEError) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(IPVE), typeof(EPVEError) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(IPVE) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(IPVE) };
}

}
