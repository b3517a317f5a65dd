/*
 * Wraps a native entity object so managed code can drive it. Each method forwards the held native
 * pointer to a matching EvdeRoCorePINVOKE entry point. Returned pointers become new non-owning
 * wrappers, or null for a zero pointer. The constructor hands an upcast pointer to the base class
 * and keeps the original one for this class's own calls, so each layer addresses the native object
 * the way its calls expect. Calls that can record a native error check the pending-exception slot
 * right after and rethrow it in managed code. Dispose deletes the native entity only when this
 * wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
  public class IEntity : IStrKeyValueContainerPersist {
    /// <summary>
    /// Pointer used for this class's own native calls; Dispose replaces it with a zero handle,
    /// after which forwarded calls pass a null native pointer.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer produced by IEntity_SWIGUpcast, which may differ from cPtr, so
    /// base and derived calls each get the address their native side expects.
    /// </summary>
    internal IEntity(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IEntity_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IEntity obj) {
      // A null wrapper maps to a zero handle, so passing null to any method taking an IEntity
      // sends a null pointer to the native side.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IEntity() {
      Dispose();
    }

    public override void Dispose() {
      lock (this) {
        // Ownership is cleared before delete_IEntity runs and the handle is zeroed afterwards, so
        // a second call skips the delete instead of freeing the native object twice.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IEntity(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Suppressing finalization stops ~IEntity from running Dispose again after an explicit
        // call; the base is then disposed for its own pointer.
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public virtual void init(string Name, IElementDefine pDefine) {
      EvdeRoCorePINVOKE.IEntity_init(swigCPtr, Name, IElementDefine.getCPtr(pDefine));
      // A native error recorded during init is rethrown here as a managed exception.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void clear() {
      EvdeRoCorePINVOKE.IEntity_clear(swigCPtr);
    }

    public virtual bool hasInited() {
      bool ret = EvdeRoCorePINVOKE.IEntity_hasInited(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Elapse is forwarded unchanged and the uint result is returned as the native call gives it;
    /// no pending-exception check follows.
    /// </summary>
    public virtual uint update(int Elapse) {
      uint ret = EvdeRoCorePINVOKE.IEntity_update(swigCPtr, Elapse);
      return ret;
    }

    public virtual IEntityContainer getContainer() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntity_getContainer(swigCPtr);
      // Each call builds a new non-owning wrapper, so two calls for the same container return
      // distinct objects that are unequal by reference, and this class's Dispose on them skips any
      // delete.
      IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
      return ret;
    }

    public virtual void setContainer(IEntityContainer pEntityContainer) {
      EvdeRoCorePINVOKE.IEntity_setContainer(swigCPtr, IEntityContainer.getCPtr(pEntityContainer));
    }

    public virtual string getName() {
      string ret = EvdeRoCorePINVOKE.IEntity_getName(swigCPtr);
      return ret;
    }

    public virtual IElementDefine getDefine() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntity_getDefine__SWIG_0(swigCPtr);
      IElementDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementDefine(cPtr, false);
      return ret;
    }

    public virtual IElementDefine getDefine(string InstanceName) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntity_getDefine__SWIG_1(swigCPtr, InstanceName);
      IElementDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementDefine(cPtr, false);
      // The wrapper is created before the pending check, so when an exception is rethrown that
      // wrapper is simply dropped.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool existDefine(string Name) {
      bool ret = EvdeRoCorePINVOKE.IEntity_existDefine(swigCPtr, Name);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IStrKeyValueContainer getRootProperty() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntity_getRootProperty(swigCPtr);
      IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
      return ret;
    }

    public virtual int getCtrlerCount() {
      int ret = EvdeRoCorePINVOKE.IEntity_getCtrlerCount(swigCPtr);
      return ret;
    }

    public virtual ICtrler getCtrler(string InstanceName) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntity_getCtrler(swigCPtr, InstanceName);
      ICtrler ret = (cPtr == IntPtr.Zero) ? null : new ICtrler(cPtr, false);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual ICtrler findCtrler(string CtrlerName) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IEntity_findCtrler(swigCPtr, CtrlerName);
      ICtrler ret = (cPtr == IntPtr.Zero) ? null : new ICtrler(cPtr, false);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool iterator(ICtrlerVisitor Visitor) {
      bool ret = EvdeRoCorePINVOKE.IEntity_iterator__SWIG_0(swigCPtr, ICtrlerVisitor.getCPtr(Visitor));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool iterator(IElementDefineVisitor Visitor) {
      bool ret = EvdeRoCorePINVOKE.IEntity_iterator__SWIG_1(swigCPtr, IElementDefineVisitor.getCPtr(Visitor));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool iterator(IEntityDefineVisitor Visitor) {
      bool ret = EvdeRoCorePINVOKE.IEntity_iterator__SWIG_2(swigCPtr, IEntityDefineVisitor.getCPtr(Visitor));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SWIGTYPE_p_std__mapT_int_EvdeRoElement__SSyncProperty_t getSyncProperties() {
      // The map pointer is wrapped as returned with ownership false, so disposing the wrapper does
      // not release the native map.
      SWIGTYPE_p_std__mapT_int_EvdeRoElement__SSyncProperty_t ret = new SWIGTYPE_p_std__mapT_int_EvdeRoElement__SSyncProperty_t(EvdeRoCorePINVOKE.IEntity_getSyncProperties(swigCPtr), false);
      return ret;
    }

    public virtual void genCtrlerAndProperty() {
      EvdeRoCorePINVOKE.IEntity_genCtrlerAndProperty(swigCPtr);
    }

    public virtual void savePropertyToDefine() {
      EvdeRoCorePINVOKE.IEntity_savePropertyToDefine(swigCPtr);
    }

    /// <summary>
    /// Only the native pointer is passed and this class keeps no reference to pListener; if a
    /// listener that owns its native object is collected while registered, its finalizer deletes
    /// that native listener.
    /// </summary>
    public virtual void registerListener(IEntityListener pListener) {
      EvdeRoCorePINVOKE.IEntity_registerListener(swigCPtr, IEntityListener.getCPtr(pListener));
    }

    public virtual void unregisterListener(IEntityListener pListener) {
      EvdeRoCorePINVOKE.IEntity_unregisterListener(swigCPtr, IEntityListener.getCPtr(pListener));
    }

  }
}
