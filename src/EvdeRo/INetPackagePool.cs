/*
 * Wraps a native pool of network packages. init sizes it, createNetPkg hands out a package,
 * destoryNetPkg takes one back, and getUsedCount/getFreeCount report occupancy. getLockable
 * exposes a native lock wrapper for the pool.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetPackagePool : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetPackagePool(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetPackagePool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetPackagePool() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetPackagePool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual SWIGTYPE_p_EvdeRoCommon__ILock getLockable() {
    // The lock wrapper does not own the native lock, and a new wrapper is made on every call.
    SWIGTYPE_p_EvdeRoCommon__ILock ret = new SWIGTYPE_p_EvdeRoCommon__ILock(EvdeRoCorePINVOKE.INetPackagePool_getLockable(swigCPtr), false);
    return ret;
  }

  public virtual void init(int Size) {
    EvdeRoCorePINVOKE.INetPackagePool_init(swigCPtr, Size);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.INetPackagePool_clear(swigCPtr);
  }

  public virtual int getUsedCount() {
    int ret = EvdeRoCorePINVOKE.INetPackagePool_getUsedCount(swigCPtr);
    return ret;
  }

  public virtual int getFreeCount() {
    int ret = EvdeRoCorePINVOKE.INetPackagePool_getFreeCount(swigCPtr);
    return ret;
  }

  public virtual SWIGTYPE_p_INetPkg createNetPkg() {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetPackagePool_createNetPkg(swigCPtr);
    // Packages come back as non-owning SWIGTYPE_p_INetPkg wrappers, or null when the native pool
    // returns a zero pointer. Disposing one never calls a native delete, so giving it back goes
    // through destoryNetPkg.
    SWIGTYPE_p_INetPkg ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_INetPkg(cPtr, false);
    return ret;
  }

  public virtual void destoryNetPkg(SWIGTYPE_p_INetPkg pNetPackage) {
    EvdeRoCorePINVOKE.INetPackagePool_destoryNetPkg(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(pNetPackage));
  }

}
}
