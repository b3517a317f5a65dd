/*
 * Wraps a native listener for ranking-list events and routes five callbacks to managed overrides.
 * The public constructor creates and owns a native listener, then registers delegates only for the
 * callbacks the runtime subclass overrides. Native code calls the private trampolines, which wrap
 * pointers in non-owning objects and call the virtual methods. Each base virtual method repeats
 * the reflection check on every call and picks between two native entry points, depending on
 * whether the method is overridden.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using global::System.Reflection;

public class IPVPTopListListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer while this class keeps the original, and the HandleRef
  /// keeps the wrapper reachable during native calls.
  /// </summary>
  internal IPVPTopListListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IPVPTopListListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The new native listener is owned by this wrapper. SwigDirectorConnect relies on swigCPtr
  /// already being set by the chained constructor.
  /// </summary>
  public IPVPTopListListener() : this(EvdeRoCorePINVOKE.new_IPVPTopListListener(), true) {
    SwigDirectorConnect();
  }

  internal static HandleRef getCPtr(IPVPTopListListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPVPTopListListener() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed so later calls skip both;
  /// BaseListener then disposes its own part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IPVPTopListListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public delegate void SwigDelegateIPVPTopListListener_0(IntPtr pPVPTopList, int Reserve);
  public delegate void SwigDelegateIPVPTopListListener_1(IntPtr pPVPTopList, int TargetIndex, int Result);
  public delegate void SwigDelegateIPVPTopListListener_2(IntPtr pPVPTopList, int Result, int NewIndex, IntPtr pReplayData);
  public delegate void SwigDelegateIPVPTopListListener_3(IntPtr pPVPTopList, int TargetIndex);
  public delegate void SwigDelegateIPVPTopListListener_4(IntPtr pPVPTopList, int Result);

  /// <summary>
  /// The base body runs with an override present only when an override calls
  /// base.onAfterUpdatePVPTopList. In that case the call goes to the Explicit native entry; with no
  /// override it goes to the plain one. The reflection lookup is repeated on every call rather than
  /// cached.
  /// </summary>
  public virtual void onAfterUpdatePVPTopList(IPVPTopList pPVPTopList, int Reserve) {
    if (SwigDerivedClassHasMethod("onAfterUpdatePVPTopList", swigMethodTypes0)) EvdeRoCorePINVOKE.IPVPTopListListener_onAfterUpdatePVPTopListSwigExplicitIPVPTopListListener(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), Reserve); else EvdeRoCorePINVOKE.IPVPTopListListener_onAfterUpdatePVPTopList(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), Reserve);
  }

  /// <summary>
  /// The same two-way choice applies here, with the lookup using this method's own parameter types.
  /// </summary>
  public virtual void onStartPVPPK(IPVPTopList pPVPTopList, int TargetIndex, int Result) {
    if (SwigDerivedClassHasMethod("onStartPVPPK", swigMethodTypes1)) EvdeRoCorePINVOKE.IPVPTopListListener_onStartPVPPKSwigExplicitIPVPTopListListener(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), TargetIndex, Result); else EvdeRoCorePINVOKE.IPVPTopListListener_onStartPVPPK(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), TargetIndex, Result);
  }

  /// <summary>
  /// A null pReplayData is sent to either native entry as a zero handle.
  /// </summary>
  public virtual void onGoPVPPK(IPVPTopList pPVPTopList, int Result, int NewIndex, IIntKeyValueContainer pReplayData) {
    if (SwigDerivedClassHasMethod("onGoPVPPK", swigMethodTypes2)) EvdeRoCorePINVOKE.IPVPTopListListener_onGoPVPPKSwigExplicitIPVPTopListListener(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), Result, NewIndex, IIntKeyValueContainer.getCPtr(pReplayData)); else EvdeRoCorePINVOKE.IPVPTopListListener_onGoPVPPK(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), Result, NewIndex, IIntKeyValueContainer.getCPtr(pReplayData));
  }

  public virtual void onQuitPVPPK(IPVPTopList pPVPTopList, int TargetIndex) {
    if (SwigDerivedClassHasMethod("onQuitPVPPK", swigMethodTypes3)) EvdeRoCorePINVOKE.IPVPTopListListener_onQuitPVPPKSwigExplicitIPVPTopListListener(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), TargetIndex); else EvdeRoCorePINVOKE.IPVPTopListListener_onQuitPVPPK(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), TargetIndex);
  }

  public virtual void onCleanCoolingResult(IPVPTopList pPVPTopList, int Result) {
    if (SwigDerivedClassHasMethod("onCleanCoolingResult", swigMethodTypes4)) EvdeRoCorePINVOKE.IPVPTopListListener_onCleanCoolingResultSwigExplicitIPVPTopListListener(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), Result); else EvdeRoCorePINVOKE.IPVPTopListListener_onCleanCoolingResult(swigCPtr, IPVPTopList.getCPtr(pPVPTopList), Result);
  }

  /// <summary>
  /// Only the delegates for overridden callbacks are filled; the others stay null when handed to
  /// native code. This runs once, after the handle has been set.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onAfterUpdatePVPTopList", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIPVPTopListListener_0(SwigDirectoronAfterUpdatePVPTopList);
    if (SwigDerivedClassHasMethod("onStartPVPPK", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIPVPTopListListener_1(SwigDirectoronStartPVPPK);
    if (SwigDerivedClassHasMethod("onGoPVPPK", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIPVPTopListListener_2(SwigDirectoronGoPVPPK);
    if (SwigDerivedClassHasMethod("onQuitPVPPK", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIPVPTopListListener_3(SwigDirectoronQuitPVPPK);
    if (SwigDerivedClassHasMethod("onCleanCoolingResult", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIPVPTopListListener_4(SwigDirectoronCleanCoolingResult);

    EvdeRoCorePINVOKE.IPVPTopListListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  /// <summary>
  /// Finds the most derived declaration with the exact parameter types. IsSubclassOf is false for
  /// IPVPTopListListener itself, so the plain class reports no overrides. A type list that matched
  /// no declared method would leave methodInfo null and throw here.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IPVPTopListListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each trampoline wraps a non-zero list pointer in a non-owning IPVPTopList and turns zero into
  /// null, so the wrapper never deletes the native list. The int arguments pass through unchanged.
  /// </summary>
  private void SwigDirectoronAfterUpdatePVPTopList(IntPtr pPVPTopList, int Reserve) {
    onAfterUpdatePVPTopList((pPVPTopList == IntPtr.Zero) ? null : new IPVPTopList(pPVPTopList, false), Reserve);
  }

  private void SwigDirectoronStartPVPPK(IntPtr pPVPTopList, int TargetIndex, int Result) {
    onStartPVPPK((pPVPTopList == IntPtr.Zero) ? null : new IPVPTopList(pPVPTopList, false), TargetIndex, Result);
  }

  private void SwigDirectoronGoPVPPK(IntPtr pPVPTopList, int Result, int NewIndex, IntPtr pReplayData) {
    // The replay pointer is converted separately using the same zero-to-null rule.
    onGoPVPPK((pPVPTopList == IntPtr.Zero) ? null : new IPVPTopList(pPVPTopList, false), Result, NewIndex, (pReplayData == IntPtr.Zero) ? null : new IIntKeyValueContainer(pReplayData, false));
  }

  private void SwigDirectoronQuitPVPPK(IntPtr pPVPTopList, int TargetIndex) {
    onQuitPVPPK((pPVPTopList == IntPtr.Zero) ? null : new IPVPTopList(pPVPTopList, false), TargetIndex);
  }

  private void SwigDirectoronCleanCoolingResult(IntPtr pPVPTopList, int Result) {
    onCleanCoolingResult((pPVPTopList == IntPtr.Zero) ? null : new IPVPTopList(pPVPTopList, false), Result);
  }

  /// <summary>
  /// These fields keep the delegates alive as long as this object, so native code never calls one
  /// that has been collected.
  /// </summary>
  private SwigDelegateIPVPTopListListener_0 swigDelegate0;
  private SwigDelegateIPVPTopListListener_1 swigDelegate1;
  private SwigDelegateIPVPTopListListener_2 swigDelegate2;
  private SwigDelegateIPVPTopListListener_3 swigDelegate3;
  private SwigDelegateIPVPTopListListener_4 swigDelegate4;

  /// <summary>
  /// Arrays 0, 3 and 4 hold the same types; the method name passed with each array keeps the
  /// lookups apart.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IPVPTopList), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IPVPTopList), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IPVPTopList), typeof(int), typeof(int), typeof(IIntKeyValueContainer) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IPVPTopList), typeof(int) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(IPVPTopList), typeof(int) };
}

}
