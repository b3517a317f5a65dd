/*
 * Wraps a native object that can be loaded from and saved into a network package, forwarding both
 * operations through EvdeRoCorePINVOKE. Unlike most calls in these wrappers, both check for an
 * exception recorded by the native side and rethrow it in C#.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetPackagePersistable : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetPackagePersistable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetPackagePersistable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetPackagePersistable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetPackagePersistable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool loadFromNetPackage(SWIGTYPE_p_INetPkg Package) {
    bool ret = EvdeRoCorePINVOKE.INetPackagePersistable_loadFromNetPackage(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(Package));
    // A native failure cannot be thrown across the interop boundary, so it is parked in
    // SWIGPendingException and raised here after the call returns. In that case ret is discarded.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool saveToNetPackage(SWIGTYPE_p_INetPkg Package) {
    bool ret = EvdeRoCorePINVOKE.INetPackagePersistable_saveToNetPackage(swigCPtr, SWIGTYPE_p_INetPkg.getCPtr(Package));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
