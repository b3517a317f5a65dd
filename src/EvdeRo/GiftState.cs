/*
 * Declares an enum type with no named members.
 */
namespace EvdeRo {

public enum GiftState {
}

}
