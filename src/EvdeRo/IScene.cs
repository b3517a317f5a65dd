/*
 * Wraps a native scene that has a name and an entity container, and that can be loaded from or
 * saved to a file. Each method forwards swigCPtr to an EvdeRoCorePINVOKE function. The methods
 * that take a string throw in C# any exception the native call recorded.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IScene : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Only internal code builds scenes, from a raw pointer, and cMemoryOwn decides whether Dispose
  /// deletes it.
  /// </summary>
  internal IScene(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IScene obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScene() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native scene at most once, and only when this wrapper owns it; later calls see a
  /// zero handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IScene(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IEntityContainer getEntityContainer() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IScene_getEntityContainer(swigCPtr);
    // Returns null for a zero pointer, and otherwise a new non-owning container on each call.
    IEntityContainer ret = (cPtr == IntPtr.Zero) ? null : new IEntityContainer(cPtr, false);
    return ret;
  }

  public virtual string getName() {
    // The name is marshaled from native code into a new C# string.
    string ret = EvdeRoCorePINVOKE.IScene_getName(swigCPtr);
    return ret;
  }

  public virtual void setName(string Name) {
    EvdeRoCorePINVOKE.IScene_setName(swigCPtr, Name);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadFromFile(string FileName) {
    EvdeRoCorePINVOKE.IScene_loadFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void saveToFile(string FileName) {
    EvdeRoCorePINVOKE.IScene_saveToFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
