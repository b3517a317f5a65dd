/*
 * Wraps a native equipment build table that is filled from a file or a memory buffer and then read
 * by index or by built name. Item getters return new non-owning IEquipBuildTableItem wrappers, or
 * null when the native lookup gives a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
  public class IEquipBuildTable : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal IEquipBuildTable(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IEquipBuildTable obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IEquipBuildTable() {
      Dispose();
    }

    public virtual void Dispose() {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IEquipBuildTable(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Index goes to the native side unchecked; a zero result becomes null.
    /// </summary>
    public virtual IEquipBuildTableItem getItem(int Index) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEquipBuildTable_getItem(swigCPtr, Index);
      IEquipBuildTableItem ret = (cPtr == IntPtr.Zero) ? null : new IEquipBuildTableItem(cPtr, false);
      return ret;
    }

    public virtual IEquipBuildTableItem getItemByBuiltName(string BuiltName) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEquipBuildTable_getItemByBuiltName(swigCPtr, BuiltName);
      IEquipBuildTableItem ret = (cPtr == IntPtr.Zero) ? null : new IEquipBuildTableItem(cPtr, false);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual int getItemCount() {
      int ret = EvdeRoCorePINVOKE.IEquipBuildTable_getItemCount(swigCPtr);
      return ret;
    }

    /// <summary>
    /// A native error during loading is rethrown here; loadConfigFromBuffer has no such check.
    /// </summary>
    public virtual void loadConfigFromFile(string FileName) {
      EvdeRoCorePINVOKE.IEquipBuildTable_loadConfigFromFile(swigCPtr, FileName);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Buffer and BufferSize are passed through unchanged with no managed copy, so the memory must
    /// stay valid for the whole call and BufferSize must match it.
    /// </summary>
    public virtual void loadConfigFromBuffer(IntPtr Buffer, int BufferSize) {
      EvdeRoCorePINVOKE.IEquipBuildTable_loadConfigFromBuffer(swigCPtr, Buffer, BufferSize);
    }

  }
}
