/*
 * Managed handle to a native building manager. Its table getters return borrowed views of tables
 * the manager holds. The action methods upgrade, levy, cleanBuildQueueCooling and cleanLevyCooling
 * forward to native code and return its int result. Configuration can be loaded from a file, a
 * string or a raw buffer. IBuildingManagerListener instances can be registered to receive
 * callbacks carrying an error code.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IBuildingManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IBuildingManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBuildingManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBuildingManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IBuildingManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ICastleFormTable getCastleFormTable() {
    // Non-owning: each call builds a new wrapper over the manager's native table, and disposing
    // that wrapper deletes nothing. A zero pointer is still wrapped rather than turned into null.
    ICastleFormTable ret = new ICastleFormTable(EvdeRoCorePINVOKE.IBuildingManager_getCastleFormTable(swigCPtr), false);
    return ret;
  }

  public virtual IBuildingTable getBuildingTable() {
    IBuildingTable ret = new IBuildingTable(EvdeRoCorePINVOKE.IBuildingManager_getBuildingTable(swigCPtr), false);
    return ret;
  }

  public virtual IBuildingLevelTable getBuildingLevelTable() {
    IBuildingLevelTable ret = new IBuildingLevelTable(EvdeRoCorePINVOKE.IBuildingManager_getBuildingLevelTable(swigCPtr), false);
    return ret;
  }

  public virtual int getMaxLevyTimes() {
    int ret = EvdeRoCorePINVOKE.IBuildingManager_getMaxLevyTimes(swigCPtr);
    return ret;
  }

  public virtual int getLevyCoolingTime() {
    int ret = EvdeRoCorePINVOKE.IBuildingManager_getLevyCoolingTime(swigCPtr);
    return ret;
  }

  public virtual int cleanBuildQueueCooling() {
    int ret = EvdeRoCorePINVOKE.IBuildingManager_cleanBuildQueueCooling(swigCPtr);
    return ret;
  }

  public virtual int upgrade(BuildingType Type) {
    // The enum crosses the boundary as its int value, so native code sees the underlying number of
    // Type.
    int ret = EvdeRoCorePINVOKE.IBuildingManager_upgrade(swigCPtr, (int)Type);
    return ret;
  }

  public virtual int getRemainderLevyTimes() {
    int ret = EvdeRoCorePINVOKE.IBuildingManager_getRemainderLevyTimes(swigCPtr);
    return ret;
  }

  public virtual int levy() {
    int ret = EvdeRoCorePINVOKE.IBuildingManager_levy(swigCPtr);
    return ret;
  }

  public virtual int cleanLevyCooling() {
    int ret = EvdeRoCorePINVOKE.IBuildingManager_cleanLevyCooling(swigCPtr);
    return ret;
  }

  public virtual void loadFromFile(string FileName) {
    EvdeRoCorePINVOKE.IBuildingManager_loadFromFile(swigCPtr, FileName);
    // Native errors from loading are rethrown here as managed exceptions after the call returns.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadFromStr(string Str) {
    EvdeRoCorePINVOKE.IBuildingManager_loadFromStr(swigCPtr, Str);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadFromBuffer(IntPtr Buffer, int BufferSize) {
    // No pending-exception check follows this loader. BufferSize must match the bytes readable at
    // Buffer.
    EvdeRoCorePINVOKE.IBuildingManager_loadFromBuffer(swigCPtr, Buffer, BufferSize);
  }

  public virtual void registerListener(IBuildingManagerListener pListener) {
    // A null listener is sent as a zero pointer through getCPtr.
    EvdeRoCorePINVOKE.IBuildingManager_registerListener(swigCPtr, IBuildingManagerListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IBuildingManagerListener pListener) {
    EvdeRoCorePINVOKE.IBuildingManager_unregisterListener(swigCPtr, IBuildingManagerListener.getCPtr(pListener));
  }

}

}
