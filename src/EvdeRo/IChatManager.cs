/*
 * Wraps a native chat manager that keeps two record lists, ordinary and system, each read by count
 * and index. pickSystemChatRecord returns one system record without taking an index. broadcast
 * sends a message and returns a bool, and rethrows any native exception left pending. Each record
 * read comes back as a new SChatRecord wrapper created with the ownership flag set to true.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IChatManager : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native chat manager.
  /// </summary>
  protected bool swigCMemOwn;

  internal IChatManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IChatManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IChatManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IChatManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool broadcast(string Msg) {
    bool ret = EvdeRoCorePINVOKE.IChatManager_broadcast(swigCPtr, Msg);
    // Checked before returning, so a pending native error replaces the bool result with an
    // exception.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getChatRecordCount() {
    int ret = EvdeRoCorePINVOKE.IChatManager_getChatRecordCount(swigCPtr);
    return ret;
  }

  public virtual SChatRecord getChatRecord(int Index) {
    // The ownership flag is true, so each call yields a separate SChatRecord that owns what it
    // wraps; indexes are meant to run from 0 to getChatRecordCount() - 1.
    SChatRecord ret = new SChatRecord(EvdeRoCorePINVOKE.IChatManager_getChatRecord(swigCPtr, Index), true);
    return ret;
  }

  public virtual int getSystemChatRecordCount() {
    int ret = EvdeRoCorePINVOKE.IChatManager_getSystemChatRecordCount(swigCPtr);
    return ret;
  }

  public virtual SChatRecord getSystemChatRecord(int Index) {
    // Same ownership as getChatRecord; the index range is 0 to getSystemChatRecordCount() - 1.
    SChatRecord ret = new SChatRecord(EvdeRoCorePINVOKE.IChatManager_getSystemChatRecord(swigCPtr, Index), true);
    return ret;
  }

  public virtual SChatRecord pickSystemChatRecord() {
    // Takes no index, and the native side decides which record is picked; the result is wrapped
    // with ownership and without a zero check.
    SChatRecord ret = new SChatRecord(EvdeRoCorePINVOKE.IChatManager_pickSystemChatRecord(swigCPtr), true);
    return ret;
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IChatManager_reset(swigCPtr);
  }

  public virtual void registerListener(IChatManagerListener pListener) {
    EvdeRoCorePINVOKE.IChatManager_registerListener(swigCPtr, IChatManagerListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IChatManagerListener pListener) {
    EvdeRoCorePINVOKE.IChatManager_unregisterListener(swigCPtr, IChatManagerListener.getCPtr(pListener));
  }
}

}
