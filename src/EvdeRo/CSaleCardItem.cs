/*
 * Wraps a native item object and forwards every getter to a native call on the held handle.
 * loadData fills the item from an index and a key-value container. The card id and entity come
 * back as borrowed wrappers that never free the native objects they point to.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class CSaleCardItem : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must delete the native item; CSaleCardItems.getItem builds items with
  /// false, so those wrappers never delete what they point to.
  /// </summary>
  protected bool swigCMemOwn;

  internal CSaleCardItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public CSaleCardItem() : this(EvdeRoCorePINVOKE.new_CSaleCardItem(), true) {
  }

  internal static HandleRef getCPtr(CSaleCardItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSaleCardItem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CSaleCardItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int getUserId() {
    int ret = EvdeRoCorePINVOKE.CSaleCardItem_getUserId(swigCPtr);
    return ret;
  }

  public string getComponentName() {
    string ret = EvdeRoCorePINVOKE.CSaleCardItem_getComponentName(swigCPtr);
    return ret;
  }

  public int getProice() {
    int ret = EvdeRoCorePINVOKE.CSaleCardItem_getProice(swigCPtr);
    return ret;
  }

  public int getIndex() {
    int ret = EvdeRoCorePINVOKE.CSaleCardItem_getIndex(swigCPtr);
    return ret;
  }

  public IUniqueId getCardUniqueId() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CSaleCardItem_getCardUniqueId(swigCPtr);
    // A zero pointer maps to null; otherwise the wrapper is built with ownership false, so
    // disposing it only clears its own handle and leaves the native id in place.
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public IEntity getCardEntity() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CSaleCardItem_getCardEntity(swigCPtr);
    // Same borrowing rule as the id: each call builds a fresh non-owning wrapper around whatever
    // pointer the native side returns.
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public void loadData(int Index, IStrKeyValueContainer pData) {
    // A null pData is sent through getCPtr as a zero handle rather than throwing on the managed
    // side.
    EvdeRoCorePINVOKE.CSaleCardItem_loadData(swigCPtr, Index, IStrKeyValueContainer.getCPtr(pData));
  }

}

}
