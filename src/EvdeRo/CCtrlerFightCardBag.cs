/*
 * Fronts a native fight card bag. Callers read the fighting cards by index up to getFightCount,
 * query an empty position and a cost count, call submit, and attach or detach
 * IFightCardBagListener objects for native callbacks.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerFightCardBag : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerFightCardBag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerFightCardBag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerFightCardBag() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerFightCardBag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getFightCount() {
    int ret = EvdeRoCorePINVOKE.CCtrlerFightCardBag_getFightCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null; other results are non-owning IEntity wrappers. Index goes to native
  /// code without a managed range check.
  /// </summary>
  public virtual IEntity getFightEntity(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerFightCardBag_getFightEntity(swigCPtr, Index);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual int getEmptyPos() {
    int ret = EvdeRoCorePINVOKE.CCtrlerFightCardBag_getEmptyPos(swigCPtr);
    return ret;
  }

  public virtual int getCostCount() {
    int ret = EvdeRoCorePINVOKE.CCtrlerFightCardBag_getCostCount(swigCPtr);
    return ret;
  }

  public virtual void submit() {
    EvdeRoCorePINVOKE.CCtrlerFightCardBag_submit(swigCPtr);
  }

  /// <summary>
  /// Only the listener's native handle is passed, and a null listener passes a zero handle. If an
  /// owning listener wrapper is finalized, its Dispose deletes the native listener, so keep it
  /// referenced until it is unregistered.
  /// </summary>
  public virtual void registListener(IFightCardBagListener pListener) {
    EvdeRoCorePINVOKE.CCtrlerFightCardBag_registListener(swigCPtr, IFightCardBagListener.getCPtr(pListener));
  }

  public virtual void unregistListener(IFightCardBagListener pListener) {
    EvdeRoCorePINVOKE.CCtrlerFightCardBag_unregistListener(swigCPtr, IFightCardBagListener.getCPtr(pListener));
  }

}

}
