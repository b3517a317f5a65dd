/*
 * Wraps a native friend-system listener so that managed subclasses can receive its ten callbacks.
 * The public constructor creates a native listener and owns it. SwigDirectorConnect then uses
 * reflection to find which on* methods a subclass overrides, and hands native code a delegate for
 * each of those and null for the rest. When native code fires a callback, the matching
 * SwigDirector* method turns the raw pointers into non-owning wrappers, or null, and calls the
 * virtual on* method. Dispose releases the native object at most once and then disposes the base
 * listener.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IFriendSystemListener : BaseListener {
  /// <summary>
  /// These are the signatures native code calls back through. Objects arrive as raw pointers, so
  /// each SwigDirector* method must match one of these in parameter order and types.
  /// </summary>
  public delegate void SwigDelegateIFriendSystemListener_0(IntPtr pFriendSystem, int ErrorCode, IntPtr pMyFriends);
  public delegate void SwigDelegateIFriendSystemListener_1(IntPtr pFriendSystem, int ErrorCode, IntPtr pMyApplyFriends);
  public delegate void SwigDelegateIFriendSystemListener_2(IntPtr pFriendSystem, int ErrorCode, IntPtr pPlayers);
  public delegate void SwigDelegateIFriendSystemListener_3(IntPtr pFriendSystem, int ErrorCode, int FriendId);
  public delegate void SwigDelegateIFriendSystemListener_4(IntPtr pFriendSystem, int ErrorCode, IntPtr pPlayers);
  public delegate void SwigDelegateIFriendSystemListener_5(IntPtr pFriendSystem, int ErrorCode, int FriendId);
  public delegate void SwigDelegateIFriendSystemListener_6(IntPtr pFriendSystem, int ErrorCode, int FriendId);
  public delegate void SwigDelegateIFriendSystemListener_7(IntPtr pFriendSystem, int ErrorCode, int FriendId);
  public delegate void SwigDelegateIFriendSystemListener_8(IntPtr pFriendSystem, int SenderId);
  public delegate void SwigDelegateIFriendSystemListener_9(IntPtr pFriendSystem, int ErrorCode, int FriendlyBean);
  /// <summary>
  /// Holds the pointer to the derived native listener. The base class is given the upcast pointer
  /// instead, so the two values may differ.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The delegates are stored in fields so they stay reachable while native code holds them as
  /// function pointers. A delegate collected by the GC would leave native code calling into freed
  /// memory.
  /// </summary>
  private SwigDelegateIFriendSystemListener_0 swigDelegate0;
  private SwigDelegateIFriendSystemListener_1 swigDelegate1;
  private SwigDelegateIFriendSystemListener_2 swigDelegate2;
  private SwigDelegateIFriendSystemListener_3 swigDelegate3;
  private SwigDelegateIFriendSystemListener_4 swigDelegate4;
  private SwigDelegateIFriendSystemListener_5 swigDelegate5;
  private SwigDelegateIFriendSystemListener_6 swigDelegate6;
  private SwigDelegateIFriendSystemListener_7 swigDelegate7;
  private SwigDelegateIFriendSystemListener_8 swigDelegate8;
  private SwigDelegateIFriendSystemListener_9 swigDelegate9;

  /// <summary>
  /// The base receives the pointer after conversion by the upcast call, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  internal IFriendSystemListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IFriendSystemListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native listener owned by this wrapper (true), so Dispose or the finalizer
  /// deletes it. Connecting the directors has to come after construction because it uses swigCPtr.
  /// </summary>
  public IFriendSystemListener() : this(EvdeRoCorePINVOKE.new_IFriendSystemListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// These are the exact parameter lists SwigDerivedClassHasMethod uses to find each on* method by
  /// reflection. Array n pairs with delegate n and must change whenever that method's signature
  /// changes.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(IPlayerInfoList) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(IPlayerInfoList) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(IPlayerInfoList) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(IPlayerInfoList) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(IFriendSystem), typeof(int) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(IFriendSystem), typeof(int), typeof(int) };

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(IFriendSystemListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path. The cleared ownership flag and the zeroed handle
  /// stop a second run from deleting the native object again.
  /// </summary>
  ~IFriendSystemListener() {
    Dispose();
  }

  /// <summary>
  /// Locking on the instance serialises explicit calls with the finalizer. The native object is
  /// deleted only if this wrapper owns it, and the flag is cleared before deletion. The handle is
  /// then zeroed so any repeat call skips the block. Finalization is suppressed and the base
  /// listener disposed on every call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IFriendSystemListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Subclasses override these methods to receive callbacks. Calling the base version forwards to
  /// the native implementation, and getCPtr turns null arguments into zero pointers.
  /// </summary>
  public virtual void onGetMyFriends(IFriendSystem pFriendSystem, int ErrorCode, IPlayerInfoList pMyFriends) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onGetMyFriends(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, IPlayerInfoList.getCPtr(pMyFriends));
  }

  public virtual void onGetMyApplyFriends(IFriendSystem pFriendSystem, int ErrorCode, IPlayerInfoList pMyApplyFriends) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onGetMyApplyFriends(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, IPlayerInfoList.getCPtr(pMyApplyFriends));
  }

  public virtual void onSearchPlayers(IFriendSystem pFriendSystem, int ErrorCode, IPlayerInfoList pPlayers) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onSearchPlayers(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, IPlayerInfoList.getCPtr(pPlayers));
  }

  public virtual void onSendApply(IFriendSystem pFriendSystem, int ErrorCode, int FriendId) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onSendApply(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, FriendId);
  }

  public virtual void onGetRecommendedPlayers(IFriendSystem pFriendSystem, int ErrorCode, IPlayerInfoList pPlayers) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onGetRecommendedPlayers(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, IPlayerInfoList.getCPtr(pPlayers));
  }

  public virtual void onRemoveMyFriend(IFriendSystem pFriendSystem, int ErrorCode, int FriendId) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onRemoveMyFriend(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, FriendId);
  }

  public virtual void onAcceptApply(IFriendSystem pFriendSystem, int ErrorCode, int FriendId) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onAcceptApply(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, FriendId);
  }

  public virtual void onRejectApply(IFriendSystem pFriendSystem, int ErrorCode, int FriendId) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onRejectApply(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, FriendId);
  }

  /// <summary>
  /// This is the only callback without an error code; it carries just the sender id, matching
  /// delegate type 8 and swigMethodTypes8.
  /// </summary>
  public virtual void onNotifyNewApply(IFriendSystem pFriendSystem, int SenderId) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onNotifyNewApply(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), SenderId);
  }

  public virtual void onTakeFriendlyBean(IFriendSystem pFriendSystem, int ErrorCode, int FriendlyBean) {
    EvdeRoCorePINVOKE.IFriendSystemListener_onTakeFriendlyBean(swigCPtr, IFriendSystem.getCPtr(pFriendSystem), ErrorCode, FriendlyBean);
  }

  /// <summary>
  /// Checks each callback in turn, and only overridden ones get a delegate. For example, a subclass
  /// overriding only onSendApply passes delegate 3 and nulls for the other nine. All ten must go to
  /// the single connect call in this order.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onGetMyFriends", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIFriendSystemListener_0(SwigDirectoronGetMyFriends);
    if (SwigDerivedClassHasMethod("onGetMyApplyFriends", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIFriendSystemListener_1(SwigDirectoronGetMyApplyFriends);
    if (SwigDerivedClassHasMethod("onSearchPlayers", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIFriendSystemListener_2(SwigDirectoronSearchPlayers);
    if (SwigDerivedClassHasMethod("onSendApply", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIFriendSystemListener_3(SwigDirectoronSendApply);
    if (SwigDerivedClassHasMethod("onGetRecommendedPlayers", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIFriendSystemListener_4(SwigDirectoronGetRecommendedPlayers);
    if (SwigDerivedClassHasMethod("onRemoveMyFriend", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIFriendSystemListener_5(SwigDirectoronRemoveMyFriend);
    if (SwigDerivedClassHasMethod("onAcceptApply", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIFriendSystemListener_6(SwigDirectoronAcceptApply);
    if (SwigDerivedClassHasMethod("onRejectApply", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIFriendSystemListener_7(SwigDirectoronRejectApply);
    if (SwigDerivedClassHasMethod("onNotifyNewApply", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIFriendSystemListener_8(SwigDirectoronNotifyNewApply);
    if (SwigDerivedClassHasMethod("onTakeFriendlyBean", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateIFriendSystemListener_9(SwigDirectoronTakeFriendlyBean);
    EvdeRoCorePINVOKE.IFriendSystemListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Looks up the method on the runtime type by exact parameter types, public or not. The lookup
  /// finds the most-derived declaration because this class declares every listed method. The result
  /// is true only when that declaration lives in a subclass, so a plain instance of this class
  /// reports false for all ten.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IFriendSystemListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Zero pointers become null arguments. Non-zero pointers are wrapped with ownership false, so
  /// disposing or finalizing the temporary wrapper never deletes the native object.
  /// </summary>
  private void SwigDirectoronGetMyFriends(IntPtr pFriendSystem, int ErrorCode, IntPtr pMyFriends) {
    onGetMyFriends((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, (pMyFriends == IntPtr.Zero) ? null : new IPlayerInfoList(pMyFriends, false));
  }

  private void SwigDirectoronGetMyApplyFriends(IntPtr pFriendSystem, int ErrorCode, IntPtr pMyApplyFriends) {
    onGetMyApplyFriends((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, (pMyApplyFriends == IntPtr.Zero) ? null : new IPlayerInfoList(pMyApplyFriends, false));
  }

  private void SwigDirectoronSearchPlayers(IntPtr pFriendSystem, int ErrorCode, IntPtr pPlayers) {
    onSearchPlayers((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, (pPlayers == IntPtr.Zero) ? null : new IPlayerInfoList(pPlayers, false));
  }

  private void SwigDirectoronSendApply(IntPtr pFriendSystem, int ErrorCode, int FriendId) {
    onSendApply((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, FriendId);
  }

  private void SwigDirectoronGetRecommendedPlayers(IntPtr pFriendSystem, int ErrorCode, IntPtr pPlayers) {
    onGetRecommendedPlayers((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, (pPlayers == IntPtr.Zero) ? null : new IPlayerInfoList(pPlayers, false));
  }

  private void SwigDirectoronRemoveMyFriend(IntPtr pFriendSystem, int ErrorCode, int FriendId) {
    onRemoveMyFriend((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, FriendId);
  }

  private void SwigDirectoronAcceptApply(IntPtr pFriendSystem, int ErrorCode, int FriendId) {
    onAcceptApply((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, FriendId);
  }

  private void SwigDirectoronRejectApply(IntPtr pFriendSystem, int ErrorCode, int FriendId) {
    onRejectApply((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, FriendId);
  }

  private void SwigDirectoronNotifyNewApply(IntPtr pFriendSystem, int SenderId) {
    onNotifyNewApply((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), SenderId);
  }

  private void SwigDirectoronTakeFriendlyBean(IntPtr pFriendSystem, int ErrorCode, int FriendlyBean) {
    onTakeFriendlyBean((pFriendSystem == IntPtr.Zero) ? null : new IFriendSystem(pFriendSystem, false), ErrorCode, FriendlyBean);
  }

}

}
