/*
 * Wraps a native building table that returns per-type building data.
 * IBuildingManager.getBuildingTable hands out instances as borrowed, non-owning wrappers.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IBuildingTable : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IBuildingTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBuildingTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBuildingTable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IBuildingTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual BuildingItem getItem(BuildingType Type) {
    // BuildingType is passed as its int value. The result is an owning wrapper, so each call
    // yields a separate BuildingItem whose native object is deleted when it is disposed or
    // finalized.
    BuildingItem ret = new BuildingItem(EvdeRoCorePINVOKE.IBuildingTable_getItem(swigCPtr, (int)Type), true);
    return ret;
  }

}

}
