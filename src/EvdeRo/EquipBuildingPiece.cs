/*
 * A native record of a named equipment entity and a rent flag, accessed field by field through
 * EvdeRoCorePINVOKE. No public constructor is declared, so instances wrap existing pointers.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class EquipBuildingPiece : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EquipBuildingPiece(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EquipBuildingPiece obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EquipBuildingPiece() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_EquipBuildingPiece(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string EquipName {
    set {
      EvdeRoCorePINVOKE.EquipBuildingPiece_EquipName_set(swigCPtr, value);
      // Pending native exceptions from string marshalling are rethrown right after the call, in
      // both the setter and the getter.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.EquipBuildingPiece_EquipName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public IEntity pEquipEntity {
    set {
      // A null value is stored as a zero pointer, which the getter then reports back as null.
      EvdeRoCorePINVOKE.EquipBuildingPiece_pEquipEntity_set(swigCPtr, IEntity.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.EquipBuildingPiece_pEquipEntity_get(swigCPtr);
      // Each read builds a new non-owning IEntity, so two reads give distinct wrappers over the
      // same pointer.
      IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
      return ret;
    } 
  }

  public bool IsRent {
    set {
      EvdeRoCorePINVOKE.EquipBuildingPiece_IsRent_set(swigCPtr, value);
    } 
    get {
      bool ret = EvdeRoCorePINVOKE.EquipBuildingPiece_IsRent_get(swigCPtr);
      return ret;
    } 
  }

}

}
