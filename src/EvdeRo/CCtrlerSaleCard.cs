/*
 * Reads one sale entry through a native pointer: its unique id, its card entity and its price.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerSaleCard : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerSaleCard(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerSaleCard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerSaleCard() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerSaleCard(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The id and entity wrappers are created without ownership, so they only borrow native objects.
  /// Each is null when the native call returns a zero pointer.
  /// </summary>
  public virtual IUniqueId getUniqueId() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerSaleCard_getUniqueId(swigCPtr);
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public virtual IEntity getCardEntity() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CCtrlerSaleCard_getCardEntity(swigCPtr);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The price is passed through unchanged from native code, with no range check applied here.
  /// </summary>
  public virtual int getPrice() {
    int ret = EvdeRoCorePINVOKE.CCtrlerSaleCard_getPrice(swigCPtr);
    return ret;
  }

}

}
