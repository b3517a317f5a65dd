/*
 * Wraps a native element definition that is also a persistable string key/value container. It
 * exposes names, description, use stage, property definitions, sync items and mix definitions. The
 * constructor gives the base a pointer converted to the base type and keeps the original for this
 * class's own calls. Every call that passes a string checks for a pending native exception and
 * rethrows it. Every returned wrapper is created with ownership false.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IElementDefine : IStrKeyValueContainerPersist {
  /// <summary>
  /// Holds the pointer before conversion to the base type; all calls in this class use it rather
  /// than the base's pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal IElementDefine(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IElementDefine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IElementDefine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementDefine() {
    Dispose();
  }

  /// <summary>
  /// This level's native object is freed first, and the inherited ownership flag is cleared before
  /// base.Dispose runs, so the base reads false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementDefine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string getName() {
    string ret = EvdeRoCorePINVOKE.IElementDefine_getName(swigCPtr);
    return ret;
  }

  public virtual string getDisplayName() {
    string ret = EvdeRoCorePINVOKE.IElementDefine_getDisplayName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The parameter name is kept as spelled. The string goes to native code, and any exception left
  /// pending there is rethrown.
  /// </summary>
  public virtual void setDisplayName(string DispalyName) {
    EvdeRoCorePINVOKE.IElementDefine_setDisplayName(swigCPtr, DispalyName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool needUpdate() {
    bool ret = EvdeRoCorePINVOKE.IElementDefine_needUpdate(swigCPtr);
    return ret;
  }

  public virtual string getDescription() {
    string ret = EvdeRoCorePINVOKE.IElementDefine_getDescription(swigCPtr);
    return ret;
  }

  public virtual void setDescription(string Description) {
    EvdeRoCorePINVOKE.IElementDefine_setDescription(swigCPtr, Description);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual EElementUseStage getUseCase() {
    // The native int is cast directly to the enum with no range check, so a value outside the
    // enum's members comes back as that raw number.
    EElementUseStage ret = (EElementUseStage)EvdeRoCorePINVOKE.IElementDefine_getUseCase(swigCPtr);
    return ret;
  }

  public virtual void setUseCase(EElementUseStage UseStage) {
    EvdeRoCorePINVOKE.IElementDefine_setUseCase(swigCPtr, (int)UseStage);
  }

  public virtual int getPropertyCount() {
    int ret = EvdeRoCorePINVOKE.IElementDefine_getPropertyCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Lookup by index does no pending-exception check, while the name overload below does; both
  /// return null for a zero pointer.
  /// </summary>
  public virtual IElementPropertyDefine getProperty(int Index) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementDefine_getProperty__SWIG_0(swigCPtr, Index);
    IElementPropertyDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementPropertyDefine(cPtr, false);
    return ret;
  }

  public virtual IElementPropertyDefine getProperty(string PropertyName) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementDefine_getProperty__SWIG_1(swigCPtr, PropertyName);
    IElementPropertyDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementPropertyDefine(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for the new property definition, or null if the native side
  /// returns no pointer.
  /// </summary>
  public virtual IElementPropertyDefine addProperty(string PropertyName) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementDefine_addProperty(swigCPtr, PropertyName);
    IElementPropertyDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementPropertyDefine(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removal by index skips the exception check that removal by name performs.
  /// </summary>
  public virtual void deleteProperty(int Index) {
    EvdeRoCorePINVOKE.IElementDefine_deleteProperty(swigCPtr, Index);
  }

  public virtual void removeProperty(string PropertyName) {
    EvdeRoCorePINVOKE.IElementDefine_removeProperty(swigCPtr, PropertyName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IStrKeyValueContainer getPropertyDefaultValues() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementDefine_getPropertyDefaultValues(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_std__vectorT_EvdeRoElement__SElementSyncItem_t getSyncItems() {
    // The sync-item collection comes back as an opaque vector wrapper with no zero check;
    // getSyncItem looks up one entry by id and can return null.
    SWIGTYPE_p_std__vectorT_EvdeRoElement__SElementSyncItem_t ret = new SWIGTYPE_p_std__vectorT_EvdeRoElement__SElementSyncItem_t(EvdeRoCorePINVOKE.IElementDefine_getSyncItems(swigCPtr), false);
    return ret;
  }

  public virtual SElementSyncItem getSyncItem(int SyncId) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementDefine_getSyncItem(swigCPtr, SyncId);
    SElementSyncItem ret = (cPtr == IntPtr.Zero) ? null : new SElementSyncItem(cPtr, false);
    return ret;
  }

  public virtual int getMixCount() {
    int ret = EvdeRoCorePINVOKE.IElementDefine_getMixCount(swigCPtr);
    return ret;
  }

  public virtual SMixElementDefine getMixElementDefine(int Index) {
    // No zero check, so a wrapper is returned even when the native result is zero.
    SMixElementDefine ret = new SMixElementDefine(EvdeRoCorePINVOKE.IElementDefine_getMixElementDefine(swigCPtr, Index), false);
    return ret;
  }

  public virtual bool existMixDefine(string ElementDefineName, bool Recursive) {
    // Recursive is forwarded unchanged, and the native side decides whether nested mix definitions
    // are searched.
    bool ret = EvdeRoCorePINVOKE.IElementDefine_existMixDefine(swigCPtr, ElementDefineName, Recursive);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IElementDefine mix(string InstanceDefineName, string ElementDefineName) {
    // The combined definition is returned as a new non-owning IElementDefine, or as null when the
    // native side returns no pointer.
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementDefine_mix(swigCPtr, InstanceDefineName, ElementDefineName);
    IElementDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementDefine(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void unmix(string InstanceDefineName) {
    EvdeRoCorePINVOKE.IElementDefine_unmix(swigCPtr, InstanceDefineName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void attachMix() {
    EvdeRoCorePINVOKE.IElementDefine_attachMix(swigCPtr);
  }

  public virtual void mergeProperty(string InstanceName, IStrKeyValueContainer pParentProperty) {
    // The parent container is passed by handle, so null becomes a zero pointer.
    EvdeRoCorePINVOKE.IElementDefine_mergeProperty(swigCPtr, InstanceName, IStrKeyValueContainer.getCPtr(pParentProperty));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void registerListener(IElementDefineListener pListener) {
    // Only the native pointer is registered and the wrapper is not stored here, so keeping the
    // listener reachable is up to the caller.
    EvdeRoCorePINVOKE.IElementDefine_registerListener(swigCPtr, IElementDefineListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IElementDefineListener pListener) {
    EvdeRoCorePINVOKE.IElementDefine_unregisterListener(swigCPtr, IElementDefineListener.getCPtr(pListener));
  }

}

}
