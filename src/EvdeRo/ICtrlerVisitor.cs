/*
 * Wraps a native visitor over controllers. onAccept hands each ICtrler to the native object and
 * returns its bool answer. The public constructor creates a native visitor that this wrapper owns,
 * so its Dispose deletes that object once.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICtrlerVisitor : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ICtrlerVisitor(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
    }

  /// <summary>
  /// The ownership flag is true here, so Dispose or the finalizer deletes the native visitor this
  /// constructor created.
  /// </summary>
  public ICtrlerVisitor() : this(EvdeRoCorePINVOKE.new_ICtrlerVisitor(), true) {
  }

  internal static HandleRef getCPtr(ICtrlerVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICtrlerVisitor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICtrlerVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool onAccept(ICtrler pCtrler) {
    // A null pCtrler reaches the native call as a zero handle through ICtrler.getCPtr.
    bool ret = EvdeRoCorePINVOKE.ICtrlerVisitor_onAccept(swigCPtr, ICtrler.getCPtr(pCtrler));
    return ret;
  }
}

}
