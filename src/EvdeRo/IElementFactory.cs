/*
 * Wraps a native factory that creates controllers, entities, entity containers and scenes. Each is
 * returned as a non-owning wrapper, or null when the native call returns a zero pointer.
 * registerCtrlerCreator ties a define name to a creator passed as an opaque pointer wrapper.
 * IElementSystem.init takes a factory, and IElementSystem.getFactory hands one back.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

public class IElementFactory : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IElementFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IElementFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementFactory() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public virtual ICtrler createCtrler(string Name, IElementDefine pDefine, IEntity pEntity, IStrKeyValueContainer pProperty) {
    // getCPtr turns each reference argument into its pointer, so nulls arrive on the native side
    // as zero pointers. The ICtrler is built before the pending-exception check, so a thrown
    // exception discards it.
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementFactory_createCtrler(swigCPtr, Name, IElementDefine.getCPtr(pDefine), IEntity.getCPtr(pEntity), IStrKeyValueContainer.getCPtr(pProperty));
    ICtrler ret = (cPtr == IntPtr.Zero) ? null : new ICtrler(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IEntity createEntity() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementFactory_createEntity(swigCPtr);
    // The wrapper is created with ownership false, so disposing it leaves the native entity in
    // place.
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    return ret;
  }

  public virtual IEntityContainer createEntityContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementFactory_createEntityContainer(swigCPtr);
    IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
    return ret;
  }

  public virtual IScene createScene(string Name) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementFactory_createScene(swigCPtr, Name);
    IScene ret = (cPtr == IntPtr.Zero) ? null : new IScene(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creator is only unwrapped to its pointer; no managed delegate is involved in this call.
  /// </summary>
  public virtual void registerCtrlerCreator(string DefineName, SWIGTYPE_p_f_r_q_const__std__string_p_EvdeRoElement__IElementDefine_p_EvdeRoElement__IEntity_p_EvdeRoCommon__IStrKeyValueContainer__p_EvdeRoElement__ICtrler Creator) {
    EvdeRoCorePINVOKE.IElementFactory_registerCtrlerCreator(swigCPtr, DefineName, SWIGTYPE_p_f_r_q_const__std__string_p_EvdeRoElement__IElementDefine_p_EvdeRoElement__IEntity_p_EvdeRoCommon__IStrKeyValueContainer__p_EvdeRoElement__ICtrler.getCPtr(Creator));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.IElementFactory_clear(swigCPtr);
  }
}
}
