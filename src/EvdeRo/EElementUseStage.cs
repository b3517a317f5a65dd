/*
 * An empty enum whose values exist only through casts from integers.
 */
namespace EvdeRo {

public enum EElementUseStage {
}

}
