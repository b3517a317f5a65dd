/*
 * An enum with no named members; any value reaches it only by casting.
 */
namespace EvdeRo {

public enum EAddEntityResult {
}

}
