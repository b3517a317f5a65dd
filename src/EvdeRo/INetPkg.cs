/*
 * Wraps a native network package that serializes typed values. Each writeX passes a value to the
 * native package and returns its success flag. Each readX does not return the value; it writes it
 * through a pointer wrapper such as SWIGTYPE_p_int and returns the success flag. The read methods
 * and writeString check for a native pending exception after the call, and the other writers do
 * not. reset, getHead, the buffer methods, prepareSend and parseMsgHead forward directly with no
 * extra handling.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class INetPkg : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INetPkg(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INetPkg obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INetPkg() {
    Dispose();
  }

  /// <summary>
  /// Packages handed out by INetPkgPool arrive with ownership false, so Dispose on them only clears
  /// the handle. Only an owning wrapper reaches delete_INetPkg.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INetPkg(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void reset() {
    EvdeRoCorePINVOKE.INetPkg_reset(swigCPtr);
  }

  /// <summary>
  /// SPkgHead is wrapped without ownership, so disposing the returned header never deletes it.
  /// </summary>
  public virtual SPkgHead getHead() {
    SPkgHead ret = new SPkgHead(EvdeRoCorePINVOKE.INetPkg_getHead(swigCPtr), false);
    return ret;
  }

  public virtual bool writeBool(bool Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_writeBool(swigCPtr, Value);
    return ret;
  }

  /// <summary>
  /// Value must wrap a native bool that receives the value read. The returned bool is the native
  /// success flag, and a null Value is passed as a zero handle.
  /// </summary>
  public virtual bool readBool(SWIGTYPE_p_bool Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_readBool(swigCPtr, SWIGTYPE_p_bool.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool writeInt(int Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_writeInt(swigCPtr, Value);
    return ret;
  }

  public virtual bool readInt(SWIGTYPE_p_int Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_readInt(swigCPtr, SWIGTYPE_p_int.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool writeUInt(uint Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_writeUInt(swigCPtr, Value);
    return ret;
  }

  public virtual bool readUInt(SWIGTYPE_p_unsigned_int Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_readUInt(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool writeFloat(float Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_writeFloat(swigCPtr, Value);
    return ret;
  }

  public virtual bool readFloat(SWIGTYPE_p_float Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_readFloat(swigCPtr, SWIGTYPE_p_float.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool writeDouble(double Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_writeDouble(swigCPtr, Value);
    return ret;
  }

  public virtual bool readDouble(SWIGTYPE_p_double Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_readDouble(swigCPtr, SWIGTYPE_p_double.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is marshalled by the PINVOKE layer. This is the only writer that checks for
  /// a pending exception afterwards.
  /// </summary>
  public virtual bool writeString(string Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_writeString(swigCPtr, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This reverses the read pattern: the string is the return value, and the success flag goes out
  /// through Result.
  /// </summary>
  public virtual string readString(SWIGTYPE_p_bool Result) {
    string ret = EvdeRoCorePINVOKE.INetPkg_readString(swigCPtr, SWIGTYPE_p_bool.getCPtr(Result));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool writeShort(short Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_writeShort(swigCPtr, Value);
    return ret;
  }

  public virtual bool readShort(SWIGTYPE_p_short Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_readShort(swigCPtr, SWIGTYPE_p_short.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool writeUShort(ushort Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_writeUShort(swigCPtr, Value);
    return ret;
  }

  public virtual bool readUShort(SWIGTYPE_p_unsigned_short Value) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_readUShort(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer comes back as a managed string produced by marshalling, not as a pointer into the
  /// package.
  /// </summary>
  public virtual string getBufferPtr() {
    string ret = EvdeRoCorePINVOKE.INetPkg_getBufferPtr(swigCPtr);
    return ret;
  }

  /// <summary>
  /// As with LoadFromBuffer, the result is only the native bool, and no pending exception is
  /// checked.
  /// </summary>
  public virtual bool SaveToBuffer(string pBuffer, int BufferSize) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_SaveToBuffer(swigCPtr, pBuffer, BufferSize);
    return ret;
  }

  public virtual bool LoadFromBuffer(string pBuffer, int BufferSize) {
    bool ret = EvdeRoCorePINVOKE.INetPkg_LoadFromBuffer(swigCPtr, pBuffer, BufferSize);
    return ret;
  }

  /// <summary>
  /// prepareSend and parseMsgHead report success only through their bool results, since neither
  /// checks for a pending exception.
  /// </summary>
  public virtual bool prepareSend() {
    bool ret = EvdeRoCorePINVOKE.INetPkg_prepareSend(swigCPtr);
    return ret;
  }

  public virtual bool parseMsgHead() {
    bool ret = EvdeRoCorePINVOKE.INetPkg_parseMsgHead(swigCPtr);
    return ret;
  }

}
}
