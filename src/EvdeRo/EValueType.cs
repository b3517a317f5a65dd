/*
 * Has no named members, so all of its values are unnamed integers.
 */
namespace EvdeRo {

public enum EValueType {
}

}
