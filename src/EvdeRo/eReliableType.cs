/*
 * Has no named members, so its values exist only as casts from integers.
 */
namespace EvdeRo {

public enum eReliableType {
}

}
