/*
 * An empty enum; PrizeType values can only come from a cast.
 */
namespace EvdeRo {

public enum PrizeType {
}

}
