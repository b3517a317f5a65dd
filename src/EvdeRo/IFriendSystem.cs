/*
 * Wraps the native friend system, which covers sending, accepting and rejecting applications,
 * removing friends, searching players, recommendations, taking friendly beans, and listener
 * registration. Each query method returns an int from its native call. A matching get method
 * returns the list wrapper the native side currently exposes, as with searchPlayers followed by
 * getSearchPlayers. Instances come only from native pointers through the internal constructor, and
 * Dispose deletes the native object once if this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
public class IFriendSystem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IFriendSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFriendSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFriendSystem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so repeated Dispose calls, including the
        // finalizer's, delete at most once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IFriendSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int queryMyFriends() {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_queryMyFriends(swigCPtr);
    return ret;
  }

  public virtual IPlayerInfoList getMyFriends() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IFriendSystem_getMyFriends(swigCPtr);
    // The list wrapper does not own its native object, so disposing it frees nothing. A zero
    // pointer gives null.
    IPlayerInfoList ret = (cPtr == IntPtr.Zero) ? null : new IPlayerInfoList(cPtr, false);
    return ret;
  }

  public virtual int queryMyApplyFriends() {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_queryMyApplyFriends(swigCPtr);
    return ret;
  }

  public virtual IPlayerInfoList getMyApplyFriends() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IFriendSystem_getMyApplyFriends(swigCPtr);
    IPlayerInfoList ret = (cPtr == IntPtr.Zero) ? null : new IPlayerInfoList(cPtr, false);
    return ret;
  }

  public virtual int removeMyFriend(int FriendId) {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_removeMyFriend(swigCPtr, FriendId);
    return ret;
  }

  public virtual int searchPlayers(string Keyword) {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_searchPlayers(swigCPtr, Keyword);
    // An exception recorded by the native call is rethrown here before the result is returned.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPlayerInfoList getSearchPlayers() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IFriendSystem_getSearchPlayers(swigCPtr);
    IPlayerInfoList ret = (cPtr == IntPtr.Zero) ? null : new IPlayerInfoList(cPtr, false);
    return ret;
  }

  public virtual int sendApply(int FriendId) {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_sendApply(swigCPtr, FriendId);
    return ret;
  }

  public virtual int acceptApply(int FriendId) {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_acceptApply(swigCPtr, FriendId);
    return ret;
  }

  public virtual int rejectApply(int FriendId) {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_rejectApply(swigCPtr, FriendId);
    return ret;
  }

  public virtual int queryRecommendedPlayers() {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_queryRecommendedPlayers(swigCPtr);
    return ret;
  }

  public virtual IPlayerInfoList getRecommendedPlayers() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IFriendSystem_getRecommendedPlayers(swigCPtr);
    IPlayerInfoList ret = (cPtr == IntPtr.Zero) ? null : new IPlayerInfoList(cPtr, false);
    return ret;
  }

  public virtual int takeFriendlyBean() {
    int ret = EvdeRoCorePINVOKE.IFriendSystem_takeFriendlyBean(swigCPtr);
    return ret;
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.IFriendSystem_reset(swigCPtr);
  }

  public virtual void registerListener(IFriendSystemListener pListener) {
    // Only the listener's native pointer is passed, and nothing here keeps a reference to the
    // managed listener. The caller must keep the listener alive while it is registered, because
    // its finalizer disposes it. A null listener passes a zero pointer.
    EvdeRoCorePINVOKE.IFriendSystem_registerListener(swigCPtr, IFriendSystemListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IFriendSystemListener pListener) {
    EvdeRoCorePINVOKE.IFriendSystem_unregisterListener(swigCPtr, IFriendSystemListener.getCPtr(pListener));
  }

}
}
