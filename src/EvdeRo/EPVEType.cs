/*
 * ptNormal is 0, ptElite 1 and ptActivity 2, all assigned implicitly.
 */
namespace EvdeRo {

public enum EPVEType {
  ptNormal,
  ptElite,
  ptActivity
}

}
