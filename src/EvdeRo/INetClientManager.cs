/*
 * Wraps a native manager that starts and stops client handling, creates clients by integer id,
 * looks them up and destroys them. Clients come back as non-owning INetClient wrappers, so
 * disposing one never deletes the native client.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetClientManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetClientManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetClientManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetClientManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetClientManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void start() {
    EvdeRoCorePINVOKE.INetClientManager_start(swigCPtr);
  }

  public virtual void stop() {
    EvdeRoCorePINVOKE.INetClientManager_stop(swigCPtr);
  }

  public virtual SWIGTYPE_p_EvdeRoCommon__ILock getLock() {
    SWIGTYPE_p_EvdeRoCommon__ILock ret = new SWIGTYPE_p_EvdeRoCommon__ILock(EvdeRoCorePINVOKE.INetClientManager_getLock(swigCPtr), false);
    return ret;
  }

  public virtual INetClient createClient(int Id) {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetClientManager_createClient(swigCPtr, Id);
    // A zero pointer becomes null. Ownership false means Dispose on the returned client only
    // clears its handle.
    INetClient ret = (cPtr == IntPtr.Zero) ? null : new INetClient(cPtr, false);
    return ret;
  }

  public virtual INetClient getClientById(int Id) {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetClientManager_getClientById(swigCPtr, Id);
    // Each call builds a new wrapper, so two lookups of the same id give distinct C# objects that
    // differ by reference.
    INetClient ret = (cPtr == IntPtr.Zero) ? null : new INetClient(cPtr, false);
    return ret;
  }

  public virtual void destoryClient(INetClient pClient) {
    // After this call, existing INetClient wrappers for the client still hold the old pointer.
    EvdeRoCorePINVOKE.INetClientManager_destoryClient(swigCPtr, INetClient.getCPtr(pClient));
  }

  public virtual void run() {
    EvdeRoCorePINVOKE.INetClientManager_run(swigCPtr);
  }

}

}
