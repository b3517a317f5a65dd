/*
 * Holds only a native pointer and the ownership flag. Apart from passing that pointer out through
 * getCPtr and releasing it, the class offers no members.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CVector4 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CVector4(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CVector4 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVector4() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The zero check makes repeated Dispose calls, including the finalizer's, do nothing after
      // the first.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CVector4(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
