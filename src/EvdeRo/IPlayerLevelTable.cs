/*
 * Wraps a native player level table behind a handle. Each method forwards its arguments, along
 * with the stored pointer, to a matching native entry point and returns the native result
 * unchanged. The table's data comes from one of the three load methods, which read a file, a
 * string or a raw memory block. The lookups by level or experience then read whatever was loaded.
 * Disposal, whether explicit or from the finalizer, releases the native object only when this
 * wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

  public class IPlayerLevelTable : IDisposable {
    /// <summary>
    /// True when this wrapper must delete the native object on disposal. It is cleared before the
    /// delete, so at most one Dispose call can delete.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// A HandleRef pairs the native pointer with this object, so the garbage collector cannot
    /// finalize the wrapper while a native call using the pointer is still running.
    /// </summary>
    private HandleRef swigCPtr;

    internal IPlayerLevelTable(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IPlayerLevelTable obj) {
      // A null wrapper becomes a zero handle, so native code receives a null pointer instead of
      // .NET throwing.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPlayerLevelTable() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        // The handle is zeroed after the first run, so later calls skip the native delete. The
        // lock serializes concurrent Dispose calls.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IPlayerLevelTable(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual ushort getLevelByExp(uint Exp) {
      ushort ret = EvdeRoCorePINVOKE.IPlayerLevelTable_getLevelByExp(swigCPtr, Exp);
      return ret;
    }

    public virtual uint getExpByLevel(ushort Level) {
      uint ret = EvdeRoCorePINVOKE.IPlayerLevelTable_getExpByLevel(swigCPtr, Level);
      return ret;
    }

    public virtual ushort getMaxLevel() {
      ushort ret = EvdeRoCorePINVOKE.IPlayerLevelTable_getMaxLevel(swigCPtr);
      return ret;
    }

    public virtual uint getCostByLevel(ushort Level) {
      uint ret = EvdeRoCorePINVOKE.IPlayerLevelTable_getCostByLevel(swigCPtr, Level);
      return ret;
    }

    public virtual int getPresentPower(ushort Level) {
      int ret = EvdeRoCorePINVOKE.IPlayerLevelTable_getPresentPower(swigCPtr, Level);
      return ret;
    }

    public virtual int getIncCardBagCapacity(ushort Level) {
      int ret = EvdeRoCorePINVOKE.IPlayerLevelTable_getIncCardBagCapacity(swigCPtr, Level);
      return ret;
    }

    public virtual int getIncFriendUpperLimit(ushort Level) {
      int ret = EvdeRoCorePINVOKE.IPlayerLevelTable_getIncFriendUpperLimit(swigCPtr, Level);
      return ret;
    }

    public virtual int getMoraleUpperLimit(ushort Level) {
      int ret = EvdeRoCorePINVOKE.IPlayerLevelTable_getMoraleUpperLimit(swigCPtr, Level);
      return ret;
    }

    public virtual void loadConfigFromFile(string FileName) {
      EvdeRoCorePINVOKE.IPlayerLevelTable_loadConfigFromFile(swigCPtr, FileName);
      // A string loader may record a native error. It is rethrown here as a .NET exception as soon
      // as the call returns.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void loadConfigFromStr(string Str) {
      EvdeRoCorePINVOKE.IPlayerLevelTable_loadConfigFromStr(swigCPtr, Str);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void loadConfigFromBuffer(IntPtr Buffer, int BufferSize) {
      // Unlike the string loaders, this call is not followed by a check for a pending native
      // error.
      EvdeRoCorePINVOKE.IPlayerLevelTable_loadConfigFromBuffer(swigCPtr, Buffer, BufferSize);
    }

  }

}
