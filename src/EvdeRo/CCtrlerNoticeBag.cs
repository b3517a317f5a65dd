/*
 * Holds a native notice bag controller whose one operation returns its entity container. Ownership
 * of the controller follows the flag given at construction.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerNoticeBag : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerNoticeBag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerNoticeBag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerNoticeBag() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerNoticeBag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Null for a zero pointer, else a wrapper built with ownership false, so its Dispose only clears
  /// the handle.
  /// </summary>
  public virtual IEntityContainer getContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerNoticeBag_getContainer(swigCPtr);
    IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
    return ret;
  }

}

}
