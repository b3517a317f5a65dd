/*
 * Wraps a native object that exposes nothing but its lifetime. getCPtr turns a null wrapper into a
 * zero pointer. Dispose, also run by the finalizer, deletes the native object only if this wrapper
 * owns it and then zeroes the handle.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipBuildTableItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IEquipBuildTableItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEquipBuildTableItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipBuildTableItem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipBuildTableItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
