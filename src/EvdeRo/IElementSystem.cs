/*
 * Wraps the native element system. It is initialised with a factory and an editor-mode flag, then
 * hands out its factory and define library. clear and isEditorMode forward directly.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

public class IElementSystem : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IElementSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IElementSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementSystem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public virtual void init(IElementFactory pFactory, bool IsEditorMode) {
    // pFactory is passed by pointer only, and the managed wrapper's own ownership flag is left
    // unchanged.
    EvdeRoCorePINVOKE.IElementSystem_init(swigCPtr, IElementFactory.getCPtr(pFactory), IsEditorMode);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.IElementSystem_clear(swigCPtr);
  }

  public virtual bool isEditorMode() {
    bool ret = EvdeRoCorePINVOKE.IElementSystem_isEditorMode(swigCPtr);
    return ret;
  }

  public virtual IElementFactory getFactory() {
    // Each call builds a new non-owning wrapper around the returned pointer with no null check. A
    // zero pointer therefore yields a wrapper with a zero handle rather than null.
    IElementFactory ret = new IElementFactory(EvdeRoCorePINVOKE.IElementSystem_getFactory(swigCPtr), false);
    return ret;
  }

  public virtual IElementDefineLibrary getDefineLibrary() {
    IElementDefineLibrary ret = new IElementDefineLibrary(EvdeRoCorePINVOKE.IElementSystem_getDefineLibrary(swigCPtr), false);
    return ret;
  }
}
}
