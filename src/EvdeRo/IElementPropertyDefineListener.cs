/*
 * Wraps a native listener on a property definition. It has callbacks for changes to display name,
 * description, share flag, value type and Gfx flag, and each forwards the define's pointer and the
 * new value to the native listener. The string-valued callbacks take SWIGTYPE_p_std__string and
 * rethrow pending native exceptions. The flag and value-type callbacks pass plain values and
 * return without that check.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo
{

public class IElementPropertyDefineListener : BaseListener {
  private HandleRef swigCPtr;

  internal IElementPropertyDefineListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IElementPropertyDefineListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The native listener is created here and owned by this wrapper, so Dispose or the finalizer
  /// deletes it.
  /// </summary>
  public IElementPropertyDefineListener() : this(EvdeRoCorePINVOKE.new_IElementPropertyDefineListener(), true) {
  }

  internal static HandleRef getCPtr(IElementPropertyDefineListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementPropertyDefineListener() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed even when the wrapper is not the owner, so any later call through this
  /// wrapper passes a zero pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IElementPropertyDefineListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onDisplayNameChange(IElementPropertyDefine pDefine, SWIGTYPE_p_std__string DisplayName) {
    // A null pDefine becomes a zero pointer.
    EvdeRoCorePINVOKE.IElementPropertyDefineListener_onDisplayNameChange(swigCPtr, IElementPropertyDefine.getCPtr(pDefine), SWIGTYPE_p_std__string.getCPtr(DisplayName));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onDescriptionChange(IElementPropertyDefine pDefine, SWIGTYPE_p_std__string Description) {
    EvdeRoCorePINVOKE.IElementPropertyDefineListener_onDescriptionChange(swigCPtr, IElementPropertyDefine.getCPtr(pDefine), SWIGTYPE_p_std__string.getCPtr(Description));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onSharePropertyChange(IElementPropertyDefine pDefine, bool IsShareProperty) {
    EvdeRoCorePINVOKE.IElementPropertyDefineListener_onSharePropertyChange(swigCPtr, IElementPropertyDefine.getCPtr(pDefine), IsShareProperty);
  }

  public virtual void onValueTypeChange(IElementPropertyDefine pDefine, EValueType VT) {
    // VT is passed as its int value.
    EvdeRoCorePINVOKE.IElementPropertyDefineListener_onValueTypeChange(swigCPtr, IElementPropertyDefine.getCPtr(pDefine), (int)VT);
  }

  public virtual void onGfxPropertyChange(IElementPropertyDefine pDefine, bool IsGfxProperty) {
    EvdeRoCorePINVOKE.IElementPropertyDefineListener_onGfxPropertyChange(swigCPtr, IElementPropertyDefine.getCPtr(pDefine), IsGfxProperty);
  }

}
}
