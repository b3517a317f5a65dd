/*
 * Wraps a native listener on a single element define. Callbacks for property defines being added
 * or removed, and for display-name and description changes, are each forwarded to the native
 * listener with their arguments turned into pointers. The new text is passed as an opaque
 * SWIGTYPE_p_std__string wrapper, not as a managed string. Ownership and disposal follow the same
 * pattern as the other listener wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

public class IElementDefineListener : BaseListener {
  private HandleRef swigCPtr;

  internal IElementDefineListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IElementDefineListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so its Dispose deletes the native listener that was
  /// just created.
  /// </summary>
  public IElementDefineListener() : this(EvdeRoCorePINVOKE.new_IElementDefineListener(), true) {
  }

  internal static HandleRef getCPtr(IElementDefineListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementDefineListener() {
    Dispose();
  }

  /// <summary>
  /// The work runs under lock(this), so two threads calling Dispose cannot both see a nonzero
  /// handle with ownership still set.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementDefineListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onAfterAddPropertyDefine(IElementDefine pElementDefine, IElementPropertyDefine PropertyDefine) {
    EvdeRoCorePINVOKE.IElementDefineListener_onAfterAddPropertyDefine(swigCPtr, IElementDefine.getCPtr(pElementDefine), IElementPropertyDefine.getCPtr(PropertyDefine));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onBeforeRemovePropertyDefine(IElementDefine pElementDefine, IElementPropertyDefine PropertyDefine) {
    EvdeRoCorePINVOKE.IElementDefineListener_onBeforeRemovePropertyDefine(swigCPtr, IElementDefine.getCPtr(pElementDefine), IElementPropertyDefine.getCPtr(PropertyDefine));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// DisplayName is only unwrapped with getCPtr, so a null argument becomes a zero pointer.
  /// </summary>
  public virtual void onDisplayNameChange(IElementDefine pElementDefine, SWIGTYPE_p_std__string DisplayName) {
    EvdeRoCorePINVOKE.IElementDefineListener_onDisplayNameChange(swigCPtr, IElementDefine.getCPtr(pElementDefine), SWIGTYPE_p_std__string.getCPtr(DisplayName));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onDescriptionChange(IElementDefine pElementDefine, SWIGTYPE_p_std__string Description) {
    EvdeRoCorePINVOKE.IElementDefineListener_onDescriptionChange(swigCPtr, IElementDefine.getCPtr(pElementDefine), SWIGTYPE_p_std__string.getCPtr(Description));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
