/*
 * Exposes a native entity container to managed code. It counts, looks up, adds, removes and clears
 * entities, tracks controllers for update, ties itself to a scene and notifies registered
 * listeners. Every method forwards the held native pointer and its arguments to an
 * EvdeRoCorePINVOKE entry point. Returned entity, scene and container pointers become new
 * non-owning wrappers, or null for zero. Add operations report their outcome as an
 * EAddEntityResult cast from the native return value, and the string-taking overloads also rethrow
 * any pending native error. Dispose deletes the native container only when this wrapper owns it,
 * then disposes the base.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
  public class IEntityContainer : IStrKeyValueContainerPersist {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the pointer from IEntityContainer_SWIGUpcast while this class keeps cPtr, so
    /// each layer calls native code with the address it expects.
    /// </summary>
    internal IEntityContainer(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IEntityContainer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IEntityContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IEntityContainer() {
      Dispose();
    }

    public override void Dispose() {
      lock (this) {
        // The flag is cleared before delete_IEntityContainer and the handle zeroed after, so
        // repeated Dispose calls delete at most once.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IEntityContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public virtual int getCount() {
      int ret = EvdeRoCorePINVOKE.IEntityContainer_getCount(swigCPtr);
      return ret;
    }

    public virtual IScene getScene() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntityContainer_getScene(swigCPtr);
      IScene ret = (cPtr == IntPtr.Zero) ? null : new IScene(cPtr, false);
      return ret;
    }

    public virtual void setScene(IScene pScene) {
      EvdeRoCorePINVOKE.IEntityContainer_setScene(swigCPtr, IScene.getCPtr(pScene));
    }

    /// <summary>
    /// The pending check follows the cast, so a recorded native error surfaces as an exception
    /// rather than as the returned result.
    /// </summary>
    public virtual EAddEntityResult canAddEntity(string ElementName, IElementDefine pDefine) {
      EAddEntityResult ret = (EAddEntityResult)EvdeRoCorePINVOKE.IEntityContainer_canAddEntity__SWIG_0(swigCPtr, ElementName, IElementDefine.getCPtr(pDefine));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This overload and addEntity(IEntity) take no string and run no pending-exception check, so
    /// they report only through the returned EAddEntityResult.
    /// </summary>
    public virtual EAddEntityResult canAddEntity(IEntity pEntity) {
      EAddEntityResult ret = (EAddEntityResult)EvdeRoCorePINVOKE.IEntityContainer_canAddEntity__SWIG_1(swigCPtr, IEntity.getCPtr(pEntity));
      return ret;
    }

    public virtual IEntity getEntity(string EntityName) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntityContainer_getEntity(swigCPtr, EntityName);
      // The returned wrapper does not own the entity, so this class's Dispose on it skips
      // delete_IEntity.
      IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual EAddEntityResult addEntity(string EntityName, IElementDefine pDefine, IStrKeyValueContainer pDefaultProperty) {
      EAddEntityResult ret = (EAddEntityResult)EvdeRoCorePINVOKE.IEntityContainer_addEntity__SWIG_0(swigCPtr, EntityName, IElementDefine.getCPtr(pDefine), IStrKeyValueContainer.getCPtr(pDefaultProperty));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual EAddEntityResult addEntity(string EntityName, IElementDefine pDefine) {
      EAddEntityResult ret = (EAddEntityResult)EvdeRoCorePINVOKE.IEntityContainer_addEntity__SWIG_1(swigCPtr, EntityName, IElementDefine.getCPtr(pDefine));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual EAddEntityResult addEntity(IEntity pEntity) {
      EAddEntityResult ret = (EAddEntityResult)EvdeRoCorePINVOKE.IEntityContainer_addEntity__SWIG_2(swigCPtr, IEntity.getCPtr(pEntity));
      return ret;
    }

    /// <summary>
    /// NewName is handed over as a pointer to a native string object, not marshalled as a managed
    /// string; a null NewName sends a zero pointer.
    /// </summary>
    public virtual EAddEntityResult addEntityWithAutoName(IElementDefine pDefine, SWIGTYPE_p_std__string NewName, IStrKeyValueContainer pDefaultProperty) {
      EAddEntityResult ret = (EAddEntityResult)EvdeRoCorePINVOKE.IEntityContainer_addEntityWithAutoName__SWIG_0(swigCPtr, IElementDefine.getCPtr(pDefine), SWIGTYPE_p_std__string.getCPtr(NewName), IStrKeyValueContainer.getCPtr(pDefaultProperty));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual EAddEntityResult addEntityWithAutoName(IElementDefine pDefine, SWIGTYPE_p_std__string NewName) {
      EAddEntityResult ret = (EAddEntityResult)EvdeRoCorePINVOKE.IEntityContainer_addEntityWithAutoName__SWIG_1(swigCPtr, IElementDefine.getCPtr(pDefine), SWIGTYPE_p_std__string.getCPtr(NewName));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IEntity findEntityIncludeDefine(string DefineName) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntityContainer_findEntityIncludeDefine(swigCPtr, DefineName);
      IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The removed entity comes back as a non-owning wrapper, or null for a zero pointer, so
    /// disposing that wrapper never calls delete_IEntity on it.
    /// </summary>
    public virtual IEntity removeEntity(string EntityName) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntityContainer_removeEntity(swigCPtr, EntityName);
      IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void clear() {
      EvdeRoCorePINVOKE.IEntityContainer_clear(swigCPtr);
    }

    public virtual bool iterator(IEntityVisitor Visitor) {
      bool ret = EvdeRoCorePINVOKE.IEntityContainer_iterator(swigCPtr, IEntityVisitor.getCPtr(Visitor));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Controllers are passed by native pointer only; this class keeps no reference to pCtrler,
    /// before or after removeUpdateCtrler.
    /// </summary>
    public virtual void addUpdateCtrler(ICtrler pCtrler) {
      EvdeRoCorePINVOKE.IEntityContainer_addUpdateCtrler(swigCPtr, ICtrler.getCPtr(pCtrler));
    }

    public virtual void removeUpdateCtrler(ICtrler pCtrler) {
      EvdeRoCorePINVOKE.IEntityContainer_removeUpdateCtrler(swigCPtr, ICtrler.getCPtr(pCtrler));
    }

    /// <summary>
    /// Unlike IEntity.update, this returns nothing and runs no pending-exception check.
    /// </summary>
    public virtual void update(int Elapse) {
      EvdeRoCorePINVOKE.IEntityContainer_update(swigCPtr, Elapse);
    }

    public virtual void _notifyEntityInited(IEntity pEntity) {
      EvdeRoCorePINVOKE.IEntityContainer__notifyEntityInited(swigCPtr, IEntity.getCPtr(pEntity));
    }

    /// <summary>
    /// Only the listener's native pointer is stored natively; the managed listener must stay
    /// reachable while registered, because its finalizer deletes the native listener it owns.
    /// </summary>
    public virtual void registerListener(IEntityContainerListener pListener) {
      EvdeRoCorePINVOKE.IEntityContainer_registerListener(swigCPtr, IEntityContainerListener.getCPtr(pListener));
    }

    public virtual void unregisterListener(IEntityContainerListener pListener) {
      EvdeRoCorePINVOKE.IEntityContainer_unregisterListener(swigCPtr, IEntityContainerListener.getCPtr(pListener));
    }

  }
}
