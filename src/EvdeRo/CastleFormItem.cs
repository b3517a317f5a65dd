/*
 * An opaque wrapper around a native pointer with no accessors of its own. Its only outward use is
 * getCPtr, which yields the raw handle for native calls.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CastleFormItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CastleFormItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CastleFormItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CastleFormItem() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned, then zeroes the handle so any later use passes a
  /// null pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CastleFormItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
