/*
 * Gives read access to a native table of CastleFormItem rows, reached by index or by a total
 * level. getItemIndexByTotalLevel returns only the row's index, while getItemByTotalLevel returns
 * the row itself. Rows are returned as wrappers created with the ownership flag set to true,
 * unlike the non-owning wrappers used by the other getters in these files.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICastleFormTable : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native table.
  /// </summary>
  protected bool swigCMemOwn;

  internal ICastleFormTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICastleFormTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICastleFormTable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICastleFormTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual CastleFormItem getItem(int Index) {
    // The ownership flag is true, so the new CastleFormItem is given ownership of what it wraps;
    // there is no zero check, and indexes are meant to run from 0 to getCount() - 1.
    CastleFormItem ret = new CastleFormItem(EvdeRoCorePINVOKE.ICastleFormTable_getItem(swigCPtr, Index), true);
    return ret;
  }

  public virtual int getItemIndexByTotalLevel(int TotalLevel) {
    // The int index returned can be passed to getItem to read the same row as getItemByTotalLevel.
    int ret = EvdeRoCorePINVOKE.ICastleFormTable_getItemIndexByTotalLevel(swigCPtr, TotalLevel);
    return ret;
  }

  public virtual CastleFormItem getItemByTotalLevel(int TotalLevel) {
    CastleFormItem ret = new CastleFormItem(EvdeRoCorePINVOKE.ICastleFormTable_getItemByTotalLevel(swigCPtr, TotalLevel), true);
    return ret;
  }

  public virtual int getCount() {
    int ret = EvdeRoCorePINVOKE.ICastleFormTable_getCount(swigCPtr);
    return ret;
  }

}

}
