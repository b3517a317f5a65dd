/*
 * Wraps a native building record and exposes its Name and Description as strings read and written
 * through native calls. Whether Dispose deletes the native object depends on the ownership flag
 * passed at construction. CCtrlerPlayerBaseInfo.getBuildingItem passes true, so the wrappers it
 * returns free their record.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class BuildingItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BuildingItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BuildingItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BuildingItem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_BuildingItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Name {
    set {
      EvdeRoCorePINVOKE.BuildingItem_Name_set(swigCPtr, value);
      // Each accessor checks for an exception the native side left pending and rethrows it here,
      // so a native error surfaces as a managed exception right after the call.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.BuildingItem_Name_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string Description {
    set {
      EvdeRoCorePINVOKE.BuildingItem_Description_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.BuildingItem_Description_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
