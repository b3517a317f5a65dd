/*
 * Wraps a native system object in C# methods. These cover reset, target selection, the start, go
 * and quit steps, queries for awards and losses, loading from a file or a buffer, and listener
 * registration. Each method passes swigCPtr to the matching EvdeRoCorePINVOKE function and returns
 * its result unchanged. Objects it returns, the target cards and the replay container, are wrapped
 * without ownership, so disposing those wrappers never deletes native data.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IRobSystem : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; it is protected so that
  /// subclasses can read or clear it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Only internal code can build this wrapper from a raw pointer, because the class has no public
  /// constructor. IRobSystemListener's callbacks create it this way.
  /// </summary>
  internal IRobSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IRobSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRobSystem() {
    Dispose();
  }

  /// <summary>
  /// The native delete runs at most once, and only for owning wrappers. After it, the handle is
  /// zero and later calls pass a zero pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IRobSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IRobSystem_reset(swigCPtr);
  }

  public virtual float getAwardCoinRate() {
    float ret = EvdeRoCorePINVOKE.IRobSystem_getAwardCoinRate(swigCPtr);
    return ret;
  }

  public virtual int getMaxLossCoin() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_getMaxLossCoin(swigCPtr);
    return ret;
  }

  public virtual int getLossMorale() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_getLossMorale(swigCPtr);
    return ret;
  }

  /// <summary>
  /// IsFirst is passed straight through, and the int result comes back from native code unchanged.
  /// </summary>
  public virtual int changeTargets(bool IsFirst) {
    int ret = EvdeRoCorePINVOKE.IRobSystem_changeTargets(swigCPtr, IsFirst);
    return ret;
  }

  public virtual int start(int TargetId) {
    int ret = EvdeRoCorePINVOKE.IRobSystem_start(swigCPtr, TargetId);
    return ret;
  }

  public virtual int go() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_go(swigCPtr);
    return ret;
  }

  public virtual int quit() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_quit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code becomes null. Otherwise each call builds a new non-owning
  /// IEntity, so repeated calls give distinct C# objects.
  /// </summary>
  public virtual IEntity getTargetCard(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IRobSystem_getTargetCard(swigCPtr, Index);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual int getTargetCardCount() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_getTargetCardCount(swigCPtr);
    return ret;
  }

  public virtual IIntKeyValueContainer getReplay() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IRobSystem_getReplay(swigCPtr);
    // The replay container is wrapped the same way: null for a zero pointer, and non-owning
    // otherwise.
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual int getFightResult() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_getFightResult(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The prestige award is unsigned, unlike the other award getters.
  /// </summary>
  public virtual uint getAwardPrestige() {
    uint ret = EvdeRoCorePINVOKE.IRobSystem_getAwardPrestige(swigCPtr);
    return ret;
  }

  public virtual int getAwardCoin() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_getAwardCoin(swigCPtr);
    return ret;
  }

  public virtual int getAwardExp() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_getAwardExp(swigCPtr);
    return ret;
  }

  public virtual int getLossCoin() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_getLossCoin(swigCPtr);
    return ret;
  }

  public virtual int getWillLossCoin() {
    int ret = EvdeRoCorePINVOKE.IRobSystem_getWillLossCoin(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The file name is marshaled as a string, and a native failure recorded during loading is thrown
  /// here.
  /// </summary>
  public virtual void loadFromFile(string FileName) {
    EvdeRoCorePINVOKE.IRobSystem_loadFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Buffer must point to at least BufferSize readable bytes. Both values go to native code
  /// unchanged.
  /// </summary>
  public virtual void loadFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IRobSystem_loadFromBuffer(swigCPtr, Buffer, BufferSize);
  }

  public virtual void registerListener(IRobSystemListener pListener) {
    // A null listener is sent as a zero pointer.
    EvdeRoCorePINVOKE.IRobSystem_registerListener(swigCPtr, IRobSystemListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IRobSystemListener pListener) {
    EvdeRoCorePINVOKE.IRobSystem_unregisterListener(swigCPtr, IRobSystemListener.getCPtr(pListener));
  }

}

}
