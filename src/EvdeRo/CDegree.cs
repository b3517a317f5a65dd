/*
 * Wraps a native object by pointer, forwarding construction, value reads and deletion to
 * EvdeRoCorePINVOKE. Public constructors take ownership, so Dispose, also run by the finalizer,
 * deletes the native object once; the internal constructor may wrap a pointer it does not own.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CDegree : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CDegree(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public CDegree(float d) : this(EvdeRoCorePINVOKE.new_CDegree__SWIG_0(d), true) {
  }

  public CDegree() : this(EvdeRoCorePINVOKE.new_CDegree__SWIG_1(), true) {
  }

  /// <summary>
  /// An exception recorded during the native call is rethrown here.
  /// </summary>
  public CDegree(CRadian r) : this(EvdeRoCorePINVOKE.new_CDegree__SWIG_2(CRadian.getCPtr(r)), true) {
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(CDegree obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDegree() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deletion, so a repeated Dispose cannot delete again.
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CDegree(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float valueDegrees() {
    float ret = EvdeRoCorePINVOKE.CDegree_valueDegrees(swigCPtr);
    return ret;
  }

  public float valueRadians() {
    float ret = EvdeRoCorePINVOKE.CDegree_valueRadians(swigCPtr);
    return ret;
  }

  public float valueAngleUnits() {
    float ret = EvdeRoCorePINVOKE.CDegree_valueAngleUnits(swigCPtr);
    return ret;
  }

}

}
