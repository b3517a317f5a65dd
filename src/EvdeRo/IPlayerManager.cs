/*
 * Wraps the native player manager, which looks up player entities, creates the role, sells cards
 * and hands out the player's bags, mailbox, timing pool and containers. Every accessor that
 * returns an object wraps the native pointer with ownership false. Disposing those wrappers
 * therefore never deletes objects held by the manager, and a zero pointer comes back as null. The
 * lifecycle calls init, clear and reset forward straight to native code. Listeners registered here
 * receive role-creation and player-creation callbacks.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

  public class IPlayerManager : IDisposable {
    /// <summary>
    /// Set from the constructor argument. When true, Dispose deletes the native manager. It is set
    /// to false first, so the deletion happens at most once.
    /// </summary>
    protected bool swigCMemOwn;
    private HandleRef swigCPtr;

    internal IPlayerManager(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IPlayerManager obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPlayerManager() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        // Only a live handle is processed. A zero handle means disposal already ran or the wrapper
        // was built around a null pointer.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IPlayerManager(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual void init() {
      EvdeRoCorePINVOKE.IPlayerManager_init(swigCPtr);
    }

    public virtual void clear() {
      EvdeRoCorePINVOKE.IPlayerManager_clear(swigCPtr);
    }

    public virtual void reset() {
      EvdeRoCorePINVOKE.IPlayerManager_reset(swigCPtr);
    }

    public virtual IEntity getPlayerEntity(int UserId) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getPlayerEntity(swigCPtr, UserId);
      // The entity is wrapped with ownership false, so it stays owned by native code. A zero
      // pointer from native code yields null rather than a wrapper.
      IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
      return ret;
    }

    public virtual IEntity getMyPlayerEntity() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getMyPlayerEntity(swigCPtr);
      IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
      return ret;
    }

    public virtual bool saleCard(StringVector CardNames) {
      // The card names travel as a native string vector. Any native error raised during the sale
      // is rethrown before the result is returned.
      bool ret = EvdeRoCorePINVOKE.IPlayerManager_saleCard(swigCPtr, StringVector.getCPtr(CardNames));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual CCtrlerCardBag getCardBag() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getCardBag(swigCPtr);
      // Every bag accessor follows this pattern: each call creates a fresh non-owning wrapper, so
      // repeated calls return distinct wrapper objects.
      CCtrlerCardBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerCardBag(cPtr, false);
      return ret;
    }

    public virtual CCtrlerFightCardBag getFightCardBag() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getFightCardBag(swigCPtr);
      CCtrlerFightCardBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerFightCardBag(cPtr, false);
      return ret;
    }

    public virtual CCtrlerPrizeBag getMyPrizeBag() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getMyPrizeBag(swigCPtr);
      CCtrlerPrizeBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerPrizeBag(cPtr, false);
      return ret;
    }

    public virtual SWIGTYPE_p_CCtrlerTimingPool getTimingPool() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getTimingPool(swigCPtr);
      SWIGTYPE_p_CCtrlerTimingPool ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_CCtrlerTimingPool(cPtr, false);
      return ret;
    }

    public virtual CCtrlerMailbox getMailbox() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getMailbox(swigCPtr);
      CCtrlerMailbox ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerMailbox(cPtr, false);
      return ret;
    }

    public virtual CCtrlerGankTargetBag getGankTargetBag() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getGankTargetBag(swigCPtr);
      CCtrlerGankTargetBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerGankTargetBag(cPtr, false);
      return ret;
    }

    public virtual CCtrlerRobTargetBag getRobTargetBag() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getRobTargetBag(swigCPtr);
      CCtrlerRobTargetBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerRobTargetBag(cPtr, false);
      return ret;
    }

    public virtual CCtrlerNoticeBag getNoticeBag() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getNoticeBag(swigCPtr);
      CCtrlerNoticeBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerNoticeBag(cPtr, false);
      return ret;
    }

    public virtual CCtrlerEquipBag getEquipBag() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getEquipBag(swigCPtr);
      CCtrlerEquipBag ret = (cPtr == IntPtr.Zero) ? null : new CCtrlerEquipBag(cPtr, false);
      return ret;
    }

    public virtual IEntityContainer getCardBagContainer(IEntity pPlayerEntity) {
      // A null player entity is sent as a zero handle by IEntity.getCPtr.
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getCardBagContainer(swigCPtr, IEntity.getCPtr(pPlayerEntity));
      IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
      return ret;
    }

    public virtual bool isPlayerCreated() {
      bool ret = EvdeRoCorePINVOKE.IPlayerManager_isPlayerCreated(swigCPtr);
      return ret;
    }

    public virtual bool createRole(string NickName, string InitCardName) {
      // Both strings are marshalled to native code. Any error recorded there is rethrown before
      // the success flag is returned.
      bool ret = EvdeRoCorePINVOKE.IPlayerManager_createRole(swigCPtr, NickName, InitCardName);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IEntityContainer getPlayerContainer() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IPlayerManager_getPlayerContainer(swigCPtr);
      IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
      return ret;
    }

    public virtual void registerListener(IPlayerManagerListener pListener) {
      // Only the listener's native pointer is passed, and no .NET reference is kept here. The
      // caller must keep the listener reachable while it is registered, because its finalizer
      // deletes the native listener whenever it owns it.
      EvdeRoCorePINVOKE.IPlayerManager_registerListener(swigCPtr, IPlayerManagerListener.getCPtr(pListener));
    }

    public virtual void unregisterListener(IPlayerManagerListener pListener) {
      // Passes the same native pointer that was used at registration. A null listener becomes a
      // zero handle.
      EvdeRoCorePINVOKE.IPlayerManager_unregisterListener(swigCPtr, IPlayerManagerListener.getCPtr(pListener));
    }

  }

}
