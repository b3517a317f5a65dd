/*
 * Declares no members, so any value of this enum comes only from a cast integer.
 */
namespace EvdeRo {

public enum ePriorityType {
}

}
