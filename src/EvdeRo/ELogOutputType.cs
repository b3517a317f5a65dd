/*
 * Output targets numbered in order: lotConsole is 0, lotFile 1 and lotDB 2.
 */
namespace EvdeRo {

public enum ELogOutputType {
  lotConsole,
  lotFile,
  lotDB
}

}
