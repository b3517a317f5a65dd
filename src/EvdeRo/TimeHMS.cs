/*
 * Wraps a native hour, minute and second triple. Each is an int property that reads or writes the
 * native field directly through EvdeRoCorePINVOKE. No range is checked on the managed side, so a
 * value such as 75 for Min is passed on as given.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class TimeHMS : IDisposable {
  /// <summary>
  /// Handles wrapped with cMemoryOwn false are never deleted by this wrapper; the public
  /// constructor passes true.
  /// </summary>
  internal TimeHMS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public int Hour {
    set {
      EvdeRoCorePINVOKE.TimeHMS_Hour_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.TimeHMS_Hour_get(swigCPtr);
      return ret;
    } 
  }

  public int Min {
    set {
      EvdeRoCorePINVOKE.TimeHMS_Min_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.TimeHMS_Min_get(swigCPtr);
      return ret;
    } 
  }

  public int Sec {
    set {
      EvdeRoCorePINVOKE.TimeHMS_Sec_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.TimeHMS_Sec_get(swigCPtr);
      return ret;
    } 
  }

  public TimeHMS() : this(EvdeRoCorePINVOKE.new_TimeHMS(), true) {
  }

  internal static HandleRef getCPtr(TimeHMS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeHMS() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_TimeHMS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

}

}
