/*
 * A single notice state, msNew, whose underlying value is zero.
 */
namespace EvdeRo {

public enum NoticeState {
  nsNew
}

}
