/*
 * Building kinds, passed to native calls as their int values 0 to 4.
 */
namespace EvdeRo {

public enum BuildingType {
  btHome,
  btBar,
  btCoffer,
  btObelisk,
  btSkillCollege
}

}
