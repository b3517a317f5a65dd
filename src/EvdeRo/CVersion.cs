/*
 * Wraps a native version object and turns it into text through one native call. Releasing follows
 * the same ownership rule as the other wrappers.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CVersion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVersion() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Lower-case toString is a separate method and does not override Object.ToString, so string
  /// formatting of the wrapper will not use it.
  /// </summary>
  public virtual string toString() {
    string ret = EvdeRoCorePINVOKE.CVersion_toString(swigCPtr);
    return ret;
  }

}

}
