/*
 * Reads a player's remaining activity allowances from a native controller: trade times, equipment
 * rent times and, per activity id, APVE entry times.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CCtrlerPlayerActivityRecord : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCtrlerPlayerActivityRecord(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCtrlerPlayerActivityRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCtrlerPlayerActivityRecord() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CCtrlerPlayerActivityRecord(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every getter calls native code afresh and caches nothing, so repeated reads reflect native
  /// changes.
  /// </summary>
  public virtual int getRemainderTradeTimes() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerActivityRecord_getRemainderTradeTimes(swigCPtr);
    return ret;
  }

  public virtual int getRemainderEquipRentTimes() {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerActivityRecord_getRemainderEquipRentTimes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ActivityId is passed to native code unchecked. The wrapper adds no lookup or default, so what
  /// an unknown id returns is decided natively.
  /// </summary>
  public virtual int getRemainderAPVEEnterTimers(int ActivityId) {
    int ret = EvdeRoCorePINVOKE.CCtrlerPlayerActivityRecord_getRemainderAPVEEnterTimers(swigCPtr, ActivityId);
    return ret;
  }

}

}
