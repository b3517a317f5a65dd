/*
 * Wraps a native registry that maps integer codes to INetMsgProcessor objects. registerProcessor
 * files a processor under a code, getProcessor looks one up, and unregisterProcessor removes it by
 * processor rather than by code. getProcessor returns non-owning wrappers, so disposing them
 * leaves the native processor alive.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetMsgProcessorManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetMsgProcessorManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetMsgProcessorManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetMsgProcessorManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetMsgProcessorManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual INetMsgProcessor getProcessor(int Code) {
    IntPtr cPtr = EvdeRoCorePINVOKE.INetMsgProcessorManager_getProcessor(swigCPtr, Code);
    // A zero native pointer means no processor came back for Code and becomes null. Otherwise a
    // fresh wrapper is built on each call, so two lookups give distinct C# objects.
    INetMsgProcessor ret = (cPtr == IntPtr.Zero) ? null : new INetMsgProcessor(cPtr, false);
    return ret;
  }

  public virtual void registerProcessor(int Code, INetMsgProcessor pProcessor, bool IsDefault) {
    EvdeRoCorePINVOKE.INetMsgProcessorManager_registerProcessor__SWIG_0(swigCPtr, Code, INetMsgProcessor.getCPtr(pProcessor), IsDefault);
  }

  /// <summary>
  /// This two-argument overload calls its own native entry point rather than passing a value for
  /// IsDefault.
  /// </summary>
  public virtual void registerProcessor(int Code, INetMsgProcessor pProcessor) {
    EvdeRoCorePINVOKE.INetMsgProcessorManager_registerProcessor__SWIG_1(swigCPtr, Code, INetMsgProcessor.getCPtr(pProcessor));
  }

  public virtual void unregisterProcessor(INetMsgProcessor pProcessor) {
    EvdeRoCorePINVOKE.INetMsgProcessorManager_unregisterProcessor(swigCPtr, INetMsgProcessor.getCPtr(pProcessor));
  }

}
}
