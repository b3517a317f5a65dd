/*
 * Wraps a native card upgrader. It gets and sets a target card id, and adds, removes, counts,
 * reads by index and clears a list of stuff card ids. It also reads a native maximum for that
 * list, and exposes preview, which fills a CardUpgradePreviewInfo, and upgrade, each returning an
 * int. Ids read back are wrapped without ownership, and zero pointers become null.
 * ICardUpgraderListener objects can be registered and unregistered.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardUpgrader : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native upgrader.
  /// </summary>
  protected bool swigCMemOwn;

  internal ICardUpgrader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICardUpgrader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardUpgrader() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardUpgrader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IUniqueId getTargetCardId() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICardUpgrader_getTargetCardId(swigCPtr);
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public virtual void setTargetCardId(IUniqueId pTargetCardId) {
    // A null id is sent as a zero pointer via IUniqueId.getCPtr.
    EvdeRoCorePINVOKE.ICardUpgrader_setTargetCardId(swigCPtr, IUniqueId.getCPtr(pTargetCardId));
  }

  public virtual void addStuffCardId(IUniqueId pStuffCardId) {
    // Only the id's native pointer is passed; the managed IUniqueId is not kept by this wrapper.
    EvdeRoCorePINVOKE.ICardUpgrader_addStuffCardId(swigCPtr, IUniqueId.getCPtr(pStuffCardId));
  }

  public virtual void removeStuffCardId(IUniqueId pStuffCardId) {
    EvdeRoCorePINVOKE.ICardUpgrader_removeStuffCardId(swigCPtr, IUniqueId.getCPtr(pStuffCardId));
  }

  public virtual int getStuffCardIdCount() {
    int ret = EvdeRoCorePINVOKE.ICardUpgrader_getStuffCardIdCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The maximum is read from native code; this wrapper does not compare it with
  /// getStuffCardIdCount before addStuffCardId.
  /// </summary>
  public virtual int getMaxStuffCardIdCount() {
    int ret = EvdeRoCorePINVOKE.ICardUpgrader_getMaxStuffCardIdCount(swigCPtr);
    return ret;
  }

  public virtual IUniqueId getStuffCardId(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICardUpgrader_getStuffCardId(swigCPtr, Index);
    // A zero pointer becomes null; other ids are wrapped without ownership, so disposing them
    // leaves the native id alone.
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public virtual void clearStuffCardIds() {
    EvdeRoCorePINVOKE.ICardUpgrader_clearStuffCardIds(swigCPtr);
  }

  public virtual int preview(CardUpgradePreviewInfo Info) {
    int ret = EvdeRoCorePINVOKE.ICardUpgrader_preview(swigCPtr, CardUpgradePreviewInfo.getCPtr(Info));
    // A pending native exception is rethrown after the int is read, so the caller gets either the
    // exception or the code, never both.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int upgrade() {
    // Unlike preview, upgrade has no pending-exception check, so its outcome reaches the caller
    // only as the returned int.
    int ret = EvdeRoCorePINVOKE.ICardUpgrader_upgrade(swigCPtr);
    return ret;
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.ICardUpgrader_reset(swigCPtr);
  }

  public virtual void registerListener(ICardUpgraderListener pListener) {
    EvdeRoCorePINVOKE.ICardUpgrader_registerListener(swigCPtr, ICardUpgraderListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(ICardUpgraderListener pListener) {
    EvdeRoCorePINVOKE.ICardUpgrader_unregisterListener(swigCPtr, ICardUpgraderListener.getCPtr(pListener));
  }
}

}
