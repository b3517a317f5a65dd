/*
 * Wraps a native core object and hands out wrappers for its subsystems, configuration containers
 * and lookup tables. Each getter asks the native side for a pointer and wraps it with the
 * ownership flag set to false, so the returned wrapper is not responsible for that object. Most
 * getters turn a zero pointer into null. Eight of them (getMsgParser, getLogger, getConfig,
 * getServerList, getElementSystem, getUniqueFactory, getGuideConfig, getGuideImageConfig) wrap
 * whatever pointer comes back without that check. CalcNowToAfterTime is the one call whose result
 * is wrapped as owned.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICore : IDisposable {
    /// <summary>
    /// HandleRef keeps this wrapper reachable for the duration of each native call, so the
    /// finalizer cannot run while a call is still using the pointer.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only while this wrapper is responsible for deleting the native core. It is protected so
    /// a subclass's Dispose can read and clear it.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// There is no public constructor, so an ICore always starts from a native pointer and an
    /// ownership flag supplied by code in this assembly.
    /// </summary>
    internal ICore(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper becomes a zero handle, so callers can pass null through to native calls as a
    /// null pointer.
    /// </summary>
    internal static HandleRef getCPtr(ICore obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer is the fallback when Dispose is never called, and it runs the same
    /// owned-delete logic.
    /// </summary>
    ~ICore() {
        Dispose();
    }

    public virtual void Dispose() {
        // The lock keeps an explicit Dispose and other Dispose calls on this object from running
        // the check and the delete at the same time.
        lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before deleting, so a repeated Dispose finds it false and does
            // not free the object twice.
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_ICore(swigCPtr);
          }
          // Zeroing the handle makes every later Dispose skip the delete entirely.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
        GC.SuppressFinalize(this);
        }
    }

  /// <summary>
  /// The buffer pointer and its byte count are passed through unchanged. The caller must keep that
  /// memory valid for the duration of the call, because no copy is made here.
  /// </summary>
  public virtual void init(IntPtr ConfigData, int ConfigDataSize) {
    EvdeRoCorePINVOKE.ICore_init__SWIG_0(swigCPtr, ConfigData, ConfigDataSize);
  }

  /// <summary>
  /// The parameterless overload calls its own native entry point instead of passing an empty
  /// buffer.
  /// </summary>
  public virtual void init() {
    EvdeRoCorePINVOKE.ICore_init__SWIG_1(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.ICore_clear(swigCPtr);
  }

  public virtual void run() {
    EvdeRoCorePINVOKE.ICore_run(swigCPtr);
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.ICore_reset(swigCPtr);
  }

  public virtual IMsgParser getMsgParser() {
    // There is no zero check here, so a null native result still yields a non-null IMsgParser that
    // holds a zero pointer.
    IMsgParser ret = new IMsgParser(EvdeRoCorePINVOKE.ICore_getMsgParser(swigCPtr), false);
    return ret;
  }

  public virtual ILogger getLogger() {
    ILogger ret = new ILogger(EvdeRoCorePINVOKE.ICore_getLogger(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Same unchecked pattern as getMsgParser. Compare getMiscConfig and getLanguageConfig, which
  /// return the same container type but can return null.
  /// </summary>
  public virtual IStrKeyValueContainer getConfig() {
    IStrKeyValueContainer ret = new IStrKeyValueContainer(EvdeRoCorePINVOKE.ICore_getConfig(swigCPtr), false);
    return ret;
  }

  public virtual IStrKeyValueContainer getServerList() {
    IStrKeyValueContainer ret = new IStrKeyValueContainer(EvdeRoCorePINVOKE.ICore_getServerList(swigCPtr), false);
    return ret;
  }

  public virtual IRedirect getRedirect() {
    // This is the checked pattern most getters below repeat: fetch the pointer, return null if it
    // is zero, otherwise wrap it without taking ownership.
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getRedirect(swigCPtr);
    IRedirect ret = (cPtr == IntPtr.Zero) ? null : new IRedirect(cPtr, false);
    return ret;
  }

  public virtual IPVE getPVE() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getPVE(swigCPtr);
    IPVE ret = (cPtr == IntPtr.Zero) ? null : new IPVE(cPtr, false);
    return ret;
  }

  public virtual IPVPTopList getPVPTopList() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getPVPTopList(swigCPtr);
    IPVPTopList ret = (cPtr == IntPtr.Zero) ? null : new IPVPTopList(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns the same IChatManager type that IChatManagerListener callbacks receive as pCM.
  /// </summary>
  public virtual IChatManager getChatManager() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getChatManager(swigCPtr);
    IChatManager ret = (cPtr == IntPtr.Zero) ? null : new IChatManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The result type is an opaque pointer wrapper, and this class calls no members on it.
  /// </summary>
  public virtual SWIGTYPE_p_EvdeRoNetwork__INetCenter getNetCenter() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getNetCenter(swigCPtr);
    SWIGTYPE_p_EvdeRoNetwork__INetCenter ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_EvdeRoNetwork__INetCenter(cPtr, false);
    return ret;
  }

  public virtual IAccount getAccount() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getAccount(swigCPtr);
    IAccount ret = (cPtr == IntPtr.Zero) ? null : new IAccount(cPtr, false);
    return ret;
  }

  public virtual IPlayerManager getPlayerManager() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getPlayerManager(swigCPtr);
    IPlayerManager ret = (cPtr == IntPtr.Zero) ? null : new IPlayerManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unchecked like getMsgParser, so a zero result still produces a wrapper object.
  /// </summary>
  public virtual IElementSystem getElementSystem() {
    IElementSystem ret = new IElementSystem(EvdeRoCorePINVOKE.ICore_getElementSystem(swigCPtr), false);
    return ret;
  }

  public virtual IUniqueIdFactory getUniqueFactory() {
    IUniqueIdFactory ret = new IUniqueIdFactory(EvdeRoCorePINVOKE.ICore_getUniqueFactory(swigCPtr), false);
    return ret;
  }

  public virtual IFriendlySlot getFriendlySlot() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getFriendlySlot(swigCPtr);
    IFriendlySlot ret = (cPtr == IntPtr.Zero) ? null : new IFriendlySlot(cPtr, false);
    return ret;
  }

  public virtual IGoldSlot getGoldSlot() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getGoldSlot(swigCPtr);
    IGoldSlot ret = (cPtr == IntPtr.Zero) ? null : new IGoldSlot(cPtr, false);
    return ret;
  }

  public virtual ITimedSlot getTimedSlot() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getTimedSlot(swigCPtr);
    ITimedSlot ret = (cPtr == IntPtr.Zero) ? null : new ITimedSlot(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The native string result is marshalled directly into a managed string; no pointer wrapper is
  /// created.
  /// </summary>
  public virtual string getMacAddress() {
    string ret = EvdeRoCorePINVOKE.ICore_getMacAddress(swigCPtr);
    return ret;
  }

  public virtual ICardUpgrader getCardUpgrader() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getCardUpgrader(swigCPtr);
    ICardUpgrader ret = (cPtr == IntPtr.Zero) ? null : new ICardUpgrader(cPtr, false);
    return ret;
  }

  public virtual ICardEvolver getCardEvolver() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getCardEvolver(swigCPtr);
    ICardEvolver ret = (cPtr == IntPtr.Zero) ? null : new ICardEvolver(cPtr, false);
    return ret;
  }

  public virtual IAutoSkillRefresher getAutoSkillRefresher() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getAutoSkillRefresher(swigCPtr);
    IAutoSkillRefresher ret = (cPtr == IntPtr.Zero) ? null : new IAutoSkillRefresher(cPtr, false);
    return ret;
  }

  public virtual IPlayerLevelTable getPlayerLevelTable() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getPlayerLevelTable(swigCPtr);
    IPlayerLevelTable ret = (cPtr == IntPtr.Zero) ? null : new IPlayerLevelTable(cPtr, false);
    return ret;
  }

  public virtual IPlayerKnighthoodTable getPlayerKnighthoodTable() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getPlayerKnighthoodTable(swigCPtr);
    IPlayerKnighthoodTable ret = (cPtr == IntPtr.Zero) ? null : new IPlayerKnighthoodTable(cPtr, false);
    return ret;
  }

  public virtual IFriendSystem getFriendSystem() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getFriendSystem(swigCPtr);
    IFriendSystem ret = (cPtr == IntPtr.Zero) ? null : new IFriendSystem(cPtr, false);
    return ret;
  }

  public virtual IShop getShop() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getShop(swigCPtr);
    IShop ret = (cPtr == IntPtr.Zero) ? null : new IShop(cPtr, false);
    return ret;
  }

  public virtual IPrizeManager getPrizeManager() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getPrizeManager(swigCPtr);
    IPrizeManager ret = (cPtr == IntPtr.Zero) ? null : new IPrizeManager(cPtr, false);
    return ret;
  }

  public virtual IMailManager getMailManager() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getMailManager(swigCPtr);
    IMailManager ret = (cPtr == IntPtr.Zero) ? null : new IMailManager(cPtr, false);
    return ret;
  }

  public virtual IVIPSystem getVIPSystem() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getVIPSystem(swigCPtr);
    IVIPSystem ret = (cPtr == IntPtr.Zero) ? null : new IVIPSystem(cPtr, false);
    return ret;
  }

  public virtual IBuildingManager getBuildingManager() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getBuildingManager(swigCPtr);
    IBuildingManager ret = (cPtr == IntPtr.Zero) ? null : new IBuildingManager(cPtr, false);
    return ret;
  }

  public virtual ITest getTest() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getTest(swigCPtr);
    ITest ret = (cPtr == IntPtr.Zero) ? null : new ITest(cPtr, false);
    return ret;
  }

  public virtual ICardLevelTable getCardLevelTable() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getCardLevelTable(swigCPtr);
    ICardLevelTable ret = (cPtr == IntPtr.Zero) ? null : new ICardLevelTable(cPtr, false);
    return ret;
  }

  public virtual ICardEvolveTable getCardEvolveTable() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getCardEvolveTable(swigCPtr);
    ICardEvolveTable ret = (cPtr == IntPtr.Zero) ? null : new ICardEvolveTable(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both guide containers use the unchecked pattern.
  /// </summary>
  public virtual IStrKeyValueContainer getGuideConfig() {
    IStrKeyValueContainer ret = new IStrKeyValueContainer(EvdeRoCorePINVOKE.ICore_getGuideConfig(swigCPtr), false);
    return ret;
  }

  public virtual IStrKeyValueContainer getGuideImageConfig() {
    IStrKeyValueContainer ret = new IStrKeyValueContainer(EvdeRoCorePINVOKE.ICore_getGuideImageConfig(swigCPtr), false);
    return ret;
  }

  public virtual ISkillConfigManager getSkillConfigManager() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getSkillConfigManager(swigCPtr);
    ISkillConfigManager ret = (cPtr == IntPtr.Zero) ? null : new ISkillConfigManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Zero-checked, so unlike getConfig this container getter can return null.
  /// </summary>
  public virtual IStrKeyValueContainer getMiscConfig() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getMiscConfig(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_time_t CalcNowToAfterTime(SWIGTYPE_p_time_t AfterTime) {
    // This result is wrapped with the ownership flag true, unlike every other getter here, so the
    // caller's wrapper is responsible for that native value. AfterTime goes through getCPtr, so
    // passing null sends a zero handle.
    SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(EvdeRoCorePINVOKE.ICore_CalcNowToAfterTime(swigCPtr, SWIGTYPE_p_time_t.getCPtr(AfterTime)), true);
    // The check runs after the wrapper is built, so a pending native exception is rethrown in
    // place of the return value.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IStrKeyValueContainer getLanguageConfig() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getLanguageConfig(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual IErrorChecker getErrorChecker() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getErrorChecker(swigCPtr);
    IErrorChecker ret = (cPtr == IntPtr.Zero) ? null : new IErrorChecker(cPtr, false);
    return ret;
  }

  public virtual IGankSystem getGankSystem() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getGankSystem(swigCPtr);
    IGankSystem ret = (cPtr == IntPtr.Zero) ? null : new IGankSystem(cPtr, false);
    return ret;
  }

  public virtual IRobSystem getRobSystem() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getRobSystem(swigCPtr);
    IRobSystem ret = (cPtr == IntPtr.Zero) ? null : new IRobSystem(cPtr, false);
    return ret;
  }

  public virtual INoticeManager getNoticeManager() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getNoticeManager(swigCPtr);
    INoticeManager ret = (cPtr == IntPtr.Zero) ? null : new INoticeManager(cPtr, false);
    return ret;
  }

  public virtual ITimeCalibrater getTimeCalibrater() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getTimeCalibrater(swigCPtr);
    ITimeCalibrater ret = (cPtr == IntPtr.Zero) ? null : new ITimeCalibrater(cPtr, false);
    return ret;
  }

  public virtual ICardShop getCardShop() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getCardShop(swigCPtr);
    ICardShop ret = (cPtr == IntPtr.Zero) ? null : new ICardShop(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A plain int is returned straight from the native call with no conversion.
  /// </summary>
  public virtual int getPlatformId() {
    int ret = EvdeRoCorePINVOKE.ICore_getPlatformId(swigCPtr);
    return ret;
  }

  public virtual IEquipClothing getEquipClothing() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getEquipClothing(swigCPtr);
    IEquipClothing ret = (cPtr == IntPtr.Zero) ? null : new IEquipClothing(cPtr, false);
    return ret;
  }

  public virtual IEquipLevelTable getEquipLevelTable() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getEquipLevelTable(swigCPtr);
    IEquipLevelTable ret = (cPtr == IntPtr.Zero) ? null : new IEquipLevelTable(cPtr, false);
    return ret;
  }

  public virtual IEquipEnhancing getEquipEnhancing() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getEquipEnhancing(swigCPtr);
    IEquipEnhancing ret = (cPtr == IntPtr.Zero) ? null : new IEquipEnhancing(cPtr, false);
    return ret;
  }

  public virtual IEquipBuildTable getEquipBuildTable() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getEquipBuildTable(swigCPtr);
    IEquipBuildTable ret = (cPtr == IntPtr.Zero) ? null : new IEquipBuildTable(cPtr, false);
    return ret;
  }

  public virtual IEquipBuilding getEquipBuilding() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getEquipBuilding(swigCPtr);
    IEquipBuilding ret = (cPtr == IntPtr.Zero) ? null : new IEquipBuilding(cPtr, false);
    return ret;
  }

  public virtual IEquipRenting getEquipRenting() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getEquipRenting(swigCPtr);
    IEquipRenting ret = (cPtr == IntPtr.Zero) ? null : new IEquipRenting(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same checked pattern as the other subsystem getters; a zero pointer comes back as null.
  /// </summary>
  public virtual IGiftSystem getGiftSystem() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICore_getGiftSystem(swigCPtr);
    IGiftSystem ret = (cPtr == IntPtr.Zero) ? null : new IGiftSystem(cPtr, false);
    return ret;
  }
}

}
