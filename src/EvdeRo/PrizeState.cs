/*
 * Two prize states: psReady is 0 and psTaken is 1.
 */
namespace EvdeRo {

public enum PrizeState {
  psReady,
  psTaken
}

}
