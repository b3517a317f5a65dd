/*
 * An empty enum, so every value it holds must come from a cast.
 */
namespace EvdeRo {

public enum ESendResult {
}

}
