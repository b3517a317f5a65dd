/*
 * Wraps a native visitor taken by one IEntity.iterator overload; onAccept forwards the instance
 * name and define pointer to the native object and rethrows any pending native error.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
  public class IEntityDefineVisitor : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Only when true does Dispose call delete_IEntityDefineVisitor, and it is cleared first so the
    /// delete happens at most once.
    /// </summary>
    protected bool swigCMemOwn;

    internal IEntityDefineVisitor(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IEntityDefineVisitor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IEntityDefineVisitor() {
      Dispose();
    }

    public virtual void Dispose() {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IEntityDefineVisitor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual bool onAccept(string InstanceName, IElementDefine pDefine) {
      bool ret = EvdeRoCorePINVOKE.IEntityDefineVisitor_onAccept(swigCPtr, InstanceName, IElementDefine.getCPtr(pDefine));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
