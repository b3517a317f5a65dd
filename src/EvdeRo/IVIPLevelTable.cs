/*
 * Read-only access to a native VIP level table: per-level items, level bounds, the minimum score
 * to become VIP, and score-to-level lookup. Each method forwards the stored handle and returns the
 * native value.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IVIPLevelTable : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only for wrappers that must delete the native table; IVIPSystem.getVIPLevelTable builds
  /// its wrappers with false.
  /// </summary>
  protected bool swigCMemOwn;

  internal IVIPLevelTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IVIPLevelTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVIPLevelTable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IVIPLevelTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// No range check is made here; getMinVIPLevel and getMaxVIPLevel give the bounds. The pointer is
  /// always wrapped, even when zero, and the wrapper does not own the item.
  /// </summary>
  public virtual VIPLevelItem getItem(int VIPLevel) {
    VIPLevelItem ret = new VIPLevelItem(EvdeRoCorePINVOKE.IVIPLevelTable_getItem(swigCPtr, VIPLevel), false);
    return ret;
  }

  public virtual int getNoneVIPLevel() {
    int ret = EvdeRoCorePINVOKE.IVIPLevelTable_getNoneVIPLevel(swigCPtr);
    return ret;
  }

  public virtual int getMinVIPLevel() {
    int ret = EvdeRoCorePINVOKE.IVIPLevelTable_getMinVIPLevel(swigCPtr);
    return ret;
  }

  public virtual int getMaxVIPLevel() {
    int ret = EvdeRoCorePINVOKE.IVIPLevelTable_getMaxVIPLevel(swigCPtr);
    return ret;
  }

  public virtual int getBecomeVIPMinScore() {
    int ret = EvdeRoCorePINVOKE.IVIPLevelTable_getBecomeVIPMinScore(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The score passes through unchanged, and the level comes entirely from native code.
  /// </summary>
  public virtual int getVIPLevelByScore(int Score) {
    int ret = EvdeRoCorePINVOKE.IVIPLevelTable_getVIPLevelByScore(swigCPtr, Score);
    return ret;
  }

}

}
