/*
 * Has no named members, so its default value 0 has no name.
 */
namespace EvdeRo {

public enum EPVEFinishedType {
}

}
