/*
 * Wraps a native VIP configuration. It exposes score values, a decay factor, and a level table,
 * and it loads from a file, a string or a raw buffer. The file and string loaders rethrow any
 * exception recorded by native code during the load.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IVIPSystem : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only when this wrapper must delete the native system on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal IVIPSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IVIPSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVIPSystem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IVIPSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getRechargeVIPScore() {
    int ret = EvdeRoCorePINVOKE.IVIPSystem_getRechargeVIPScore(swigCPtr);
    return ret;
  }

  public virtual int getSigninVIPScore() {
    int ret = EvdeRoCorePINVOKE.IVIPSystem_getSigninVIPScore(swigCPtr);
    return ret;
  }

  public virtual int getActivityVIPScore() {
    int ret = EvdeRoCorePINVOKE.IVIPSystem_getActivityVIPScore(swigCPtr);
    return ret;
  }

  public virtual int getVIPScoreDecayFactor() {
    int ret = EvdeRoCorePINVOKE.IVIPSystem_getVIPScoreDecayFactor(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A new non-owning IVIPLevelTable is built on each call, so disposing it does not delete the
  /// native table.
  /// </summary>
  public virtual IVIPLevelTable getVIPLevelTable() {
    IVIPLevelTable ret = new IVIPLevelTable(EvdeRoCorePINVOKE.IVIPSystem_getVIPLevelTable(swigCPtr), false);
    return ret;
  }

  public virtual void loadFromFile(string FileName) {
    // Any failure recorded by native code while loading the file is rethrown here as a managed
    // exception.
    EvdeRoCorePINVOKE.IVIPSystem_loadFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadFromStr(string Str) {
    EvdeRoCorePINVOKE.IVIPSystem_loadFromStr(swigCPtr, Str);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The pointer and size pass straight to native code; BufferSize is not checked against the
  /// buffer on this side.
  /// </summary>
  public virtual void loadFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IVIPSystem_loadFromBuffer(swigCPtr, Buffer, BufferSize);
  }

}

}
