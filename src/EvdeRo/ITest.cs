/*
 * Wraps a native test interface for adding a card by define name and for creating and freeing
 * string-keyed and int-keyed containers. Every returned object is a non-owning wrapper, so
 * disposing it does not delete the native object; containers are released through the matching
 * free method.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

public class ITest : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ITest(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITest() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ITest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null when native code returns a zero pointer. Of the calls here, only this one checks
  /// for a pending native exception.
  /// </summary>
  public virtual IEntity addCard(string DefineName) {
    IntPtr cPtr = EvdeRoCorePINVOKE.ITest_addCard(swigCPtr, DefineName);
    IEntity ret = (cPtr == IntPtr.Zero) ? null : new IEntity(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IStrKeyValueContainer newStrKeyContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ITest_newStrKeyContainer(swigCPtr);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The wrapper passed in keeps its old pointer after the call, so it should not be used again.
  /// </summary>
  public virtual void freeStrKeyContainer(IStrKeyValueContainer pContainer) {
    EvdeRoCorePINVOKE.ITest_freeStrKeyContainer(swigCPtr, IStrKeyValueContainer.getCPtr(pContainer));
  }

  public virtual IIntKeyValueContainer newIntKeyContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.ITest_newIntKeyContainer(swigCPtr);
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    return ret;
  }

  public virtual void freeIntKeyContainer(IIntKeyValueContainer pContainer) {
    EvdeRoCorePINVOKE.ITest_freeIntKeyContainer(swigCPtr, IIntKeyValueContainer.getCPtr(pContainer));
  }

}

}
