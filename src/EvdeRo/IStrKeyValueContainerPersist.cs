/*
 * Wraps a native object that saves its state into, or loads it from, a string-keyed container,
 * passing both native handles straight through. There is only an internal constructor and no
 * delegates are registered. An override of saveToValues or loadFromValues is therefore reached
 * only by managed callers.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IStrKeyValueContainerPersist : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IStrKeyValueContainerPersist(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IStrKeyValueContainerPersist obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStrKeyValueContainerPersist() {
    Dispose();
  }

  /// <summary>
  /// Frees the native object only when owned, then zeroes the handle so later calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IStrKeyValueContainerPersist(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void saveToValues(IStrKeyValueContainer pValues) {
    EvdeRoCorePINVOKE.IStrKeyValueContainerPersist_saveToValues(swigCPtr, IStrKeyValueContainer.getCPtr(pValues));
  }

  public virtual void loadFromValues(IStrKeyValueContainer pValues) {
    EvdeRoCorePINVOKE.IStrKeyValueContainerPersist_loadFromValues(swigCPtr, IStrKeyValueContainer.getCPtr(pValues));
  }

}

}
