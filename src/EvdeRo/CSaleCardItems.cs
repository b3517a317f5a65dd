/*
 * Wraps a native collection of items. update, remove and _addItem change it through native calls
 * that take key-value containers or ids, and isNeedRefresh reports a native flag. getCount and
 * getItem read the collection, handing each item out as a non-owning CSaleCardItem.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class CSaleCardItems : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CSaleCardItems(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public CSaleCardItems() : this(EvdeRoCorePINVOKE.new_CSaleCardItems(), true) {
  }

  internal static HandleRef getCPtr(CSaleCardItems obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSaleCardItems() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CSaleCardItems(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool isNeedRefresh() {
    bool ret = EvdeRoCorePINVOKE.CSaleCardItems_isNeedRefresh(swigCPtr);
    return ret;
  }

  public void remove(IUniqueId pUniqueId) {
    // A null pUniqueId becomes a zero handle via getCPtr and is passed on unchanged.
    EvdeRoCorePINVOKE.CSaleCardItems_remove(swigCPtr, IUniqueId.getCPtr(pUniqueId));
  }

  public void update(IStrKeyValueContainer pData) {
    EvdeRoCorePINVOKE.CSaleCardItems_update(swigCPtr, IStrKeyValueContainer.getCPtr(pData));
  }

  public int getCount() {
    int ret = EvdeRoCorePINVOKE.CSaleCardItems_getCount(swigCPtr);
    return ret;
  }

  public CSaleCardItem getItem(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.CSaleCardItems_getItem(swigCPtr, Index);
    // Items are borrowed: ownership false means disposing the returned wrapper never deletes the
    // native item. Each call builds a new wrapper around the same pointer, and a zero pointer
    // becomes null.
    CSaleCardItem ret = (cPtr == IntPtr.Zero) ? null : new CSaleCardItem(cPtr, false);
    return ret;
  }

  public void _addItem(IStrKeyValueContainer pData, int Index) {
    // Argument order here is container then index, the reverse of CSaleCardItem.loadData.
    EvdeRoCorePINVOKE.CSaleCardItems__addItem(swigCPtr, IStrKeyValueContainer.getCPtr(pData), Index);
  }

}

}
