/*
 * A static entry point to the native core: it fetches global singletons and per-player
 * controllers, converts times, and exposes native error code constants. Every lookup returns a
 * non-owning wrapper, or null for a zero pointer, so disposing the result never deletes native
 * objects. Only the time helpers return wrappers created with ownership set. Controllers that
 * describe one item take an IEntity whose raw pointer is passed through getCPtr, with a null
 * entity becoming a zero pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class EvdeRoCore {
  /// <summary>
  /// Each call builds a new wrapper, so two calls give distinct objects over the same native
  /// pointer; compare the wrapped handles, not the wrapper references.
  /// </summary>
  public static ICore getCore() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getCore();
    ICore ret = (cPtr == IntPtr.Zero) ? null : new ICore(cPtr, false);
    return ret;
  }

  public static IElementSystem getElementSystem() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getElementSystem();
    IElementSystem ret = (cPtr == IntPtr.Zero) ? null : new IElementSystem(cPtr, false);
    return ret;
  }

  public static IValueContainerManager getValueContainerManager() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getValueContainerManager();
    IValueContainerManager ret = (cPtr == IntPtr.Zero) ? null : new IValueContainerManager(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Buffer is a raw address and BufferSize a plain int. Neither is checked here before both go to
  /// native code along with the container pointer.
  /// </summary>
  public static void loadStrKeyValueContainerFromBuffer(IStrKeyValueContainer pContainer, IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.loadStrKeyValueContainerFromBuffer(IStrKeyValueContainer.getCPtr(pContainer), Buffer, BufferSize);
  }

  public static SWIGTYPE_p_time_t IntToTime(int Time) {
    // The ownership flag is true here, unlike in the lookups, so the returned wrapper rather than
    // the native side is marked as owner of the value.
    SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(EvdeRoCorePINVOKE.IntToTime(Time), true);
    return ret;
  }

  public static TimeHMS SecToHMS(int Sec) {
    // The conversion happens entirely in native code, and the result is wrapped as an owned
    // TimeHMS.
    TimeHMS ret = new TimeHMS(EvdeRoCorePINVOKE.SecToHMS(Sec), true);
    return ret;
  }

  public static TimeHMS TimeDiffToHMS(SWIGTYPE_p_time_t TimeDiff) {
    TimeHMS ret = new TimeHMS(EvdeRoCorePINVOKE.TimeDiffToHMS(SWIGTYPE_p_time_t.getCPtr(TimeDiff)), true);
    // The exception check runs after the owned wrapper has been built, so if native code flagged
    // an error, that wrapper is dropped unreferenced when the exception is thrown.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IUniqueId getUniqueId(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getUniqueId(IEntity.getCPtr(pEntity));
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public static IUniqueId getCardUniqueId(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getCardUniqueId(IEntity.getCPtr(pEntity));
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public static CCtrlerCardBaseInfo getCardBaseInfoCtrler(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getCardBaseInfoCtrler(IEntity.getCPtr(pEntity));
    CCtrlerCardBaseInfo ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerCardBaseInfo(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Parameterless player-level lookups return null whenever native code yields a zero pointer, so
  /// callers need a null check before use.
  /// </summary>
  public static CCtrlerPlayerBaseInfo getMyPlayerBaseInfoCtrler() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyPlayerBaseInfoCtrler();
    CCtrlerPlayerBaseInfo ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerPlayerBaseInfo(cPtr, false);
    return ret;
  }

  public static CCtrlerPlayerActivityRecord getMyPlayerActivityCtrler() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyPlayerActivityCtrler();
    CCtrlerPlayerActivityRecord ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerPlayerActivityRecord(cPtr, false);
    return ret;
  }

  public static CCtrlerFightCardBag getMyFightCardBag() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyFightCardBag();
    CCtrlerFightCardBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerFightCardBag(cPtr, false);
    return ret;
  }

  public static CCtrlerEquipBag getMyEquipBagCtrler() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyEquipBagCtrler();
    CCtrlerEquipBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerEquipBag(cPtr, false);
    return ret;
  }

  public static CCtrlerEquipBaseInfo getMyEquipBaseInfoCtrler(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyEquipBaseInfoCtrler(IEntity.getCPtr(pEntity));
    CCtrlerEquipBaseInfo ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerEquipBaseInfo(cPtr, false);
    return ret;
  }

  public static CCtrlerMailbox getMyMailBoxCtrler() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyMailBoxCtrler();
    CCtrlerMailbox ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerMailbox(cPtr, false);
    return ret;
  }

  public static CCtrlerMailBaseInfo getMyMailBaseInfoCtrler(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyMailBaseInfoCtrler(IEntity.getCPtr(pEntity));
    CCtrlerMailBaseInfo ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerMailBaseInfo(cPtr, false);
    return ret;
  }

  public static CCtrlerNoticeBag getMyNoticeBagCtrler() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyNoticeBagCtrler();
    CCtrlerNoticeBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerNoticeBag(cPtr, false);
    return ret;
  }

  public static CCtrlerNoticeBaseInfo getMyNoticeBaseInfoCtrler(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyNoticeBaseInfoCtrler(IEntity.getCPtr(pEntity));
    CCtrlerNoticeBaseInfo ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerNoticeBaseInfo(cPtr, false);
    return ret;
  }

  public static CCtrlerPrizeBaseInfo getPrizeBaseInfoCtrler(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getPrizeBaseInfoCtrler(IEntity.getCPtr(pEntity));
    // Built with ownership false, so CCtrlerPrizeBaseInfo.Dispose skips
    // delete_CCtrlerPrizeBaseInfo and only zeroes this wrapper's handle.
    CCtrlerPrizeBaseInfo ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerPrizeBaseInfo(cPtr, false);
    return ret;
  }

  public static CCtrlerGankTargetBag getMyGankTargetBagCtrler() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyGankTargetBagCtrler();
    CCtrlerGankTargetBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerGankTargetBag(cPtr, false);
    return ret;
  }

  public static CCtrlerRobTargetBag getMyRobTargetBagCtrler() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyRobTargetBagCtrler();
    CCtrlerRobTargetBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerRobTargetBag(cPtr, false);
    return ret;
  }

  public static CCtrlerRobTargetBaseInfo getMyRobTargetBaseInfoCtrler(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMyRobTargetBaseInfoCtrler(IEntity.getCPtr(pEntity));
    CCtrlerRobTargetBaseInfo ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerRobTargetBaseInfo(cPtr, false);
    return ret;
  }

  public static CCtrlerSaleBag getMySaleBagCtrler() {
    IntPtr cPtr = EvdeRoCorePINVOKE.getMySaleBagCtrler();
    // Each call makes a new wrapper over the pointer returned by native code. registerListener on
    // any such wrapper passes that same native pointer.
    CCtrlerSaleBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerSaleBag(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes the sale entry's entity. A null pEntity reaches native code as a zero pointer, and the
  /// result is null whenever native code returns zero.
  /// </summary>
  public static CCtrlerSaleCard getSaleCardCtrler(IEntity pEntity) {
    IntPtr cPtr = EvdeRoCorePINVOKE.getSaleCardCtrler(IEntity.getCPtr(pEntity));
    CCtrlerSaleCard ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerSaleCard(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Each constant is read from native code once, when the class's static fields are initialized,
  /// and is not refreshed afterwards. The values come only from native code, so no two constants
  /// should be assumed equal or distinct because of their names. Compare a result against the
  /// constant of the same area.
  /// </summary>
  public static readonly int AutoSkillRefresher_ErrorCode_Success = EvdeRoCorePINVOKE.AutoSkillRefresher_ErrorCode_Success_get();
  public static readonly int AutoSkillRefresher_ErrorCode_GoldNotEnough = EvdeRoCorePINVOKE.AutoSkillRefresher_ErrorCode_GoldNotEnough_get();
  public static readonly int Building_ErrorCode_Success = EvdeRoCorePINVOKE.Building_ErrorCode_Success_get();
  public static readonly int Building_ErrorCode_GoldNotEnough = EvdeRoCorePINVOKE.Building_ErrorCode_GoldNotEnough_get();
  public static readonly int Building_ErrorCode_LevyCooling = EvdeRoCorePINVOKE.Building_ErrorCode_LevyCooling_get();
  public static readonly int Building_ErrorCode_NoIdelBuildQueue = EvdeRoCorePINVOKE.Building_ErrorCode_NoIdelBuildQueue_get();
  public static readonly int Building_ErrorCode_NoWillExpireBuildQueue = EvdeRoCorePINVOKE.Building_ErrorCode_NoWillExpireBuildQueue_get();
  public static readonly int GankSystem_ErrorCode_Success = EvdeRoCorePINVOKE.GankSystem_ErrorCode_Success_get();
  public static readonly int GankSystem_ErrorCode_ActivityNotOpen = EvdeRoCorePINVOKE.GankSystem_ErrorCode_ActivityNotOpen_get();
  public static readonly int GankSystem_ErrorCode_GoldNotEnough = EvdeRoCorePINVOKE.GankSystem_ErrorCode_GoldNotEnough_get();
  public static readonly int Mail_ErrorCode_Success = EvdeRoCorePINVOKE.Mail_ErrorCode_Success_get();
  public static readonly int Mail_ErrorCode_SpaceOfCardBagNotEnough = EvdeRoCorePINVOKE.Mail_ErrorCode_SpaceOfCardBagNotEnough_get();
  public static readonly int Prize_ErrorCode_Success = EvdeRoCorePINVOKE.Prize_ErrorCode_Success_get();
  public static readonly int Prize_ErrorCode_SpaceOfCardBagNotEnough = EvdeRoCorePINVOKE.Prize_ErrorCode_SpaceOfCardBagNotEnough_get();
  public static readonly int PVP_ErrorCode_Success = EvdeRoCorePINVOKE.PVP_ErrorCode_Success_get();
  public static readonly int PVP_ErrorCode_GoldNotEnough = EvdeRoCorePINVOKE.PVP_ErrorCode_GoldNotEnough_get();
  public static readonly int RobSystem_ErrorCode_Success = EvdeRoCorePINVOKE.RobSystem_ErrorCode_Success_get();
  public static readonly int Shop_ErrorCode_Success = EvdeRoCorePINVOKE.Shop_ErrorCode_Success_get();
  public static readonly int Shop_ErrorCode_GoldNotEnough = EvdeRoCorePINVOKE.Shop_ErrorCode_GoldNotEnough_get();
  public static readonly int Shop_ErrorCode_RemainderBuyTimesNotEnough = EvdeRoCorePINVOKE.Shop_ErrorCode_RemainderBuyTimesNotEnough_get();
  public static readonly int Slot_ErrorCode_GoldTooLess = EvdeRoCorePINVOKE.Slot_ErrorCode_GoldTooLess_get();
  public static readonly int Slot_ErrorCode_SpaceOfCardBagNotEnough = EvdeRoCorePINVOKE.Slot_ErrorCode_SpaceOfCardBagNotEnough_get();
  /// <summary>
  /// Read in the same way as the error codes. GOODS_TYPE_GOLD is the only constant here without an
  /// ErrorCode prefix.
  /// </summary>
  public static readonly int GOODS_TYPE_GOLD = EvdeRoCorePINVOKE.GOODS_TYPE_GOLD_get();
}

}
