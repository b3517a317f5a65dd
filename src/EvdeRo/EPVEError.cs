/*
 * Seventeen codes numbered from 0 in order, so peOk is 0 and peEquipBagIsFull is 16.
 */
namespace EvdeRo {

public enum EPVEError {
  peOk,
  peNotExit,
  peMapNotExist,
  peScheduleError,
  peLevelError,
  pePowerNotEnough,
  peActivityCountNotEnough,
  peSendMsgFail,
  peCardBagIsFull,
  peInvalidSweepTimes,
  peSweepCooling,
  peNotSweepCooling,
  peGoldNotEnough,
  peActivityNotExists,
  peActivityNotOpen,
  peCostOverflow,
  peEquipBagIsFull
}

}
