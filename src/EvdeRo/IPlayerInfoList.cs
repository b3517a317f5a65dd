/*
 * Wraps a native list of player records, read by index through getItem with getCount giving the
 * size. Dispose deletes the native list only when this wrapper owns it, and at most once.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IPlayerInfoList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPlayerInfoList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPlayerInfoList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPlayerInfoList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IPlayerInfoList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Always returns a new non-owning PlayerInfo and never null, even for a zero pointer; Index is
  /// not range-checked here.
  /// </summary>
  public virtual PlayerInfo getItem(int Index) {
    PlayerInfo ret = new PlayerInfo(EvdeRoCorePINVOKE.IPlayerInfoList_getItem(swigCPtr, Index), false);
    return ret;
  }

  public virtual int getCount() {
    int ret = EvdeRoCorePINVOKE.IPlayerInfoList_getCount(swigCPtr);
    return ret;
  }

}

}
