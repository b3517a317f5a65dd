/*
 * Five notice tags, numbered 0 through 4 in declaration order.
 */
namespace EvdeRo {

public enum NoticeTag {
  NoticeTag_RobCoin,
  NoticeTag_Trade_DEAL,
  NoticeTag_Trade_UNSELL,
  NoticeTag_Ladder,
  NoticeTag_EquipRenting
}

}
