/*
 * Wraps a native store of values keyed by strings, passing this wrapper's handle and the key to a
 * typed EvdeRoCorePINVOKE function for each call. After most calls the wrapper checks for an
 * exception that the native side recorded and throws it in managed code. isEmpty, getCount, clear
 * and toString skip that check. Container getters return wrappers that do not own their native
 * object, while the vector getters return owning wrappers. Dispose and the finalizer delete the
 * native container only when this wrapper was built as owning.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IStrKeyValueContainer : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. It is reset to zero by Dispose, after which every
  /// call passes a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native container. It is
  /// protected, so subclasses can see or change it.
  /// </summary>
  protected bool swigCMemOwn;


  /// <summary>
  /// Called with ownership false from the container getters in this file. An owning instance has to
  /// come from elsewhere.
  /// </summary>
  internal IStrKeyValueContainer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }


  /// <summary>
  /// A null wrapper maps to a zero handle, so setStrContainer, copy and merge can pass a null
  /// argument through without a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(IStrKeyValueContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }


  ~IStrKeyValueContainer() {
    Dispose();
  }


  /// <summary>
  /// The lock, and clearing swigCMemOwn before the delete, mean an explicit call followed by the
  /// finalizer deletes the native container at most once. SuppressFinalize runs even when the
  /// handle was already zero.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IStrKeyValueContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }


  public virtual bool isEmpty() {
    bool ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_isEmpty(swigCPtr);
    return ret;
  }


  public virtual int getCount() {
    int ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getCount(swigCPtr);
    return ret;
  }


  /// <summary>
  /// After the native call returns, any exception the native side recorded during it is retrieved
  /// and thrown here, so a reported error surfaces as a managed exception. Every setter and getter
  /// below follows the same pattern.
  /// </summary>
  public virtual void setInt(string Key, int Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setInt(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// ret is read before the pending check. If an exception is pending, the value is discarded and
  /// the caller gets the exception instead of a result.
  /// </summary>
  public virtual int getInt(string Key) {
    int ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getInt(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// The unsigned and short variants pass their values at their own width, so each native setter
  /// receives a value of its own type.
  /// </summary>
  public virtual void setUInt(string Key, uint Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setUInt(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual uint getUInt(string Key) {
    uint ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getUInt(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setShort(string Key, short Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setShort(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual short getShort(string Key) {
    short ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getShort(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setUShort(string Key, ushort Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setUShort(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual ushort getUShort(string Key) {
    ushort ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getUShort(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setFloat(string Key, float Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setFloat(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual float getFloat(string Key) {
    float ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getFloat(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setDouble(string Key, double Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setDouble(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual double getDouble(string Key) {
    double ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getDouble(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setBool(string Key, bool Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setBool(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual bool getBool(string Key) {
    bool ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getBool(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setString(string Key, string Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setString(swigCPtr, Key, Value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// The string comes back already converted to a managed string, so there is nothing to dispose.
  /// </summary>
  public virtual string getString(string Key) {
    string ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_getString(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Only Value's handle is passed, and Value's ownership flag is not changed. The caller still
  /// owns Value and should dispose it as before.
  /// </summary>
  public virtual void setVector2(string Key, CVector2 Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setVector2(swigCPtr, Key, CVector2.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual CVector2 getVector2(string Key) {
    // This wrapper is built with ownership true, unlike the container getters. Disposing the
    // returned CVector2 deletes the native vector it points to.
    CVector2 ret = new CVector2(EvdeRoCorePINVOKE.IStrKeyValueContainer_getVector2(swigCPtr, Key), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setVector3(string Key, CVector3 Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setVector3(swigCPtr, Key, CVector3.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual CVector3 getVector3(string Key) {
    // Built as owning, the same as getVector2. The caller disposes the returned CVector3.
    CVector3 ret = new CVector3(EvdeRoCorePINVOKE.IStrKeyValueContainer_getVector3(swigCPtr, Key), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setVector4(string Key, CVector4 Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setVector4(swigCPtr, Key, CVector4.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual CVector4 getVector4(string Key) {
    // Built as owning, the same as getVector2. The caller disposes the returned CVector4.
    CVector4 ret = new CVector4(EvdeRoCorePINVOKE.IStrKeyValueContainer_getVector4(swigCPtr, Key), true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// A null Value reaches the native side as a zero handle through getCPtr. Value's wrapper keeps
  /// whatever ownership it had.
  /// </summary>
  public virtual void setStrContainer(string Key, IStrKeyValueContainer Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setStrContainer(swigCPtr, Key, IStrKeyValueContainer.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual IStrKeyValueContainer getStrContainer(string Key) {
    // A zero pointer becomes null. Otherwise the wrapper is non-owning, so disposing it leaves the
    // nested native container in place. The pending check runs after the wrapper is built, so on
    // error the wrapper is simply dropped.
    IntPtr cPtr = EvdeRoCorePINVOKE.IStrKeyValueContainer_getStrContainer(swigCPtr, Key);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual IStrKeyValueContainer findStrContainer(string Key) {
    // Uses the same null mapping and non-owning wrapper as getStrContainer.
    IntPtr cPtr = EvdeRoCorePINVOKE.IStrKeyValueContainer_findStrContainer(swigCPtr, Key);
    IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual void setIntContainer(string Key, IIntKeyValueContainer Value) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_setIntContainer(swigCPtr, Key, IIntKeyValueContainer.getCPtr(Value));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual IIntKeyValueContainer getIntContainer(string Key) {
    // A zero pointer becomes null. Otherwise the IIntKeyValueContainer wrapper is non-owning.
    IntPtr cPtr = EvdeRoCorePINVOKE.IStrKeyValueContainer_getIntContainer(swigCPtr, Key);
    IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Unlike the keyed calls, this one does no pending-exception check.
  /// </summary>
  public virtual void clear() {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_clear(swigCPtr);
  }


  public virtual void remove(string Key) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_remove(swigCPtr, Key);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// The enum is cast to int, so the native side receives the numeric value of the EValueType
  /// member.
  /// </summary>
  public virtual bool exist(string Key, EValueType Type) {
    bool ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_exist(swigCPtr, Key, (int)Type);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Passes the visitor's handle and returns the native boolean result unchanged. A null Visitor is
  /// sent as a zero handle.
  /// </summary>
  public virtual bool iterator(IStrKeyValueContainerVisitor Visitor) {
    bool ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_iterator(swigCPtr, IStrKeyValueContainerVisitor.getCPtr(Visitor));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// A failure reported natively while loading surfaces as a thrown exception after the call. The
  /// same applies to saveToFile and loadFromString.
  /// </summary>
  public virtual void loadFromFile(string FileName) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_loadFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual void saveToFile(string FileName) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_saveToFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual void loadFromString(string S) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_loadFromString(swigCPtr, S);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// This lowercase method is separate from object.ToString and does not override it. It returns
  /// the native text without a pending-exception check.
  /// </summary>
  public virtual string toString() {
    string ret = EvdeRoCorePINVOKE.IStrKeyValueContainer_toString(swigCPtr);
    return ret;
  }


  /// <summary>
  /// Only Container's handle is passed, so Container keeps its own wrapper and ownership. merge
  /// passes its argument the same way.
  /// </summary>
  public virtual void copy(IStrKeyValueContainer Container) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_copy(swigCPtr, IStrKeyValueContainer.getCPtr(Container));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual void merge(IStrKeyValueContainer Container) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_merge(swigCPtr, IStrKeyValueContainer.getCPtr(Container));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// The listener's handle is passed, and its ownership flag is unchanged. unregisterListener takes
  /// the same Key and listener pair.
  /// </summary>
  public virtual void registerListener(string Key, IStrKeyValueContainerListener pListener) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_registerListener(swigCPtr, Key, IStrKeyValueContainerListener.getCPtr(pListener));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }


  public virtual void unregisterListener(string Key, IStrKeyValueContainerListener pListener) {
    EvdeRoCorePINVOKE.IStrKeyValueContainer_unregisterListener(swigCPtr, Key, IStrKeyValueContainerListener.getCPtr(pListener));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
