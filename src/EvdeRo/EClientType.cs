/*
 * Declares no members, so default(EClientType) is the unnamed value 0.
 */
namespace EvdeRo {

public enum EClientType {
}

}
