/*
 * Wraps a native table keyed by knighthood level. For each level it gives a name, maximum
 * prestige, daily prestige cost, daily gold prize and extra cost, and it also offers a reverse
 * lookup from a prestige value to a level. The contents come from one of three loaders, which take
 * a file path, a string, or a raw buffer with its size.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IPlayerKnighthoodTable : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPlayerKnighthoodTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPlayerKnighthoodTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPlayerKnighthoodTable() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native table only when this wrapper owns it, and only once, since the handle is
  /// zeroed afterwards.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IPlayerKnighthoodTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string getName(ushort Knighthood) {
    string ret = EvdeRoCorePINVOKE.IPlayerKnighthoodTable_getName(swigCPtr, Knighthood);
    return ret;
  }

  public virtual uint getMaxPrestige(ushort Knighthood) {
    uint ret = EvdeRoCorePINVOKE.IPlayerKnighthoodTable_getMaxPrestige(swigCPtr, Knighthood);
    return ret;
  }

  /// <summary>
  /// Runs the opposite way to getMaxPrestige, mapping a prestige value to a level; the mapping
  /// itself is computed natively.
  /// </summary>
  public virtual ushort getKnighthood(uint MaxPrestige) {
    ushort ret = EvdeRoCorePINVOKE.IPlayerKnighthoodTable_getKnighthood(swigCPtr, MaxPrestige);
    return ret;
  }

  public virtual ushort getMaxKnighthood() {
    ushort ret = EvdeRoCorePINVOKE.IPlayerKnighthoodTable_getMaxKnighthood(swigCPtr);
    return ret;
  }

  public virtual uint getDailyConsumedPrestige(ushort Knighthood) {
    uint ret = EvdeRoCorePINVOKE.IPlayerKnighthoodTable_getDailyConsumedPrestige(swigCPtr, Knighthood);
    return ret;
  }

  public virtual uint getDailyPrizeGold(ushort Knighthood) {
    uint ret = EvdeRoCorePINVOKE.IPlayerKnighthoodTable_getDailyPrizeGold(swigCPtr, Knighthood);
    return ret;
  }

  public virtual uint getExtraCost(ushort Knighthood) {
    uint ret = EvdeRoCorePINVOKE.IPlayerKnighthoodTable_getExtraCost(swigCPtr, Knighthood);
    return ret;
  }

  /// <summary>
  /// Errors that native code records as pending while loading are rethrown here once the call
  /// returns.
  /// </summary>
  public virtual void loadConfigFromFile(string FileName) {
    EvdeRoCorePINVOKE.IPlayerKnighthoodTable_loadConfigFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the same pending-exception rule as loadConfigFromFile, but the config comes from the
  /// string.
  /// </summary>
  public virtual void loadConfigFromStr(string Str) {
    EvdeRoCorePINVOKE.IPlayerKnighthoodTable_loadConfigFromStr(swigCPtr, Str);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The pointer and length go to native code unchanged; nothing here copies the buffer, so its
  /// memory must stay valid for the call.
  /// </summary>
  public virtual void loadConfigFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IPlayerKnighthoodTable_loadConfigFromBuffer(swigCPtr, Buffer, BufferSize);
  }

}

}
