/*
 * Wraps a native auto-skill refresher so managed code can drive it. Every method passes swigCPtr
 * to a matching EvdeRoCorePINVOKE entry point and returns the native result unchanged. The wrapper
 * either owns the native object and deletes it on Dispose or finalization, or only borrows it, as
 * swigCMemOwn records. Listeners added through registerListener are IAutoSkillRefresherListener
 * instances; their callbacks receive a refresher and an int error code.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IAutoSkillRefresher : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call that receives the
  /// pointer. It is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before deletion, so a
  /// repeated Dispose cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal IAutoSkillRefresher(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAutoSkillRefresher obj) {
    // A null wrapper maps to a zero handle, so passing null here hands native code a null pointer
    // instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAutoSkillRefresher() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls do nothing further: the first call deletes an owned native object and zeroes the
  /// handle, and later calls find the zero handle and skip both steps. A borrowed object is only
  /// detached, never deleted.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IAutoSkillRefresher(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IUniqueId getTargetCardId() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IAutoSkillRefresher_getTargetCardId(swigCPtr);
    // A zero pointer becomes null. Otherwise the id is wrapped without ownership, so disposing the
    // returned IUniqueId never deletes the refresher's native id.
    IUniqueId ret = (cPtr == IntPtr.Zero) ? null : new IUniqueId(cPtr, false);
    return ret;
  }

  public virtual void setTargetCardId(IUniqueId pTargetCardId) {
    EvdeRoCorePINVOKE.IAutoSkillRefresher_setTargetCardId(swigCPtr, IUniqueId.getCPtr(pTargetCardId));
  }

  public virtual ushort getMinValidCardQuality() {
    ushort ret = EvdeRoCorePINVOKE.IAutoSkillRefresher_getMinValidCardQuality(swigCPtr);
    return ret;
  }

  public virtual int getWillConsumeGold() {
    int ret = EvdeRoCorePINVOKE.IAutoSkillRefresher_getWillConsumeGold(swigCPtr);
    return ret;
  }

  public virtual int getRemainderRefreshTimes() {
    int ret = EvdeRoCorePINVOKE.IAutoSkillRefresher_getRemainderRefreshTimes(swigCPtr);
    return ret;
  }

  public virtual float getHighQualityProbability() {
    float ret = EvdeRoCorePINVOKE.IAutoSkillRefresher_getHighQualityProbability(swigCPtr);
    return ret;
  }

  public virtual int refresh() {
    int ret = EvdeRoCorePINVOKE.IAutoSkillRefresher_refresh(swigCPtr);
    return ret;
  }

  public virtual string getCurrentAutoSkill() {
    string ret = EvdeRoCorePINVOKE.IAutoSkillRefresher_getCurrentAutoSkill(swigCPtr);
    return ret;
  }

  public virtual string getNewAutoSkill() {
    string ret = EvdeRoCorePINVOKE.IAutoSkillRefresher_getNewAutoSkill(swigCPtr);
    return ret;
  }

  public virtual int replace() {
    int ret = EvdeRoCorePINVOKE.IAutoSkillRefresher_replace(swigCPtr);
    return ret;
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IAutoSkillRefresher_reset(swigCPtr);
  }

  public virtual void loadFromFile(string FileName) {
    EvdeRoCorePINVOKE.IAutoSkillRefresher_loadFromFile(swigCPtr, FileName);
    // Native errors raised while loading are stored as pending and rethrown here as managed
    // exceptions once the native call has returned.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadFromStr(string Str) {
    EvdeRoCorePINVOKE.IAutoSkillRefresher_loadFromStr(swigCPtr, Str);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the file and string loaders, no pending-exception check follows this call. Buffer must
  /// point to at least BufferSize readable bytes.
  /// </summary>
  public virtual void loadFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IAutoSkillRefresher_loadFromBuffer(swigCPtr, Buffer, BufferSize);
  }

  /// <summary>
  /// Only the listener's native handle is passed; a null listener becomes a zero pointer through
  /// getCPtr.
  /// </summary>
  public virtual void registerListener(IAutoSkillRefresherListener pListener) {
    EvdeRoCorePINVOKE.IAutoSkillRefresher_registerListener(swigCPtr, IAutoSkillRefresherListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IAutoSkillRefresherListener pListener) {
    EvdeRoCorePINVOKE.IAutoSkillRefresher_unregisterListener(swigCPtr, IAutoSkillRefresherListener.getCPtr(pListener));
  }

}

}
