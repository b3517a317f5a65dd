/*
 * Fronts a native mailbox controller, giving its mail container and mail count through direct
 * native calls.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerMailbox : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerMailbox(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerMailbox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerMailbox() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerMailbox(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise the container wrapper is non-owning, so disposing it
  /// never deletes the mailbox's native container.
  /// </summary>
  public virtual IEntityContainer getContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerMailbox_getContainer(swigCPtr);
    IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The count comes from its own native call and is not derived from the container that
  /// getContainer returns.
  /// </summary>
  public virtual int getMailCount() {
    int ret = EvdeRoCorePINVOKE.CCtrlerMailbox_getMailCount(swigCPtr);
    return ret;
  }

}

}
