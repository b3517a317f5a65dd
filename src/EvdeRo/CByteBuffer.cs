/*
 * Wraps a native byte buffer. The public constructor allocates a buffer of the given size natively
 * and owns it, getMemory and getSize expose its raw address and length, and setByte writes single
 * bytes by index.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CByteBuffer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CByteBuffer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CByteBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CByteBuffer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CByteBuffer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The returned address is valid only while the native buffer lives, so read through it before
  /// this wrapper is disposed or finalized.
  /// </summary>
  public virtual IntPtr getMemory() {
    IntPtr ret = EvdeRoCorePINVOKE.CByteBuffer_getMemory(swigCPtr);
    return ret;
  }

  public virtual int getSize() {
    int ret = EvdeRoCorePINVOKE.CByteBuffer_getSize(swigCPtr);
    return ret;
  }

  public virtual void setByte(int Index, byte Value) {
    EvdeRoCorePINVOKE.CByteBuffer_setByte(swigCPtr, Index, Value);
  }

  public CByteBuffer(int Size) : this(EvdeRoCorePINVOKE.new_CByteBuffer(Size), true) {
  }

}

}
