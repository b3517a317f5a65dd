/*
 * Wraps a native property definition. It holds a name, display name, description, share and Gfx
 * flags, a sync id, a persist flag, a value type, and a tree of sub-properties reached by index or
 * by name. Getters and setters forward directly through EvdeRoCorePINVOKE. The string setters and
 * the name-based sub-property calls also rethrow any pending native exception. Sub-properties come
 * back as non-owning wrappers of this same class, and listeners are IElementPropertyDefineListener
 * objects passed by pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

public class IElementPropertyDefine : IStrKeyValueContainerPersist {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer from IElementPropertyDefine_SWIGUpcast, while this class keeps cPtr;
  /// the ownership flag is handed to the base constructor.
  /// </summary>
  internal IElementPropertyDefine(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IElementPropertyDefine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IElementPropertyDefine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementPropertyDefine() {
    Dispose();
  }

  /// <summary>
  /// The native object is deleted only when this wrapper owns it. Wrappers from getSubProperty,
  /// addSubProperty and removeSubProperty never do, since they are built with false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementPropertyDefine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string getName() {
    string ret = EvdeRoCorePINVOKE.IElementPropertyDefine_getName(swigCPtr);
    return ret;
  }

        public virtual string getDisplayName() {
    string ret = EvdeRoCorePINVOKE.IElementPropertyDefine_getDisplayName(swigCPtr);
    return ret;
  }

  public virtual void setDisplayName(string DisplayName) {
    EvdeRoCorePINVOKE.IElementPropertyDefine_setDisplayName(swigCPtr, DisplayName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getDescription() {
    string ret = EvdeRoCorePINVOKE.IElementPropertyDefine_getDescription(swigCPtr);
    return ret;
  }

  public virtual void setDescription(string Description) {
    EvdeRoCorePINVOKE.IElementPropertyDefine_setDescription(swigCPtr, Description);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isShareProperty() {
    bool ret = EvdeRoCorePINVOKE.IElementPropertyDefine_isShareProperty(swigCPtr);
    return ret;
  }

  public virtual void setShareProperty(bool IsShareProperty) {
    EvdeRoCorePINVOKE.IElementPropertyDefine_setShareProperty(swigCPtr, IsShareProperty);
  }

  public virtual bool isGfxProperty() {
    bool ret = EvdeRoCorePINVOKE.IElementPropertyDefine_isGfxProperty(swigCPtr);
    return ret;
  }

  public virtual void setGfxProperty(bool isGfxProperty) {
    EvdeRoCorePINVOKE.IElementPropertyDefine_setGfxProperty(swigCPtr, isGfxProperty);
  }

  public virtual int getSyncId() {
    int ret = EvdeRoCorePINVOKE.IElementPropertyDefine_getSyncId(swigCPtr);
    return ret;
  }

  public virtual void setSyncId(int SyncId) {
    EvdeRoCorePINVOKE.IElementPropertyDefine_setSyncId(swigCPtr, SyncId);
  }

  public virtual bool getPersist() {
    bool ret = EvdeRoCorePINVOKE.IElementPropertyDefine_getPersist(swigCPtr);
    return ret;
  }

  public virtual void setPersist(bool bPersist) {
    EvdeRoCorePINVOKE.IElementPropertyDefine_setPersist(swigCPtr, bPersist);
  }

  public virtual EValueType getValueType() {
    // The native int is cast straight to EValueType, so a number with no matching member still
    // yields an EValueType value.
    EValueType ret = (EValueType)EvdeRoCorePINVOKE.IElementPropertyDefine_getValueType(swigCPtr);
    return ret;
  }

  public virtual void setValueType(EValueType VT) {
    // VT is passed as its underlying int.
    EvdeRoCorePINVOKE.IElementPropertyDefine_setValueType(swigCPtr, (int)VT);
  }

  public virtual int getSubPropertyCount() {
    int ret = EvdeRoCorePINVOKE.IElementPropertyDefine_getSubPropertyCount(swigCPtr);
    return ret;
  }

  public virtual IElementPropertyDefine getSubProperty(int Index) {
    // Index is passed on without a managed bounds check, and a zero pointer from the native side
    // becomes null.
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementPropertyDefine_getSubProperty__SWIG_0(swigCPtr, Index);
    IElementPropertyDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementPropertyDefine(cPtr, false);
    return ret;
  }

        public virtual IElementPropertyDefine getSubProperty(string Name) {
    // Looks the sub-property up by name. Unlike the index overload, it rethrows a pending native
    // exception before returning the result.
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementPropertyDefine_getSubProperty__SWIG_1(swigCPtr, Name);
    IElementPropertyDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementPropertyDefine(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IElementPropertyDefine addSubProperty(string Name) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementPropertyDefine_addSubProperty(swigCPtr, Name);
    IElementPropertyDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementPropertyDefine(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper of the removed sub-property, or null for a zero pointer.
  /// Disposing that wrapper does not delete the native object.
  /// </summary>
  public virtual IElementPropertyDefine removeSubProperty(string Name) {
    IntPtr cPtr = EvdeRoCorePINVOKE.IElementPropertyDefine_removeSubProperty(swigCPtr, Name);
    IElementPropertyDefine ret = (cPtr == IntPtr.Zero) ? null : new IElementPropertyDefine(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void registerListener(IElementPropertyDefineListener pListener) {
    // A null listener is sent as a zero pointer.
    EvdeRoCorePINVOKE.IElementPropertyDefine_registerListener(swigCPtr, IElementPropertyDefineListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IElementPropertyDefineListener pListener) {
    EvdeRoCorePINVOKE.IElementPropertyDefine_unregisterListener(swigCPtr, IElementPropertyDefineListener.getCPtr(pListener));
  }

}
}
