/*
 * Exposes a native table that converts between card experience and level. getLevelByExp and
 * getExpByLevel work in opposite directions, and getMaxLevel gives the top of the level range. The
 * table is filled by one of three load calls: from a file name, from a string, or from a raw
 * memory buffer. The file and string loaders rethrow any exception the native loader leaves
 * pending.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardLevelTable : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native table or only drops the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal ICardLevelTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICardLevelTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardLevelTable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardLevelTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Experience is an unsigned 32-bit value and level an unsigned 16-bit value, passed through
  /// unchanged to and from the native call.
  /// </summary>
  public virtual ushort getLevelByExp(uint Exp) {
    ushort ret = EvdeRoCorePINVOKE.ICardLevelTable_getLevelByExp(swigCPtr, Exp);
    return ret;
  }

  public virtual uint getExpByLevel(ushort Level) {
    uint ret = EvdeRoCorePINVOKE.ICardLevelTable_getExpByLevel(swigCPtr, Level);
    return ret;
  }

  public virtual ushort getMaxLevel() {
    ushort ret = EvdeRoCorePINVOKE.ICardLevelTable_getMaxLevel(swigCPtr);
    return ret;
  }

  public virtual void loadConfigFromFile(string FileName) {
    EvdeRoCorePINVOKE.ICardLevelTable_loadConfigFromFile(swigCPtr, FileName);
    // A native load failure surfaces as the exception rethrown here, not as a return value.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadConfigFromStr(string Str) {
    EvdeRoCorePINVOKE.ICardLevelTable_loadConfigFromStr(swigCPtr, Str);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Buffer must point to at least BufferSize readable bytes for the duration of the call; no
  /// pending-exception check follows, unlike the other two loaders.
  /// </summary>
  public virtual void loadConfigFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.ICardLevelTable_loadConfigFromBuffer(swigCPtr, Buffer, BufferSize);
  }

}

}
