/*
 * Wraps a native level table through a pointer handle. Members forward straight to native calls.
 * The native object is deleted on disposal only when this wrapper owns it, and the finalizer runs
 * the same disposal as a fallback.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IEquipLevelTable : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IEquipLevelTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEquipLevelTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEquipLevelTable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a second Dispose from the finalizer
          // or a caller cannot delete the object twice.
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IEquipLevelTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint getExpByLevel(ushort Level) {
    uint ret = EvdeRoCorePINVOKE.IEquipLevelTable_getExpByLevel(swigCPtr, Level);
    return ret;
  }

  public virtual void loadConfigFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IEquipLevelTable_loadConfigFromBuffer(swigCPtr, Buffer, BufferSize);
  }

}

}
