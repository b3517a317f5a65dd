/*
 * Wraps a native skill configuration object and forwards each call, with this wrapper's handle, to
 * a matching EvdeRoCorePINVOKE function. The three library getters return IStrKeyValueContainer
 * wrappers that do not own their native containers. Only this wrapper, when built as owning,
 * deletes its native object, either from Dispose or from the finalizer.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ISkillConfigManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;


  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The HandleRef ties the pointer
  /// to this wrapper, so the wrapper stays reachable for the length of each native call.
  /// </summary>
  internal ISkillConfigManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }


  internal static HandleRef getCPtr(ISkillConfigManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }


  ~ISkillConfigManager() {
    Dispose();
  }


  /// <summary>
  /// The lock keeps an explicit Dispose and the finalizer from both deleting the object. The flag
  /// is cleared before the delete, and the handle is then zeroed, so a second call does nothing.
  /// Any later method call passes a zero handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_ISkillConfigManager(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }


  /// <summary>
  /// A zero pointer becomes null. Otherwise the wrapper is built with ownership false, so disposing
  /// it never deletes the native library container.
  /// </summary>
  public virtual IStrKeyValueContainer getManualSkillLibrary() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ISkillConfigManager_getManualSkillLibrary(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }


  public virtual IStrKeyValueContainer getAutoSkillLibrary() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ISkillConfigManager_getAutoSkillLibrary(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }


  public virtual IStrKeyValueContainer getComponentSkillLibrary() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ISkillConfigManager_getComponentSkillLibrary(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }


  public virtual void init() {
    EvdeRoCorePINVOKE.ISkillConfigManager_init(swigCPtr);
  }


  public virtual void clear() {
    EvdeRoCorePINVOKE.ISkillConfigManager_clear(swigCPtr);
  }

}

}
