/*
 * Declares no members, so it can hold only integers cast to it.
 */
namespace EvdeRo {

public enum EServerType {
}

}
