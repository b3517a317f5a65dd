/*
 * Wraps a native account object. regist, login, logout and queryPlatformAccount start work on the
 * native side and return nothing, the get methods read account state back, and the setPre and
 * getPre methods pass values to and from the native object. Every call that passes strings in
 * rethrows an exception the call left pending, while the string getters do not check.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IAccount : IDisposable {
  /// <summary>
  /// Zero after Dispose; every method passes it unchanged to its native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IAccount(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null IAccount travel to native code as a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(IAccount obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAccount() {
    Dispose();
  }

  public virtual void Dispose() {
    // Deletes the native account only when owned. The wrappers made inside IAccountListener
    // callbacks are built non-owning, so disposing them leaves the account alive.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IAccount(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Four strings are marshalled in, and a failure recorded as pending during the call is thrown
  /// here as a managed exception.
  /// </summary>
  public virtual void regist(string Account, string Password, string PlatformInfo, string ServerName) {
    EvdeRoCorePINVOKE.IAccount_regist(swigCPtr, Account, Password, PlatformInfo, ServerName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void login(string Account, string Password, string PlatformInfo, string ServerName) {
    EvdeRoCorePINVOKE.IAccount_login(swigCPtr, Account, Password, PlatformInfo, ServerName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the string-taking calls, no pending exception is checked after this one.
  /// </summary>
  public virtual void logout() {
    EvdeRoCorePINVOKE.IAccount_logout(swigCPtr);
  }

  public virtual void queryPlatformAccount(string Sid) {
    EvdeRoCorePINVOKE.IAccount_queryPlatformAccount(swigCPtr, Sid);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getAccount() {
    string ret = EvdeRoCorePINVOKE.IAccount_getAccount(swigCPtr);
    return ret;
  }

  public virtual string getPassword() {
    string ret = EvdeRoCorePINVOKE.IAccount_getPassword(swigCPtr);
    return ret;
  }

  public virtual string getServerName() {
    string ret = EvdeRoCorePINVOKE.IAccount_getServerName(swigCPtr);
    return ret;
  }

  public virtual int getUserId() {
    int ret = EvdeRoCorePINVOKE.IAccount_getUserId(swigCPtr);
    return ret;
  }

  public virtual void setPreAccount(string Account) {
    EvdeRoCorePINVOKE.IAccount_setPreAccount(swigCPtr, Account);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getPreAccount() {
    string ret = EvdeRoCorePINVOKE.IAccount_getPreAccount(swigCPtr);
    return ret;
  }

  public virtual void setPrePassword(string Password) {
    EvdeRoCorePINVOKE.IAccount_setPrePassword(swigCPtr, Password);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getPrePassword() {
    string ret = EvdeRoCorePINVOKE.IAccount_getPrePassword(swigCPtr);
    return ret;
  }

  public virtual void setPreServer(string ServerName) {
    EvdeRoCorePINVOKE.IAccount_setPreServer(swigCPtr, ServerName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getPreServer() {
    string ret = EvdeRoCorePINVOKE.IAccount_getPreServer(swigCPtr);
    return ret;
  }

  /// <summary>
  /// IAccount keeps no managed reference to the listener, so the caller must keep it reachable
  /// while it is registered. A null listener passes a zero pointer.
  /// </summary>
  public virtual void registerListener(IAccountListener pListener) {
    EvdeRoCorePINVOKE.IAccount_registerListener(swigCPtr, IAccountListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IAccountListener pListener) {
    EvdeRoCorePINVOKE.IAccount_unregisterListener(swigCPtr, IAccountListener.getCPtr(pListener));
  }

}

}
