/*
 * Wraps a native element-define library in a managed object and forwards each call through
 * EvdeRoCorePINVOKE using the stored handle. Lookups and additions by name return non-owning
 * IElementDefine wrappers, or null. Iteration passes a visitor's pointer to the native side, and
 * listeners are attached by their native pointers. When a native call leaves SWIGPendingException
 * pending, that exception is rethrown here after the call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

public class IElementDefineLibrary : IStrKeyValueContainerPersist {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by IElementDefineLibrary_SWIGUpcast, while this
  /// class keeps the unconverted cPtr for its own calls. HandleRef keeps this wrapper reachable
  /// until each native call completes, so the finalizer cannot run during a call.
  /// </summary>
  internal IElementDefineLibrary(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IElementDefineLibrary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IElementDefineLibrary obj) {
    // A null wrapper becomes a zero pointer, so the native side receives a null pointer instead of
    // a NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementDefineLibrary() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete, then zeroing the handle, makes any repeat call
  /// (including the finalizer's) skip the delete. Native memory is freed only when this wrapper was
  /// created as its owner.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementDefineLibrary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual int getElementDefineCount() {
    int ret = EvdeRoCorePINVOKE.IElementDefineLibrary_getElementDefineCount(swigCPtr);
    return ret;
  }

  public virtual IElementDefine getElementDefine(string ElementDefineName) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementDefineLibrary_getElementDefine(swigCPtr, ElementDefineName);
    // The returned wrapper is built with ownership false, so disposing it does not delete the
    // native define. A zero pointer maps to null.
    IElementDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementDefine(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IElementDefine addElementDefine(string ElementDefineName) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementDefineLibrary_addElementDefine(swigCPtr, ElementDefineName);
    IElementDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementDefine(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void removeElementDefine(string ElementDefineName) {
    EvdeRoCorePINVOKE.IElementDefineLibrary_removeElementDefine(swigCPtr, ElementDefineName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool iterator(IElementDefineVisitor Visitor) {
    bool ret = EvdeRoCorePINVOKE.IElementDefineLibrary_iterator(swigCPtr, IElementDefineVisitor.getCPtr(Visitor));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.IElementDefineLibrary_clear(swigCPtr);
  }

  public virtual void loadFromString(string Data) {
    EvdeRoCorePINVOKE.IElementDefineLibrary_loadFromString(swigCPtr, Data);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void registerListener(IElementDefineLibraryListener pListener) {
    EvdeRoCorePINVOKE.IElementDefineLibrary_registerListener(swigCPtr, IElementDefineLibraryListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IElementDefineLibraryListener pListener) {
    EvdeRoCorePINVOKE.IElementDefineLibrary_unregisterListener(swigCPtr, IElementDefineLibraryListener.getCPtr(pListener));
  }

}
}
