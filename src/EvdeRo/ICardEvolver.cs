/*
 * Wraps a native card-evolve object: each method forwards to an EvdeRoCorePINVOKE entry point with
 * the stored handle and converts the result back to managed types. Card ids and stuff card info
 * are returned as wrappers created without ownership, so disposing them leaves the native data
 * alone. preview is the only call here that rethrows an exception left pending by the native side.
 * Listeners are ICardEvolverListener objects passed by their native pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardEvolver : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be collected while a
  /// native call is still using the pointer; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared before the delete, so a later
  /// Dispose or the finalizer cannot delete the same object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal ICardEvolver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICardEvolver obj) {
    // A null wrapper becomes a zero handle, which is how native calls receive a missing argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardEvolver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object is already disposed, so a repeated call only reaches
      // SuppressFinalize.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardEvolver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IUniqueId getTargetCardId() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICardEvolver_getTargetCardId(swigCPtr);
    // A zero pointer becomes null; otherwise the id is wrapped with ownership false, so disposing
    // the id does not free the native id.
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public virtual void setTargetCardId(IUniqueId pTargetCardId) {
    EvdeRoCorePINVOKE.ICardEvolver_setTargetCardId(swigCPtr, IUniqueId.getCPtr(pTargetCardId));
  }

  public virtual int getStuffCardInfoCount() {
    int ret = EvdeRoCorePINVOKE.ICardEvolver_getStuffCardInfoCount(swigCPtr);
    return ret;
  }

  public virtual StuffCardInfo getStuffCardInfo(int Index) {
    // Unlike getTargetCardId, there is no zero check, and the wrapper is always created without
    // ownership; valid indexes run from 0 to getStuffCardInfoCount() - 1.
    StuffCardInfo ret = new StuffCardInfo(EvdeRoCorePINVOKE.ICardEvolver_getStuffCardInfo(swigCPtr, Index), false);
    return ret;
  }

  public virtual bool isOverCostAndQuitFighting() {
    bool ret = EvdeRoCorePINVOKE.ICardEvolver_isOverCostAndQuitFighting(swigCPtr);
    return ret;
  }

  public virtual int preview(CardEvolvePreviewInfo Info) {
    int ret = EvdeRoCorePINVOKE.ICardEvolver_preview(swigCPtr, CardEvolvePreviewInfo.getCPtr(Info));
    // The native call can leave an exception pending instead of failing outright; it is rethrown
    // here after the int is read, so the caller never sees that int.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int evolve() {
    int ret = EvdeRoCorePINVOKE.ICardEvolver_evolve(swigCPtr);
    return ret;
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.ICardEvolver_reset(swigCPtr);
  }

  public virtual bool hasEvolveRelation(IUniqueId pTargetCardId) {
    bool ret = EvdeRoCorePINVOKE.ICardEvolver_hasEvolveRelation(swigCPtr, IUniqueId.getCPtr(pTargetCardId));
    return ret;
  }

  public virtual bool isStuffCardComplete(IUniqueId pTargetCardId) {
    bool ret = EvdeRoCorePINVOKE.ICardEvolver_isStuffCardComplete(swigCPtr, IUniqueId.getCPtr(pTargetCardId));
    return ret;
  }

  public virtual void registerListener(ICardEvolverListener pListener) {
    EvdeRoCorePINVOKE.ICardEvolver_registerListener(swigCPtr, ICardEvolverListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(ICardEvolverListener pListener) {
    EvdeRoCorePINVOKE.ICardEvolver_unregisterListener(swigCPtr, ICardEvolverListener.getCPtr(pListener));
  }
}

}
