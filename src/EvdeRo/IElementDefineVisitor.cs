/*
 * Wraps a native visitor whose onAccept receives one element define at a time.
 * IElementDefineLibrary.iterator passes this object's pointer to the native side. Only an internal
 * constructor exists, so these wrappers come from existing pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

public class IElementDefineVisitor : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IElementDefineVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IElementDefineVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementDefineVisitor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementDefineVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public virtual bool onAccept(IElementDefine ElementDefine) {
    // The native result is returned only after any pending native exception has been rethrown.
    bool ret = EvdeRoCorePINVOKE.IElementDefineVisitor_onAccept(swigCPtr, IElementDefine.getCPtr(ElementDefine));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
