/*
 * Wraps a native manager for key-value containers. init takes a container count, create methods
 * return string-keyed or int-keyed containers, destroy methods hand them back, and clear forwards
 * with no arguments. Containers it returns do not own their native objects, so disposing one frees
 * nothing.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IValueContainerManager : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only when this wrapper must delete the native manager.
  /// </summary>
  protected bool swigCMemOwn;

  internal IValueContainerManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IValueContainerManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IValueContainerManager() {
    Dispose();
  }

  /// <summary>
  /// Deletes only when owned; zeroing the handle makes later calls send a null pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IValueContainerManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init(int ContainerCount) {
    EvdeRoCorePINVOKE.IValueContainerManager_init(swigCPtr, ContainerCount);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.IValueContainerManager_clear(swigCPtr);
  }

  /// <summary>
  /// A zero pointer yields null. The container is built with false, so destroyStrKeyContainer is
  /// the way to pass it back to native code.
  /// </summary>
  public virtual IStrKeyValueContainer createStrKeyContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IValueContainerManager_createStrKeyContainer(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same pattern as createStrKeyContainer, for integer keys.
  /// </summary>
  public virtual IIntKeyValueContainer createIntKeyContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IValueContainerManager_createIntKeyContainer(swigCPtr);
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A null container is sent as a zero pointer. The wrapper keeps its old pointer afterward,
  /// because getCPtr does not reset it.
  /// </summary>
  public virtual void destroyStrKeyContainer(IStrKeyValueContainer pContainer) {
    EvdeRoCorePINVOKE.IValueContainerManager_destroyStrKeyContainer(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer));
  }

  public virtual void destroyIntKeyContainer(IIntKeyValueContainer pContainer) {
    EvdeRoCorePINVOKE.IValueContainerManager_destroyIntKeyContainer(swigCPtr, IIntKeyValueContainer.getCPtr(pContainer));
  }

}

}
