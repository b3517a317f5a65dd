/*
 * Levels numbered implicitly: llStandard is 0, llWarnings 1 and llErrors 2.
 */
namespace EvdeRo {

public enum ELoggerLevel {
  llStandard,
  llWarnings,
  llErrors
}

}
