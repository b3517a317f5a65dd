/*
 * Wraps native objects for a card game system behind managed classes whose calls forward a stored
 * native handle to static functions on EvdeRoCorePINVOKE. Each wrapper keeps that handle in a
 * HandleRef plus an ownership flag, and deletes the native object on Dispose or finalization only
 * when it owns it. Accessors that return other native objects wrap the pointer they get back:
 * borrowed (not owned) for sub-objects of a system, owned for values such as top-list items and
 * expire times. The listener classes run the other way: their public constructors create a native
 * listener and connect delegates for every handler a derived class overrides, so native callbacks
 * reach managed overrides.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

/// <summary>
/// Managed handle on a native gank system; every method is a direct pass-through on swigCPtr, so
/// results and their meaning come entirely from the native side.
/// </summary>
public class IGankSystem : IDisposable {
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, keeping the wrapper reachable during a
  /// platform call so the finalizer cannot delete the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the object: wrappers built from callbacks or
  /// accessors pass false, while owners pass true.
  /// </summary>
  internal IGankSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight to native functions.
  /// </summary>
  internal static HandleRef getCPtr(IGankSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer runs Dispose so an owned native object left undisposed is still deleted once the
  /// wrapper is collected.
  /// </summary>
  ~IGankSystem() {
    Dispose();
  }

  /// <summary>
  /// Locks on the instance so a Dispose on another thread and the finalizer cannot both pass the
  /// ownership check.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is checked and cleared before the delete call, so a second Dispose finds the
        // flag false and skips deleting.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IGankSystem(swigCPtr);
        }
        // Clearing the handle makes later Dispose calls skip straight to SuppressFinalize.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IGankSystem_reset(swigCPtr);
  }

  /// <summary>
  /// Plain int getters such as this one forward the handle and return the native value unchanged;
  /// no range or error checks happen on this side.
  /// </summary>
  public virtual int getScore() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getScore(swigCPtr);
    return ret;
  }

  public virtual int getAccumulatedScore() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getAccumulatedScore(swigCPtr);
    return ret;
  }

  public virtual int getHolyShitTimes() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getHolyShitTimes(swigCPtr);
    return ret;
  }

  public virtual int getAccumulatedHolyShitTimes() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getAccumulatedHolyShitTimes(swigCPtr);
    return ret;
  }

  public virtual int getBestPlace() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getBestPlace(swigCPtr);
    return ret;
  }

  public virtual int getGoldForBribing() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getGoldForBribing(swigCPtr);
    return ret;
  }

  public virtual int getBribeTimes() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getBribeTimes(swigCPtr);
    return ret;
  }

  public virtual int getMaxBribeTimes() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getMaxBribeTimes(swigCPtr);
    return ret;
  }

  public virtual int getRemainderBribeTimes() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getRemainderBribeTimes(swigCPtr);
    return ret;
  }

  public virtual int getKillTimes() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getKillTimes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// String results are marshaled from the native side by EvdeRoCorePINVOKE; this method adds
  /// nothing to them.
  /// </summary>
  public virtual string getKillTimesDescription() {
    string ret = EvdeRoCorePINVOKE.IGankSystem_getKillTimesDescription(swigCPtr);
    return ret;
  }

  public virtual int getRoundIndex() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getRoundIndex(swigCPtr);
    return ret;
  }

  public virtual string getRoundName() {
    string ret = EvdeRoCorePINVOKE.IGankSystem_getRoundName(swigCPtr);
    return ret;
  }

  public virtual string getRoundDescription() {
    string ret = EvdeRoCorePINVOKE.IGankSystem_getRoundDescription(swigCPtr);
    return ret;
  }

  public virtual int getRoundCount() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getRoundCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null; otherwise the wrapper borrows the object, so disposing it never
  /// deletes the native base info.
  /// </summary>
  public virtual IGankBaseInfo getBaseInfo() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IGankSystem_getBaseInfo(swigCPtr);
    IGankBaseInfo ret = (cPtr == IntPtr.Zero) ? null : new IGankBaseInfo(cPtr, false);
    return ret;
  }

  public virtual int getPlace() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getPlace(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The top list is borrowed like the base info; a new wrapper is built on every call, so two
  /// calls give distinct managed objects for the same pointer.
  /// </summary>
  public virtual IGankTopList getTopList() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IGankSystem_getTopList(swigCPtr);
    IGankTopList ret = (cPtr == IntPtr.Zero) ? null : new IGankTopList(cPtr, false);
    return ret;
  }

  public virtual int queryTopList() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_queryTopList(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Replay data comes back as a borrowed key/value container, or null when the native side returns
  /// a zero pointer.
  /// </summary>
  public virtual IIntKeyValueContainer getReplay() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IGankSystem_getReplay(swigCPtr);
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual int getFightResult() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getFightResult(swigCPtr);
    return ret;
  }

  public virtual int getAwardScore() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getAwardScore(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Prestige is the only award returned as uint, unlike the int awards around it.
  /// </summary>
  public virtual uint getAwardPrestige() {
    uint ret = EvdeRoCorePINVOKE.IGankSystem_getAwardPrestige(swigCPtr);
    return ret;
  }

  public virtual int getAwardGold() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getAwardGold(swigCPtr);
    return ret;
  }

  public virtual int getAwardCoin() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getAwardCoin(swigCPtr);
    return ret;
  }

  public virtual int getAwardPower() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getAwardPower(swigCPtr);
    return ret;
  }

  public virtual int getAwardExp() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getAwardExp(swigCPtr);
    return ret;
  }

  public virtual int getTopPlayerCount() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getTopPlayerCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Index goes to the native side unchecked; a zero pointer for it yields null, otherwise a
  /// borrowed entity wrapper.
  /// </summary>
  public virtual IEntity getTargetCard(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IGankSystem_getTargetCard(swigCPtr, Index);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual int getTargetCardCount() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_getTargetCardCount(swigCPtr);
    return ret;
  }

  public virtual int queryBaseInfo() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_queryBaseInfo(swigCPtr);
    return ret;
  }

  public virtual int refreshTargets() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_refreshTargets(swigCPtr);
    return ret;
  }

  /// <summary>
  /// TargetId is passed through as is; the int result is whatever the native call returns.
  /// </summary>
  public virtual int start(int TargetId) {
    int ret = EvdeRoCorePINVOKE.IGankSystem_start(swigCPtr, TargetId);
    return ret;
  }

  public virtual int go() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_go(swigCPtr);
    return ret;
  }

  public virtual int quit() {
    int ret = EvdeRoCorePINVOKE.IGankSystem_quit(swigCPtr);
    return ret;
  }

  public virtual int bribe(int TargetId) {
    int ret = EvdeRoCorePINVOKE.IGankSystem_bribe(swigCPtr, TargetId);
    return ret;
  }

  /// <summary>
  /// If the native call recorded a pending exception, it is rethrown here after the call returns,
  /// so callers see an ordinary managed exception.
  /// </summary>
  public virtual void loadFromFile(string FileName) {
    EvdeRoCorePINVOKE.IGankSystem_loadFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Buffer is passed as a raw address with its size, so it must point to memory that stays valid
  /// and unmoved for the whole call, such as unmanaged or pinned memory.
  /// </summary>
  public virtual void loadFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IGankSystem_loadFromBuffer(swigCPtr, Buffer, BufferSize);
  }

  /// <summary>
  /// Passes the listener's own native pointer via IGankSystemListener.getCPtr; null passes a zero
  /// handle.
  /// </summary>
  public virtual void registerListener(IGankSystemListener pListener) {
    EvdeRoCorePINVOKE.IGankSystem_registerListener(swigCPtr, IGankSystemListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IGankSystemListener pListener) {
    EvdeRoCorePINVOKE.IGankSystem_unregisterListener(swigCPtr, IGankSystemListener.getCPtr(pListener));
  }

}
/// <summary>
/// Lets managed code receive gank system events: derive from it, override the on-handlers, then
/// register the instance with IGankSystem.registerListener.
/// </summary>
public class IGankSystemListener : BaseListener {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by IGankSystemListener_SWIGUpcast, while
  /// swigCPtr keeps the unconverted pointer for this class's own native calls.
  /// </summary>
  internal IGankSystemListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IGankSystemListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates and owns a new native listener, then connects director delegates; this must happen in
  /// the constructor so overrides are wired before the listener is registered anywhere.
  /// </summary>
  public IGankSystemListener() : this(EvdeRoCorePINVOKE.new_IGankSystemListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Exact parameter lists used to look up each handler by reflection, in the same order as
  /// swigDelegate0 to swigDelegate7; the last handler takes no error code.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IGankSystem), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IGankSystem), typeof(int) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IGankSystem), typeof(int) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IGankSystem), typeof(int) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(IGankSystem), typeof(int) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(IGankSystem), typeof(int) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(IGankSystem), typeof(int) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(IGankSystem) };

  /// <summary>
  /// A null listener maps to a zero handle, same as IGankSystem.getCPtr.
  /// </summary>
  internal static HandleRef getCPtr(IGankSystemListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGankSystemListener() {
    Dispose();
  }

  /// <summary>
  /// Uses swigCMemOwn inherited from BaseListener, since this class declares no ownership flag of
  /// its own.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IGankSystemListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base is disposed only after this class has released its own pointer, and still inside
      // the same lock.
      base.Dispose();
    }
  }

  /// <summary>
  /// The base handlers call the native implementation; a derived override replaces this, and native
  /// events reach it through SwigDirectoronQueryBaseInfo.
  /// </summary>
  public virtual void onQueryBaseInfo(IGankSystem pGankSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGankSystemListener_onQueryBaseInfo(swigCPtr, IGankSystem.getCPtr(pGankSystem), ErrorCode);
  }

  public virtual void onQueryTopList(IGankSystem pGankSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGankSystemListener_onQueryTopList(swigCPtr, IGankSystem.getCPtr(pGankSystem), ErrorCode);
  }

  public virtual void onRefreshTargets(IGankSystem pGankSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGankSystemListener_onRefreshTargets(swigCPtr, IGankSystem.getCPtr(pGankSystem), ErrorCode);
  }

  public virtual void onStart(IGankSystem pGankSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGankSystemListener_onStart(swigCPtr, IGankSystem.getCPtr(pGankSystem), ErrorCode);
  }

  public virtual void onGo(IGankSystem pGankSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGankSystemListener_onGo(swigCPtr, IGankSystem.getCPtr(pGankSystem), ErrorCode);
  }

  public virtual void onQuit(IGankSystem pGankSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGankSystemListener_onQuit(swigCPtr, IGankSystem.getCPtr(pGankSystem), ErrorCode);
  }

  public virtual void onBribe(IGankSystem pGankSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGankSystemListener_onBribe(swigCPtr, IGankSystem.getCPtr(pGankSystem), ErrorCode);
  }

  /// <summary>
  /// Unlike the other handlers, this one carries only the system, with no error code.
  /// </summary>
  public virtual void onNotifyUpdateTopList(IGankSystem pGankSystem) {
    EvdeRoCorePINVOKE.IGankSystemListener_onNotifyUpdateTopList(swigCPtr, IGankSystem.getCPtr(pGankSystem));
  }

  /// <summary>
  /// Builds a delegate only for each handler the runtime type overrides; for example, a subclass
  /// overriding just onStart sets swigDelegate3 and leaves the other seven null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onQueryBaseInfo", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIGankSystemListener_0(SwigDirectoronQueryBaseInfo);
    if (SwigDerivedClassHasMethod("onQueryTopList", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIGankSystemListener_1(SwigDirectoronQueryTopList);
    if (SwigDerivedClassHasMethod("onRefreshTargets", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIGankSystemListener_2(SwigDirectoronRefreshTargets);
    if (SwigDerivedClassHasMethod("onStart", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIGankSystemListener_3(SwigDirectoronStart);
    if (SwigDerivedClassHasMethod("onGo", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIGankSystemListener_4(SwigDirectoronGo);
    if (SwigDerivedClassHasMethod("onQuit", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIGankSystemListener_5(SwigDirectoronQuit);
    if (SwigDerivedClassHasMethod("onBribe", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIGankSystemListener_6(SwigDirectoronBribe);
    if (SwigDerivedClassHasMethod("onNotifyUpdateTopList", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIGankSystemListener_7(SwigDirectoronNotifyUpdateTopList);
    // All eight delegates go to the native listener in one call, null ones included.
    EvdeRoCorePINVOKE.IGankSystemListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  /// <summary>
  /// Finds the instance method with these exact parameter types, public or not, on the runtime
  /// type, and reports whether a subclass declared it.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is strict, so a method still declared by IGankSystemListener itself gives false
    // and its delegate is not created.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IGankSystemListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native callbacks arrive with raw pointers; each is wrapped as a non-owning IGankSystem, or
  /// null for a zero pointer, so a handler disposing it cannot delete the native system.
  /// </summary>
  private void SwigDirectoronQueryBaseInfo(IntPtr pGankSystem, int ErrorCode) {
    onQueryBaseInfo((pGankSystem == IntPtr.Zero) ? null : new IGankSystem(pGankSystem, false), ErrorCode);
  }

  private void SwigDirectoronQueryTopList(IntPtr pGankSystem, int ErrorCode) {
    onQueryTopList((pGankSystem == IntPtr.Zero) ? null : new IGankSystem(pGankSystem, false), ErrorCode);
  }

  private void SwigDirectoronRefreshTargets(IntPtr pGankSystem, int ErrorCode) {
    onRefreshTargets((pGankSystem == IntPtr.Zero) ? null : new IGankSystem(pGankSystem, false), ErrorCode);
  }

  private void SwigDirectoronStart(IntPtr pGankSystem, int ErrorCode) {
    onStart((pGankSystem == IntPtr.Zero) ? null : new IGankSystem(pGankSystem, false), ErrorCode);
  }

  private void SwigDirectoronGo(IntPtr pGankSystem, int ErrorCode) {
    onGo((pGankSystem == IntPtr.Zero) ? null : new IGankSystem(pGankSystem, false), ErrorCode);
  }

  private void SwigDirectoronQuit(IntPtr pGankSystem, int ErrorCode) {
    onQuit((pGankSystem == IntPtr.Zero) ? null : new IGankSystem(pGankSystem, false), ErrorCode);
  }

  private void SwigDirectoronBribe(IntPtr pGankSystem, int ErrorCode) {
    onBribe((pGankSystem == IntPtr.Zero) ? null : new IGankSystem(pGankSystem, false), ErrorCode);
  }

  private void SwigDirectoronNotifyUpdateTopList(IntPtr pGankSystem) {
    onNotifyUpdateTopList((pGankSystem == IntPtr.Zero) ? null : new IGankSystem(pGankSystem, false));
  }

  /// <summary>
  /// Delegate signatures for the native callbacks, numbered to match the method type arrays and
  /// swigDelegate fields.
  /// </summary>
  public delegate void SwigDelegateIGankSystemListener_0(IntPtr pGankSystem, int ErrorCode);
  public delegate void SwigDelegateIGankSystemListener_1(IntPtr pGankSystem, int ErrorCode);
  public delegate void SwigDelegateIGankSystemListener_2(IntPtr pGankSystem, int ErrorCode);
  public delegate void SwigDelegateIGankSystemListener_3(IntPtr pGankSystem, int ErrorCode);
  public delegate void SwigDelegateIGankSystemListener_4(IntPtr pGankSystem, int ErrorCode);
  public delegate void SwigDelegateIGankSystemListener_5(IntPtr pGankSystem, int ErrorCode);
  public delegate void SwigDelegateIGankSystemListener_6(IntPtr pGankSystem, int ErrorCode);
  public delegate void SwigDelegateIGankSystemListener_7(IntPtr pGankSystem);

  /// <summary>
  /// Holding the delegates in fields keeps them alive as long as this listener, since native code
  /// can only call a delegate that has not been collected.
  /// </summary>
  private SwigDelegateIGankSystemListener_0 swigDelegate0;
  private SwigDelegateIGankSystemListener_1 swigDelegate1;
  private SwigDelegateIGankSystemListener_2 swigDelegate2;
  private SwigDelegateIGankSystemListener_3 swigDelegate3;
  private SwigDelegateIGankSystemListener_4 swigDelegate4;
  private SwigDelegateIGankSystemListener_5 swigDelegate5;
  private SwigDelegateIGankSystemListener_6 swigDelegate6;
  private SwigDelegateIGankSystemListener_7 swigDelegate7;
}
/// <summary>
/// Borrowed view of a native top list; items are read by index up to getCount.
/// </summary>
public class IGankTopList : IDisposable {
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  internal IGankTopList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGankTopList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGankTopList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IGankTopList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The returned item wrapper owns its native object and deletes it on Dispose or finalization; a
  /// new one is created on every call, even for the same index.
  /// </summary>
  public virtual GankTopListItem getItem(int Index) {
    GankTopListItem ret = new GankTopListItem(EvdeRoCorePINVOKE.IGankTopList_getItem(swigCPtr, Index), true);
    return ret;
  }

  /// <summary>
  /// Upper bound for getItem indexes; getItem itself does no bounds check.
  /// </summary>
  public virtual int getCount() {
    int ret = EvdeRoCorePINVOKE.IGankTopList_getCount(swigCPtr);
    return ret;
  }

}
/// <summary>
/// Managed handle on a native gift system with the same ownership and Dispose rules as IGankSystem.
/// </summary>
public class IGiftSystem : IDisposable {
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  internal IGiftSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGiftSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGiftSystem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IGiftSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IGiftSystem_reset(swigCPtr);
  }

  /// <summary>
  /// GiftId is a string argument, so any exception recorded by the native call is rethrown here
  /// before the result is returned; take does the same.
  /// </summary>
  public virtual int query(string GiftId) {
    int ret = EvdeRoCorePINVOKE.IGiftSystem_query(swigCPtr, GiftId);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int take(string GiftId) {
    int ret = EvdeRoCorePINVOKE.IGiftSystem_take(swigCPtr, GiftId);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getGiftId() {
    string ret = EvdeRoCorePINVOKE.IGiftSystem_getGiftId(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to GiftState; a number with no named member still comes back
  /// as a GiftState holding that number.
  /// </summary>
  public virtual GiftState getGiftState() {
    GiftState ret = (GiftState)EvdeRoCorePINVOKE.IGiftSystem_getGiftState(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The time value is wrapped as owned, so this wrapper deletes its native object when disposed or
  /// collected.
  /// </summary>
  public virtual SWIGTYPE_p_time_t getGiftExpireTime() {
    SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(EvdeRoCorePINVOKE.IGiftSystem_getGiftExpireTime(swigCPtr), true);
    return ret;
  }

  public virtual string getGiftDescription() {
    string ret = EvdeRoCorePINVOKE.IGiftSystem_getGiftDescription(swigCPtr);
    return ret;
  }

  public virtual void registerListener(IGiftSystemListener pListener) {
    EvdeRoCorePINVOKE.IGiftSystem_registerListener(swigCPtr, IGiftSystemListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IGiftSystemListener pListener) {
    EvdeRoCorePINVOKE.IGiftSystem_unregisterListener(swigCPtr, IGiftSystemListener.getCPtr(pListener));
  }

}
/// <summary>
/// Gift system counterpart of IGankSystemListener with two handlers, connected the same way.
/// </summary>
public class IGiftSystemListener : BaseListener {
  private HandleRef swigCPtr;

  internal IGiftSystemListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IGiftSystemListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Owns the new native listener and connects delegates for whichever of the two handlers a
  /// subclass overrides.
  /// </summary>
  public IGiftSystemListener() : this(EvdeRoCorePINVOKE.new_IGiftSystemListener(), true) {
    SwigDirectorConnect();
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(IGiftSystem), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IGiftSystem), typeof(int) };

  internal static HandleRef getCPtr(IGiftSystemListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGiftSystemListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IGiftSystemListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onQueryCompleted(IGiftSystem pGiftSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGiftSystemListener_onQueryCompleted(swigCPtr, IGiftSystem.getCPtr(pGiftSystem), ErrorCode);
  }

  public virtual void onTakeCompleted(IGiftSystem pGiftSystem, int ErrorCode) {
    EvdeRoCorePINVOKE.IGiftSystemListener_onTakeCompleted(swigCPtr, IGiftSystem.getCPtr(pGiftSystem), ErrorCode);
  }

  /// <summary>
  /// Overriding only onTakeCompleted sets swigDelegate1 and passes swigDelegate0 as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onQueryCompleted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIGiftSystemListener_0(SwigDirectoronQueryCompleted);
    if (SwigDerivedClassHasMethod("onTakeCompleted", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIGiftSystemListener_1(SwigDirectoronTakeCompleted);
    EvdeRoCorePINVOKE.IGiftSystemListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IGiftSystemListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Wraps the raw system pointer without ownership, or passes null for a zero pointer, before
  /// calling the handler.
  /// </summary>
  private void SwigDirectoronQueryCompleted(IntPtr pGiftSystem, int ErrorCode) {
    onQueryCompleted((pGiftSystem == IntPtr.Zero) ? null : new IGiftSystem(pGiftSystem, false), ErrorCode);
  }

  private void SwigDirectoronTakeCompleted(IntPtr pGiftSystem, int ErrorCode) {
    onTakeCompleted((pGiftSystem == IntPtr.Zero) ? null : new IGiftSystem(pGiftSystem, false), ErrorCode);
  }

  public delegate void SwigDelegateIGiftSystemListener_0(IntPtr pGiftSystem, int ErrorCode);
  public delegate void SwigDelegateIGiftSystemListener_1(IntPtr pGiftSystem, int ErrorCode);

  /// <summary>
  /// Fields keep the connected delegates reachable for the listener's lifetime.
  /// </summary>
  private SwigDelegateIGiftSystemListener_0 swigDelegate0;
  private SwigDelegateIGiftSystemListener_1 swigDelegate1;
}
/// <summary>
/// Managed handle on a native gold slot, sharing the ownership and Dispose pattern of the other
/// wrappers.
/// </summary>
public class IGoldSlot : IDisposable {
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  internal IGoldSlot(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGoldSlot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGoldSlot() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IGoldSlot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// init and clear forward straight to the native object and return nothing.
  /// </summary>
  public virtual void init() {
    EvdeRoCorePINVOKE.IGoldSlot_init(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.IGoldSlot_clear(swigCPtr);
  }

  public virtual int queryBaseInfo() {
    int ret = EvdeRoCorePINVOKE.IGoldSlot_queryBaseInfo(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The bool argument and the IsSeries method share a name but are separate: this passes a value
  /// in, IsSeries reads one back.
  /// </summary>
  public virtual int extractCard(bool IsSeries) {
    int ret = EvdeRoCorePINVOKE.IGoldSlot_extractCard(swigCPtr, IsSeries);
    return ret;
  }

  public virtual bool IsSeries() {
    bool ret = EvdeRoCorePINVOKE.IGoldSlot_IsSeries(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Bean amounts are native ints returned without change or checks.
  /// </summary>
  public virtual int getOnceBean() {
    int ret = EvdeRoCorePINVOKE.IGoldSlot_getOnceBean(swigCPtr);
    return ret;
  }

  public virtual int getSeriesBean() {
    int ret = EvdeRoCorePINVOKE.IGoldSlot_getSeriesBean(swigCPtr);
    return ret;
  }

  public virtual int getDeductedBean() {
    int ret = EvdeRoCorePINVOKE.IGoldSlot_getDeductedBean(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Index is passed unchecked; getNewCardCount gives the count to iterate up to.
  /// </summary>
  public virtual string getNewCardName(int index) {
    string ret = EvdeRoCorePINVOKE.IGoldSlot_getNewCardName(swigCPtr, index);
    return ret;
  }

  public virtual int getNewCardCount() {
    int ret = EvdeRoCorePINVOKE.IGoldSlot_getNewCardCount(swigCPtr);
    return ret;
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IGoldSlot_reset(swigCPtr);
  }

  /// <summary>
  /// Registration passes IGoldSlotListener's native pointer, or a zero handle for null, to the
  /// native slot.
  /// </summary>
  public virtual void registerListner(IGoldSlotListener pListener) {
    EvdeRoCorePINVOKE.IGoldSlot_registerListner(swigCPtr, IGoldSlotListener.getCPtr(pListener));
  }

  public virtual void unregisterListner(IGoldSlotListener pListener) {
    EvdeRoCorePINVOKE.IGoldSlot_unregisterListner(swigCPtr, IGoldSlotListener.getCPtr(pListener));
  }

}

}
