/*
 * Wraps a native object that copies state into, or restores it from, an IIntKeyValueContainer,
 * through two forwarding calls.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {


public class IIntKeyValueContainerPersist : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IIntKeyValueContainerPersist(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IIntKeyValueContainerPersist obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIntKeyValueContainerPersist() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned; repeated calls are harmless.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IIntKeyValueContainerPersist(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes the container's native pointer, or zero when pValues is null.
  /// </summary>
  public virtual void saveToIntContainer(IIntKeyValueContainer pValues) {
    EvdeRoCorePINVOKE.IIntKeyValueContainerPersist_saveToIntContainer(swigCPtr, IIntKeyValueContainer.getCPtr(pValues));
  }

  public virtual void loadFromIntContainer(IIntKeyValueContainer pValues) {
    EvdeRoCorePINVOKE.IIntKeyValueContainerPersist_loadFromIntContainer(swigCPtr, IIntKeyValueContainer.getCPtr(pValues));
  }

}

}
