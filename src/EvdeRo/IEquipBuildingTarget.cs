/*
 * Wraps a native target and reads it through EvdeRoCorePINVOKE: an equipment entity, a piece list
 * read by count and index, a completion flag and a buildable count. The objects it returns are
 * non-owning wrappers, so disposing them never deletes native data.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipBuildingTarget : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IEquipBuildingTarget(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEquipBuildingTarget obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipBuildingTarget() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipBuildingTarget(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IEntity getEquipEntity() {
    // A zero pointer from native code becomes null, so callers must check before use.
    IntPtr cPtr = EvdeRoCorePINVOKE.IEquipBuildingTarget_getEquipEntity(swigCPtr);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual int getPieceCount() {
    int ret = EvdeRoCorePINVOKE.IEquipBuildingTarget_getPieceCount(swigCPtr);
    return ret;
  }

  public virtual EquipBuildingPiece getPiece(int Index) {
    // Index is passed unchecked, so pair it with getPieceCount and expect null when native code
    // returns a zero pointer.
    IntPtr cPtr = EvdeRoCorePINVOKE.IEquipBuildingTarget_getPiece(swigCPtr, Index);
    EquipBuildingPiece ret = (cPtr == IntPtr.Zero) ? null : new EquipBuildingPiece(cPtr, false);
    return ret;
  }

  public virtual bool isPieceCompleted() {
    bool ret = EvdeRoCorePINVOKE.IEquipBuildingTarget_isPieceCompleted(swigCPtr);
    return ret;
  }

  public virtual int getBuildableCount() {
    int ret = EvdeRoCorePINVOKE.IEquipBuildingTarget_getBuildableCount(swigCPtr);
    return ret;
  }

}

}
