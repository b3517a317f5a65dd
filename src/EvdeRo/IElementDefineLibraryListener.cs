/*
 * Wraps a native listener on the element-define library. Its two callbacks forward the library and
 * the affected define to the native listener as pointers. A listener made with the public
 * constructor owns its native object, which Dispose or the finalizer deletes.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

public class IElementDefineLibraryListener : BaseListener {
  private HandleRef swigCPtr;

  internal IElementDefineLibraryListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IElementDefineLibraryListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native listener and passes true, which makes this wrapper its owner and ties
  /// deleting it to Dispose.
  /// </summary>
  public IElementDefineLibraryListener() : this(EvdeRoCorePINVOKE.new_IElementDefineLibraryListener(), true) {
  }

  internal static HandleRef getCPtr(IElementDefineLibraryListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementDefineLibraryListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementDefineLibraryListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onAfterAddElementDefine(IElementDefineLibrary pElementDefineLibrary, IElementDefine ElementDefine) {
    // Null arguments reach the native side as zero pointers through getCPtr.
    EvdeRoCorePINVOKE.IElementDefineLibraryListener_onAfterAddElementDefine(swigCPtr, IElementDefineLibrary.getCPtr(pElementDefineLibrary), IElementDefine.getCPtr(ElementDefine));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onBeforeRemoveElementDefine(IElementDefineLibrary pElementDefineLibrary, IElementDefine ElementDefine) {
    EvdeRoCorePINVOKE.IElementDefineLibraryListener_onBeforeRemoveElementDefine(swigCPtr, IElementDefineLibrary.getCPtr(pElementDefineLibrary), IElementDefine.getCPtr(ElementDefine));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
