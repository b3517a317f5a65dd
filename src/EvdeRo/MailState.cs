/*
 * Two mail states: msNew is 0 and msReadAndTaken is 1.
 */
namespace EvdeRo {

public enum MailState {
  msNew,
  msReadAndTaken
}

}
