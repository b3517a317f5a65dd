/*
 * Wraps a native table of card evolution relations. It is filled by one of the three loadConfig
 * methods and queried by card name. findByTargetCardName returns a borrowed ICardEvolveRelation or
 * null, and hasEvolveRelation answers the same lookup as a bool. The string-taking methods rethrow
 * native errors as managed exceptions after each call returns.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardEvolveTable : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICardEvolveTable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICardEvolveTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardEvolveTable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardEvolveTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ICardEvolveRelation findByTargetCardName(string CardName) {
    IntPtr cPtr = EvdeRoCorePINVOKE.ICardEvolveTable_findByTargetCardName(swigCPtr, CardName);
    // A zero pointer means no relation and yields null; otherwise the relation is borrowed from
    // the table. Because the wrapper is built before the pending-exception check, a native error
    // discards it and throws instead.
    ICardEvolveRelation ret = (cPtr == IntPtr.Zero) ? null : new ICardEvolveRelation(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasEvolveRelation(string CardName) {
    // Native errors raised for this lookup surface as an exception on the next line, not as a
    // false result.
    bool ret = EvdeRoCorePINVOKE.ICardEvolveTable_hasEvolveRelation(swigCPtr, CardName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void loadConfigFromFile(string FileName) {
    EvdeRoCorePINVOKE.ICardEvolveTable_loadConfigFromFile(swigCPtr, FileName);
    // Loading errors are rethrown here as managed exceptions once the native call returns.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadConfigFromStr(string Str) {
    EvdeRoCorePINVOKE.ICardEvolveTable_loadConfigFromStr(swigCPtr, Str);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void loadConfigFromBuffer(IntPtr Buffer, int BufferSize) {
    // Unlike the file and string loaders, no pending-exception check follows. Buffer must hold
    // BufferSize readable bytes.
    EvdeRoCorePINVOKE.ICardEvolveTable_loadConfigFromBuffer(swigCPtr, Buffer, BufferSize);
  }

}

}
