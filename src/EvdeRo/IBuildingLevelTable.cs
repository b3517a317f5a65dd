/*
 * Gives read access to a native building-level table. getItem returns the data for one level, the
 * min and max getters give the level bounds, and getBuildingLevelByRelatedLevel maps another level
 * value to a building level. IBuildingManager.getBuildingLevelTable hands out instances without
 * ownership, so disposing one leaves the native table alive.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IBuildingLevelTable : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IBuildingLevelTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBuildingLevelTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBuildingLevelTable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IBuildingLevelTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual BuildingLevelItem getItem(int BuildingLevel) {
    // The wrapper owns the result, so each call yields a separate BuildingLevelItem whose native
    // object is deleted when that item is disposed or finalized.
    BuildingLevelItem ret = new BuildingLevelItem(EvdeRoCorePINVOKE.IBuildingLevelTable_getItem(swigCPtr, BuildingLevel), true);
    return ret;
  }

  public virtual int getMinBuildingLevel() {
    int ret = EvdeRoCorePINVOKE.IBuildingLevelTable_getMinBuildingLevel(swigCPtr);
    return ret;
  }

  public virtual int getMaxBuildingLevel() {
    int ret = EvdeRoCorePINVOKE.IBuildingLevelTable_getMaxBuildingLevel(swigCPtr);
    return ret;
  }

  public virtual int getBuildingLevelByRelatedLevel(int RelatedLevel) {
    // The mapping is done entirely in native code; this wrapper passes RelatedLevel through
    // unchecked.
    int ret = EvdeRoCorePINVOKE.IBuildingLevelTable_getBuildingLevelByRelatedLevel(swigCPtr, RelatedLevel);
    return ret;
  }

}

}
