/*
 * Hands out IUniqueId wrappers for identifiers created by native code, either empty or newly
 * generated. Neither result owns its native object, so disposing a returned id frees nothing.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IUniqueIdFactory : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only when this factory wrapper must delete its native factory on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal IUniqueIdFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IUniqueIdFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IUniqueIdFactory() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IUniqueIdFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise the wrapper is built with false, so IUniqueId.Dispose
  /// will not delete the native id.
  /// </summary>
  public virtual IUniqueId createEmptyId() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IUniqueIdFactory_createEmptyId(swigCPtr);
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same wrapping as createEmptyId; only the native entry called differs.
  /// </summary>
  public virtual IUniqueId createUniqueId() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IUniqueIdFactory_createUniqueId(swigCPtr);
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

}

}
