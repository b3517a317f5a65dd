/*
 * Upgrade preview values are stored in a native object and read or written through
 * EvdeRoCorePINVOKE accessors on every property access. Level and experience fields are unsigned,
 * while ConsumedCoin is a signed int, so a negative coin value can be stored.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CardUpgradePreviewInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, the wrapper borrows the pointer and never deletes it.
  /// </summary>
  internal CardUpgradePreviewInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CardUpgradePreviewInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CardUpgradePreviewInfo() {
    Dispose();
  }

  /// <summary>
  /// GC.SuppressFinalize stops the finalizer from running after an explicit call. Ownership is also
  /// dropped before the delete call, so a repeated call skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CardUpgradePreviewInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ushort UpgradedLevel {
    set {
      EvdeRoCorePINVOKE.CardUpgradePreviewInfo_UpgradedLevel_set(swigCPtr, value);
    } 
    get {
      ushort ret = EvdeRoCorePINVOKE.CardUpgradePreviewInfo_UpgradedLevel_get(swigCPtr);
      return ret;
    } 
  }

  public float UpgradedHP {
    set {
      EvdeRoCorePINVOKE.CardUpgradePreviewInfo_UpgradedHP_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CardUpgradePreviewInfo_UpgradedHP_get(swigCPtr);
      return ret;
    } 
  }

  public float UpgradedAttack {
    set {
      EvdeRoCorePINVOKE.CardUpgradePreviewInfo_UpgradedAttack_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CardUpgradePreviewInfo_UpgradedAttack_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The uint range is 0 to 4294967295. A negative int needs an explicit cast, which wraps in an
  /// unchecked context: for example, -1 becomes 4294967295.
  /// </summary>
  public uint TakenExp {
    set {
      EvdeRoCorePINVOKE.CardUpgradePreviewInfo_TakenExp_set(swigCPtr, value);
    } 
    get {
      uint ret = EvdeRoCorePINVOKE.CardUpgradePreviewInfo_TakenExp_get(swigCPtr);
      return ret;
    } 
  }

  public uint NeedExpForFullLevel {
    set {
      EvdeRoCorePINVOKE.CardUpgradePreviewInfo_NeedExpForFullLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = EvdeRoCorePINVOKE.CardUpgradePreviewInfo_NeedExpForFullLevel_get(swigCPtr);
      return ret;
    } 
  }

  public int ConsumedCoin {
    set {
      EvdeRoCorePINVOKE.CardUpgradePreviewInfo_ConsumedCoin_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.CardUpgradePreviewInfo_ConsumedCoin_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The new native object belongs to this wrapper, so disposing it passes the pointer to
  /// delete_CardUpgradePreviewInfo once and then zeroes the handle.
  /// </summary>
  public CardUpgradePreviewInfo() : this(EvdeRoCorePINVOKE.new_CardUpgradePreviewInfo(), true) {
  }

}

}
