/*
 * Wraps a native controller that exposes a name, initialization state, a periodic update, and
 * accessors for its property container, definition and entity. It has no public constructor, so
 * wrappers are built internally from a pointer and an ownership flag. Dispose deletes the native
 * controller only while that flag is set, clearing the flag first and then zeroing the handle.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICtrler : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ICtrler(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ICtrler obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ICtrler() {
        Dispose();
    }

    public virtual void Dispose() {
        lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_ICtrler(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        }
    }

  public virtual string getName() {
    string ret = EvdeRoCorePINVOKE.ICtrler_getName(swigCPtr);
    return ret;
  }

  public virtual bool init() {
    // The success flag comes straight from the native init; IsInited queries that state separately
    // and does not track it in managed code.
    bool ret = EvdeRoCorePINVOKE.ICtrler_init(swigCPtr);
    return ret;
  }

  public virtual bool IsInited() {
    bool ret = EvdeRoCorePINVOKE.ICtrler_IsInited(swigCPtr);
    return ret;
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.ICtrler_clear(swigCPtr);
  }

  /// <summary>
  /// Elapse is passed through unchanged as an int, and the uint result is returned exactly as the
  /// native call produced it.
  /// </summary>
  public virtual uint update(int Elapse) {
    uint ret = EvdeRoCorePINVOKE.ICtrler_update(swigCPtr, Elapse);
    return ret;
  }

  public virtual IStrKeyValueContainer getProperty() {
    // Zero-checked, so this returns null when there is no property container.
    IntPtr cPtr = EvdeRoCorePINVOKE.ICtrler_getProperty(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual IElementDefine getDefine() {
    // No zero check here or in getEntity, so both always return a wrapper object, possibly holding
    // a zero pointer.
    IElementDefine ret = new IElementDefine(EvdeRoCorePINVOKE.ICtrler_getDefine(swigCPtr), false);
    return ret;
  }

  public virtual IEntity getEntity() {
    IEntity ret = new IEntity(EvdeRoCorePINVOKE.ICtrler_getEntity(swigCPtr), false);
    return ret;
  }

}

}
