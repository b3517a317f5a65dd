/*
 * Wraps a native package pool shaped like INetPackagePool but typed to INetPkg. init sizes it,
 * createNetPkg and destoryNetPkg hand packages out and take them back, the two counts report
 * usage, and getLock returns its lock wrapper.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetPkgPool : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetPkgPool(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetPkgPool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetPkgPool() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetPkgPool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init(int Size) {
    EvdeRoCorePINVOKE.INetPkgPool_init(swigCPtr, Size);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.INetPkgPool_clear(swigCPtr);
  }

  public virtual int getUsedCount() {
    int ret = EvdeRoCorePINVOKE.INetPkgPool_getUsedCount(swigCPtr);
    return ret;
  }

  public virtual int getFreeCount() {
    int ret = EvdeRoCorePINVOKE.INetPkgPool_getFreeCount(swigCPtr);
    return ret;
  }

  public virtual SWIGTYPE_p_EvdeRoCommon__ILock getLock() {
    // Each call wraps the native lock anew without taking ownership.
    SWIGTYPE_p_EvdeRoCommon__ILock ret = new SWIGTYPE_p_EvdeRoCommon__ILock(EvdeRoCorePINVOKE.INetPkgPool_getLock(swigCPtr), false);
    return ret;
  }

  public virtual INetPkg createNetPkg() {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetPkgPool_createNetPkg(swigCPtr);
    // Handed-out INetPkg wrappers never own their package, so returning one to the pool goes
    // through destoryNetPkg. A zero pointer from the pool becomes null.
    INetPkg ret = (cPtr == IntPtr.Zero) ? null : new INetPkg(cPtr, false);
    return ret;
  }

  public virtual void destoryNetPkg(INetPkg pNetPackage) {
    // Passing null sends a zero handle to the native pool.
    EvdeRoCorePINVOKE.INetPkgPool_destoryNetPkg(swigCPtr, INetPkg.getCPtr(pNetPackage));
  }

}
}
