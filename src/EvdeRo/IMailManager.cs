/*
 * Wraps a native mail manager. Each method forwards to native code, with mail identified by
 * IUniqueId native pointers and int results returned unchanged. Mail data can be loaded from a
 * file, a string or a raw buffer. getSystemMail returns a non-owning wrapper or null, and
 * listeners are registered by their native pointer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IMailManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IMailManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IMailManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMailManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IMailManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The int result passes through untranslated, so its meaning is set by native code. A null
  /// pMailId becomes a zero pointer.
  /// </summary>
  public virtual int readMail(IUniqueId pMailId) {
    int ret = EvdeRoCorePINVOKE.IMailManager_readMail(swigCPtr, IUniqueId.getCPtr(pMailId));
    return ret;
  }

  public virtual int takeMailAttachment(IUniqueId pMailId) {
    int ret = EvdeRoCorePINVOKE.IMailManager_takeMailAttachment(swigCPtr, IUniqueId.getCPtr(pMailId));
    return ret;
  }

  public virtual int removeMail(IUniqueId pMailId) {
    int ret = EvdeRoCorePINVOKE.IMailManager_removeMail(swigCPtr, IUniqueId.getCPtr(pMailId));
    return ret;
  }

  public virtual int removeAllMails() {
    int ret = EvdeRoCorePINVOKE.IMailManager_removeAllMails(swigCPtr);
    return ret;
  }

  public virtual SystemMail getSystemMail(int Tag) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IMailManager_getSystemMail(swigCPtr, Tag);
    // A zero result becomes null. A non-null result is wrapped without ownership, so disposing the
    // returned SystemMail does not free native memory.
    SystemMail ret = (cPtr == IntPtr.Zero) ? null : new SystemMail(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file and string loaders throw any exception the native call recorded. loadFromBuffer makes
  /// no such check.
  /// </summary>
  public virtual void loadFromFile(string FileName) {
    EvdeRoCorePINVOKE.IMailManager_loadFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadFromStr(string Str) {
    EvdeRoCorePINVOKE.IMailManager_loadFromStr(swigCPtr, Str);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Buffer and BufferSize go to native code unchanged, with no size check on this side. The memory
  /// must stay valid for the call.
  /// </summary>
  public virtual void loadFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IMailManager_loadFromBuffer(swigCPtr, Buffer, BufferSize);
  }

  /// <summary>
  /// Only the native pointer is stored natively, so the caller must keep pListener alive until it
  /// is unregistered.
  /// </summary>
  public virtual void registerListener(IMailManagerListener pListener) {
    EvdeRoCorePINVOKE.IMailManager_registerListener(swigCPtr, IMailManagerListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IMailManagerListener pListener) {
    EvdeRoCorePINVOKE.IMailManager_unregisterListener(swigCPtr, IMailManagerListener.getCPtr(pListener));
  }

}

}
