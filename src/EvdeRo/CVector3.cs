/*
 * Wraps a native three-component float vector in the same ownership scheme as CVector2. The
 * constructors create and own the native object, x, y and z go through native setters and getters,
 * and the math methods forward to native calls. Angles travel as CRadian wrappers and rotations as
 * opaque quaternion handles. Every method that builds a new vector, angle or rotation returns an
 * owned wrapper the caller should dispose, while ptr and the static constants return non-owning
 * ones. Calls taking another wrapper check for a pending native error and rethrow it.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class CVector3 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for wrappers made by the constructors and by value-returning methods; false for constants
  /// and ptr results, whose native memory Dispose leaves alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal CVector3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public CVector3() : this(EvdeRoCorePINVOKE.new_CVector3__SWIG_0(), true) {
  }

  public CVector3(float fX, float fY, float fZ) : this(EvdeRoCorePINVOKE.new_CVector3__SWIG_1(fX, fY, fZ), true) {
  }

  public CVector3(SWIGTYPE_p_float afCoordinate) : this(EvdeRoCorePINVOKE.new_CVector3__SWIG_2(SWIGTYPE_p_float.getCPtr(afCoordinate)), true) {
  }

  public CVector3(SWIGTYPE_p_int afCoordinate) : this(EvdeRoCorePINVOKE.new_CVector3__SWIG_3(SWIGTYPE_p_int.getCPtr(afCoordinate)), true) {
  }

  public CVector3(float scaler) : this(EvdeRoCorePINVOKE.new_CVector3__SWIG_5(scaler), true) {
  }

  /// <summary>
  /// Converts a wrapper to the handle native calls expect; null gives a zero handle, so the null
  /// check is left to native code.
  /// </summary>
  internal static HandleRef getCPtr(CVector3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVector3() {
    Dispose();
  }

  /// <summary>
  /// Example: a vector from new CVector3(1, 2, 3) owns its memory, so the first Dispose sets the
  /// flag false, deletes the native vector and zeroes the handle. Both a second Dispose and the
  /// finalizer then find a zero handle and do nothing more. The lock keeps two callers from
  /// deleting the same native vector twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CVector3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float x {
    set {
      EvdeRoCorePINVOKE.CVector3_x_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CVector3_x_get(swigCPtr);
      return ret;
    } 
  }

  public float y {
    set {
      EvdeRoCorePINVOKE.CVector3_y_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CVector3_y_get(swigCPtr);
      return ret;
    } 
  }

  public float z {
    set {
      // Writes into the native field, so every wrapper sharing this pointer sees the new z.
      EvdeRoCorePINVOKE.CVector3_z_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CVector3_z_get(swigCPtr);
      return ret;
    } 
  }

  public void swap(CVector3 other) {
    // Errors raised natively during the swap are stored as pending and rethrown here after the
    // call returns.
    EvdeRoCorePINVOKE.CVector3_swap(swigCPtr, CVector3.getCPtr(other));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_float ptr() {
    IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_ptr__SWIG_0(swigCPtr);
    // The float pointer is handed out by the native vector; this wrapper does not own or free it.
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    return ret;
  }

  public float length() {
    float ret = EvdeRoCorePINVOKE.CVector3_length(swigCPtr);
    return ret;
  }

  public float squaredLength() {
    float ret = EvdeRoCorePINVOKE.CVector3_squaredLength(swigCPtr);
    return ret;
  }

  public float distance(CVector3 rhs) {
    float ret = EvdeRoCorePINVOKE.CVector3_distance(swigCPtr, CVector3.getCPtr(rhs));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float squaredDistance(CVector3 rhs) {
    float ret = EvdeRoCorePINVOKE.CVector3_squaredDistance(swigCPtr, CVector3.getCPtr(rhs));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float dotProduct(CVector3 vec) {
    float ret = EvdeRoCorePINVOKE.CVector3_dotProduct(swigCPtr, CVector3.getCPtr(vec));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float absDotProduct(CVector3 vec) {
    float ret = EvdeRoCorePINVOKE.CVector3_absDotProduct(swigCPtr, CVector3.getCPtr(vec));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float normalise() {
    float ret = EvdeRoCorePINVOKE.CVector3_normalise(swigCPtr);
    return ret;
  }

  public CVector3 crossProduct(CVector3 rkVector) {
    // The cross product comes back as a new owned vector; if the pending check throws, that
    // wrapper is left for the finalizer to free.
    CVector3 ret = new CVector3(EvdeRoCorePINVOKE.CVector3_crossProduct(swigCPtr, CVector3.getCPtr(rkVector)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVector3 midPoint(CVector3 vec) {
    CVector3 ret = new CVector3(EvdeRoCorePINVOKE.CVector3_midPoint(swigCPtr, CVector3.getCPtr(vec)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void makeFloor(CVector3 cmp) {
    EvdeRoCorePINVOKE.CVector3_makeFloor(swigCPtr, CVector3.getCPtr(cmp));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void makeCeil(CVector3 cmp) {
    EvdeRoCorePINVOKE.CVector3_makeCeil(swigCPtr, CVector3.getCPtr(cmp));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVector3 perpendicular() {
    CVector3 ret = new CVector3(EvdeRoCorePINVOKE.CVector3_perpendicular(swigCPtr), true);
    return ret;
  }

  public CVector3 randomDeviant(CRadian angle, CVector3 up) {
    // Both angle and up are converted with getCPtr, so a null for either reaches native code as a
    // zero handle; the owned result wrapper is built before the pending check.
    CVector3 ret = new CVector3(EvdeRoCorePINVOKE.CVector3_randomDeviant__SWIG_0(swigCPtr, CRadian.getCPtr(angle), CVector3.getCPtr(up)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVector3 randomDeviant(CRadian angle) {
    // Overload without up, calling a separate native entry point with only the angle handle.
    CVector3 ret = new CVector3(EvdeRoCorePINVOKE.CVector3_randomDeviant__SWIG_1(swigCPtr, CRadian.getCPtr(angle)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CRadian angleBetween(CVector3 dest) {
    // Returns a new CRadian that owns its native angle; read it with valueRadians or valueDegrees
    // and dispose it when done.
    CRadian ret = new CRadian(EvdeRoCorePINVOKE.CVector3_angleBetween(swigCPtr, CVector3.getCPtr(dest)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_CQuaternion getRotationTo(CVector3 dest, CVector3 fallbackAxis) {
    // The rotation comes back as an owned opaque handle type with no members of its own in this
    // code; fallbackAxis is forwarded as a handle just like dest.
    SWIGTYPE_p_CQuaternion ret = new SWIGTYPE_p_CQuaternion(EvdeRoCorePINVOKE.CVector3_getRotationTo__SWIG_0(swigCPtr, CVector3.getCPtr(dest), CVector3.getCPtr(fallbackAxis)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_CQuaternion getRotationTo(CVector3 dest) {
    // Same as the overload above but without fallbackAxis, using a separate native entry point.
    SWIGTYPE_p_CQuaternion ret = new SWIGTYPE_p_CQuaternion(EvdeRoCorePINVOKE.CVector3_getRotationTo__SWIG_1(swigCPtr, CVector3.getCPtr(dest)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isZeroLength() {
    bool ret = EvdeRoCorePINVOKE.CVector3_isZeroLength(swigCPtr);
    return ret;
  }

  public CVector3 normalisedCopy() {
    CVector3 ret = new CVector3(EvdeRoCorePINVOKE.CVector3_normalisedCopy(swigCPtr), true);
    return ret;
  }

  public CVector3 reflect(CVector3 normal) {
    CVector3 ret = new CVector3(EvdeRoCorePINVOKE.CVector3_reflect(swigCPtr, CVector3.getCPtr(normal)), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool positionEquals(CVector3 rhs, float tolerance) {
    // The float tolerance is passed through unchanged; the overload below omits it and calls a
    // different native entry point.
    bool ret = EvdeRoCorePINVOKE.CVector3_positionEquals__SWIG_0(swigCPtr, CVector3.getCPtr(rhs), tolerance);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool positionEquals(CVector3 rhs) {
    bool ret = EvdeRoCorePINVOKE.CVector3_positionEquals__SWIG_1(swigCPtr, CVector3.getCPtr(rhs));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool positionCloses(CVector3 rhs, float tolerance) {
    // Same shape as positionEquals: a float tolerance forwarded as is, with a pending-error check
    // after the call.
    bool ret = EvdeRoCorePINVOKE.CVector3_positionCloses__SWIG_0(swigCPtr, CVector3.getCPtr(rhs), tolerance);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool positionCloses(CVector3 rhs) {
    bool ret = EvdeRoCorePINVOKE.CVector3_positionCloses__SWIG_1(swigCPtr, CVector3.getCPtr(rhs));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool directionEquals(CVector3 rhs, CRadian tolerance) {
    // Unlike the position checks, the tolerance here is a CRadian wrapper passed by handle, so a
    // null tolerance reaches native code as a zero handle.
    bool ret = EvdeRoCorePINVOKE.CVector3_directionEquals(swigCPtr, CVector3.getCPtr(rhs), CRadian.getCPtr(tolerance));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isNaN() {
    bool ret = EvdeRoCorePINVOKE.CVector3_isNaN(swigCPtr);
    return ret;
  }

  public static CVector3 ZERO {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_ZERO_get();
      // Each access wraps the same native constant in a new non-owning wrapper; disposing it never
      // deletes the constant.
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

  public static CVector3 UNIT_X {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_UNIT_X_get();
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

  public static CVector3 UNIT_Y {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_UNIT_Y_get();
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

  public static CVector3 UNIT_Z {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_UNIT_Z_get();
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

  public static CVector3 NEGATIVE_UNIT_X {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_NEGATIVE_UNIT_X_get();
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

  public static CVector3 NEGATIVE_UNIT_Y {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_NEGATIVE_UNIT_Y_get();
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

  public static CVector3 NEGATIVE_UNIT_Z {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_NEGATIVE_UNIT_Z_get();
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

  public static CVector3 UNIT_SCALE {
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.CVector3_UNIT_SCALE_get();
      CVector3 ret = (cPtr == IntPtr.Zero) ? null : new CVector3(cPtr, false);
      return ret;
    } 
  }

}

}
