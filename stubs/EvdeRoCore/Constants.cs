// Replacement of the absent native library EvdeRoCore: the module constants (EvdeRoCore.*).
namespace EvdeRo {

partial class EvdeRoCorePINVOKE {
  // Error codes are indexes into the game's text tables (BuildingErrorCode.StrErrorCode ...), success is 0.
  public static int AutoSkillRefresher_ErrorCode_Success_get() { return 0; }
  public static int AutoSkillRefresher_ErrorCode_GoldNotEnough_get() { return 6; }
  public static int Building_ErrorCode_Success_get() { return 0; }
  public static int Building_ErrorCode_NoWillExpireBuildQueue_get() { return 2; }
  public static int Building_ErrorCode_GoldNotEnough_get() { return 3; }
  public static int Building_ErrorCode_NoIdelBuildQueue_get() { return 5; }
  public static int Building_ErrorCode_LevyCooling_get() { return 11; }
  public static int GankSystem_ErrorCode_Success_get() { return 0; }
  public static int GankSystem_ErrorCode_GoldNotEnough_get() { return 6; }
  public static int GankSystem_ErrorCode_ActivityNotOpen_get() { return 7; }
  public static int Mail_ErrorCode_Success_get() { return 0; }
  public static int Mail_ErrorCode_SpaceOfCardBagNotEnough_get() { return 3; }
  public static int Prize_ErrorCode_Success_get() { return 0; }
  public static int Prize_ErrorCode_SpaceOfCardBagNotEnough_get() { return 4; }
  public static int PVP_ErrorCode_Success_get() { return 0; }
  public static int PVP_ErrorCode_GoldNotEnough_get() { return 6; }
  public static int RobSystem_ErrorCode_Success_get() { return 0; }
  public static int Shop_ErrorCode_Success_get() { return 0; }
  public static int Shop_ErrorCode_GoldNotEnough_get() { return 4; }
  public static int Shop_ErrorCode_RemainderBuyTimesNotEnough_get() { return 5; }
  public static int Slot_ErrorCode_GoldTooLess_get() { return 2; }
  public static int Slot_ErrorCode_SpaceOfCardBagNotEnough_get() { return 3; }

  // Goods "Type" in Config/Shop: 1 gold, 2 power, 3 ladder challenges, 4 builder, 5 morale, 6 card bag cells.
  public static int GOODS_TYPE_GOLD_get() { return 1; }
}

}
