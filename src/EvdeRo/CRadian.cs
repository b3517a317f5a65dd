/*
 * Wraps a native angle object behind a handle: the public constructors create the native object
 * and own it, the three value methods read it through native calls, and Dispose or the finalizer
 * frees it at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class CRadian : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable while a native call
  /// is using the pointer; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CRadian(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public CRadian(float r) : this(EvdeRoCorePINVOKE.new_CRadian__SWIG_0(r), true) {
  }

  public CRadian() : this(EvdeRoCorePINVOKE.new_CRadian__SWIG_1(), true) {
  }

  public CRadian(SWIGTYPE_p_CDegree d) : this(EvdeRoCorePINVOKE.new_CRadian__SWIG_2(SWIGTYPE_p_CDegree.getCPtr(d)), true) {
    // The native constructor records an error instead of throwing across the boundary; this check
    // rethrows it here, so a failed conversion from d surfaces as a managed exception.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(CRadian obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CRadian() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CRadian(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float valueDegrees() {
    float ret = EvdeRoCorePINVOKE.CRadian_valueDegrees(swigCPtr);
    return ret;
  }

  public float valueRadians() {
    float ret = EvdeRoCorePINVOKE.CRadian_valueRadians(swigCPtr);
    return ret;
  }

  public float valueAngleUnits() {
    float ret = EvdeRoCorePINVOKE.CRadian_valueAngleUnits(swigCPtr);
    return ret;
  }

}

}
