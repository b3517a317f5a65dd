/*
 * Wraps a native two-component float vector. The constructors create and own the native object, x
 * and y read and write its fields through native setters and getters, and the math methods forward
 * to native calls. Methods that return a new vector hand back an owned wrapper the caller should
 * dispose, while ptr and the static constants return non-owning wrappers. Calls that take another
 * vector check for a pending native error afterwards and rethrow it.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class CVector2 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector: true for the constructors and for
  /// value-returning methods, false for wrappers around constants or pointers handed out by native
  /// code.
  /// </summary>
  protected bool swigCMemOwn;

  internal CVector2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public CVector2() : this(EvdeRoCorePINVOKE.new_CVector2__SWIG_0(), true) {
  }

  public CVector2(float fX, float fY) : this(EvdeRoCorePINVOKE.new_CVector2__SWIG_1(fX, fY), true) {
  }

  public CVector2(float scaler) : this(EvdeRoCorePINVOKE.new_CVector2__SWIG_2(scaler), true) {
  }

  /// <summary>
  /// Takes a native float pointer wrapper; only its handle is passed on, and a null afCoordinate
  /// reaches native code as a zero handle.
  /// </summary>
  public CVector2(SWIGTYPE_p_float afCoordinate) : this(EvdeRoCorePINVOKE.new_CVector2__SWIG_3(SWIGTYPE_p_float.getCPtr(afCoordinate)), true) {
  }

  public CVector2(SWIGTYPE_p_int afCoordinate) : this(EvdeRoCorePINVOKE.new_CVector2__SWIG_4(SWIGTYPE_p_int.getCPtr(afCoordinate)), true) {
  }

  /// <summary>
  /// Lets other wrappers pass this vector to native calls; null becomes a zero handle instead of a
  /// managed exception.
  /// </summary>
  internal static HandleRef getCPtr(CVector2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVector2() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once. On an owning wrapper the first call clears the flag, deletes the
  /// native vector and zeroes the handle; a second call finds the handle zero and only suppresses
  /// finalization. A non-owning wrapper just drops its handle and leaves the native vector alone.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CVector2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float x {
    set {
      // Writes straight into the native field, so the change is seen through every wrapper holding
      // the same pointer.
      EvdeRoCorePINVOKE.CVector2_x_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CVector2_x_get(swigCPtr);
      return ret;
    } 
  }

  public float y {
    set {
      EvdeRoCorePINVOKE.CVector2_y_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CVector2_y_get(swigCPtr);
      return ret;
    } 
  }

  public void swap(CVector2 other) {
    EvdeRoCorePINVOKE.CVector2_swap(swigCPtr, CVector2.getCPtr(other));
    // Native code cannot throw into managed code directly; it records the error, and this check
    // rethrows it once the call has returned.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_float ptr() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CVector2_ptr__SWIG_0(swigCPtr);
    // Non-owning: the float pointer is handed out by the native vector and is never freed through
    // this wrapper.
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    return ret;
  }

  public float length() {
    float ret = EvdeRoCorePINVOKE.CVector2_length(swigCPtr);
    return ret;
  }

  public float squaredLength() {
    float ret = EvdeRoCorePINVOKE.CVector2_squaredLength(swigCPtr);
    return ret;
  }

  public float distance(CVector2 rhs) {
    float ret = EvdeRoCorePINVOKE.CVector2_distance(swigCPtr, CVector2.getCPtr(rhs));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float squaredDistance(CVector2 rhs) {
    float ret = EvdeRoCorePINVOKE.CVector2_squaredDistance(swigCPtr, CVector2.getCPtr(rhs));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float dotProduct(CVector2 vec) {
    float ret = EvdeRoCorePINVOKE.CVector2_dotProduct(swigCPtr, CVector2.getCPtr(vec));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float normalise() {
    float ret = EvdeRoCorePINVOKE.CVector2_normalise(swigCPtr);
    return ret;
  }

  public CVector2 midPoint(CVector2 vec) {
    // The native call returns a newly allocated vector, so the wrapper takes ownership; the
    // pending check runs only after the wrapper exists, so if it throws, the finalizer is left to
    // free that result.
    CVector2 ret = new CVector2(EvdeRoCorePINVOKE.CVector2_midPoint(swigCPtr, CVector2.getCPtr(vec)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void makeFloor(CVector2 cmp) {
    EvdeRoCorePINVOKE.CVector2_makeFloor(swigCPtr, CVector2.getCPtr(cmp));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void makeCeil(CVector2 cmp) {
    EvdeRoCorePINVOKE.CVector2_makeCeil(swigCPtr, CVector2.getCPtr(cmp));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVector2 perpendicular() {
    // This takes no vector argument, so no pending-error check follows; the caller owns the
    // returned wrapper.
    CVector2 ret = new CVector2(EvdeRoCorePINVOKE.CVector2_perpendicular(swigCPtr), true);
    return ret;
  }

  public float crossProduct(CVector2 rkVector) {
    float ret = EvdeRoCorePINVOKE.CVector2_crossProduct(swigCPtr, CVector2.getCPtr(rkVector));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVector2 randomDeviant(float angle) {
    // angle is a plain float here, whereas CVector3 takes a CRadian for the same operation.
    CVector2 ret = new CVector2(EvdeRoCorePINVOKE.CVector2_randomDeviant(swigCPtr, angle), true);
    return ret;
  }

  public bool isZeroLength() {
    bool ret = EvdeRoCorePINVOKE.CVector2_isZeroLength(swigCPtr);
    return ret;
  }

  public CVector2 normalisedCopy() {
    CVector2 ret = new CVector2(EvdeRoCorePINVOKE.CVector2_normalisedCopy(swigCPtr), true);
    return ret;
  }

  public CVector2 reflect(CVector2 normal) {
    CVector2 ret = new CVector2(EvdeRoCorePINVOKE.CVector2_reflect(swigCPtr, CVector2.getCPtr(normal)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isNaN() {
    bool ret = EvdeRoCorePINVOKE.CVector2_isNaN(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each read builds a new non-owning wrapper around the same native constant. Disposing one never
  /// deletes the constant, and two reads are different wrapper objects.
  /// </summary>
  public static CVector2 ZERO {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector2_ZERO_get();
      CVector2 ret = (cPtr == IntPtr.Zero) ? null : new CVector2(cPtr, false);
      return ret;
    } 
  }

  public static CVector2 UNIT_X {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector2_UNIT_X_get();
      CVector2 ret = (cPtr == IntPtr.Zero) ? null : new CVector2(cPtr, false);
      return ret;
    } 
  }

  public static CVector2 UNIT_Y {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector2_UNIT_Y_get();
      CVector2 ret = (cPtr == IntPtr.Zero) ? null : new CVector2(cPtr, false);
      return ret;
    } 
  }

  public static CVector2 NEGATIVE_UNIT_X {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector2_NEGATIVE_UNIT_X_get();
      CVector2 ret = (cPtr == IntPtr.Zero) ? null : new CVector2(cPtr, false);
      return ret;
    } 
  }

  public static CVector2 NEGATIVE_UNIT_Y {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector2_NEGATIVE_UNIT_Y_get();
      CVector2 ret = (cPtr == IntPtr.Zero) ? null : new CVector2(cPtr, false);
      return ret;
    } 
  }

  public static CVector2 UNIT_SCALE {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector2_UNIT_SCALE_get();
      CVector2 ret = (cPtr == IntPtr.Zero) ? null : new CVector2(cPtr, false);
      return ret;
    } 
  }

}

}
