/*
 * Wraps a native map from int keys to typed values: numbers, bools, strings, vectors and nested
 * int- or string-keyed containers. It also supports string and file serialization, copy and merge,
 * visitor iteration and change listeners. Each call forwards this wrapper's handle to the native
 * side. Calls that can fail natively then check the pending-exception slot and rethrow the
 * recorded error as a managed exception. Vector getters return owning copies, while
 * nested-container getters return non-owning views.
 */
namespace EvdeRo {

    using System;
    using System.Runtime.InteropServices;

    public class IIntKeyValueContainer : IDisposable {
        private HandleRef swigCPtr;
    /// <summary>
    /// True when disposing this wrapper must delete the native container. Instances returned by
    /// getIntContainer are created with false.
    /// </summary>
    protected bool swigCMemOwn;

    internal IIntKeyValueContainer(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IIntKeyValueContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IIntKeyValueContainer() {
      Dispose();
    }

    /// <summary>
    /// The native delete runs only for owned containers. The handle is zeroed either way, so later
    /// calls pass a null pointer.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IIntKeyValueContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual bool isEmpty() {
      bool ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_isEmpty(swigCPtr);
      return ret;
    }

    public virtual int getCount() {
      int ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getCount(swigCPtr);
      return ret;
    }

    public virtual void setInt(int Key, int Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setInt(swigCPtr, Key, Value);
    }

    public virtual int getInt(int Key) {
      int ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getInt(swigCPtr, Key);
      return ret;
    }

    public virtual void setUInt(int Key, uint Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setUInt(swigCPtr, Key, Value);
    }

    public virtual uint getUInt(int Key) {
      uint ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getUInt(swigCPtr, Key);
      return ret;
    }

    public virtual short getShort(int Key) {
      short ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getShort(swigCPtr, Key);
      return ret;
    }

    public virtual void setShort(int Key, short Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setShort(swigCPtr, Key, Value);
    }

    public virtual ushort getUShort(int Key) {
      ushort ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getUShort(swigCPtr, Key);
      return ret;
    }

    public virtual void setUShort(int Key, ushort Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setUShort(swigCPtr, Key, Value);
    }

    public virtual void setFloat(int Key, float Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setFloat(swigCPtr, Key, Value);
    }

    public virtual float getFloat(int Key) {
      float ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getFloat(swigCPtr, Key);
      return ret;
    }

    public virtual void setDouble(int Key, double Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setDouble(swigCPtr, Key, Value);
    }

    public virtual double getDouble(int Key) {
      double ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getDouble(swigCPtr, Key);
      return ret;
    }

    public virtual void setBool(int Key, bool Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setBool(swigCPtr, Key, Value);
    }

    public virtual bool getBool(int Key) {
      bool ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getBool(swigCPtr, Key);
      return ret;
    }

    /// <summary>
    /// After the native call, any exception the native side recorded (for example from converting
    /// the string argument) is rethrown here, so failures surface at the caller instead of being
    /// lost.
    /// </summary>
    public virtual void setString(int Key, string Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setString(swigCPtr, Key, Value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual string getString(int Key) {
      string ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_getString(swigCPtr, Key);
      return ret;
    }

    public virtual void setVector2(int Key, CVector2 Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setVector2(swigCPtr, Key, CVector2.getCPtr(Value));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The vector comes back as a new native value that this wrapper owns (true). Disposing it
    /// frees that copy, and changing it does not change the stored entry.
    /// </summary>
    public virtual CVector2 getVector2(int Key) {
      CVector2 ret = new CVector2(EvdeRoCorePINVOKE.IIntKeyValueContainer_getVector2(swigCPtr, Key), true);
      return ret;
    }

    public virtual void setVector3(int Key, CVector3 Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setVector3(swigCPtr, Key, CVector3.getCPtr(Value));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual CVector3 getVector3(int Key) {
      CVector3 ret = new CVector3(EvdeRoCorePINVOKE.IIntKeyValueContainer_getVector3(swigCPtr, Key), true);
      return ret;
    }

    public virtual void setVector4(int Key, CVector4 Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setVector4(swigCPtr, Key, CVector4.getCPtr(Value));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual CVector4 getVector4(int Key) {
      CVector4 ret = new CVector4(EvdeRoCorePINVOKE.IIntKeyValueContainer_getVector4(swigCPtr, Key), true);
      return ret;
    }

    /// <summary>
    /// Only the native pointer is passed, and a null Value becomes a zero pointer. Unlike the
    /// vector setters, no pending exception is checked.
    /// </summary>
    public virtual void setIntContainer(int Key, IIntKeyValueContainer Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setIntContainer(swigCPtr, Key, IIntKeyValueContainer.getCPtr(Value));
    }

    /// <summary>
    /// The returned wrapper does not own the nested container, so disposing it does not free it. A
    /// missing key, reported as a zero pointer, returns null.
    /// </summary>
    public virtual IIntKeyValueContainer getIntContainer(int Key) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IIntKeyValueContainer_getIntContainer(swigCPtr, Key);
      IIntKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IIntKeyValueContainer(cPtr, false);
      return ret;
    }

    public virtual void setStrContainer(int Key, IStrKeyValueContainer Value) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_setStrContainer(swigCPtr, Key, IStrKeyValueContainer.getCPtr(Value));
    }

    /// <summary>
    /// Same non-owning rule as getIntContainer: the wrapper never deletes the native container, and
    /// a zero pointer yields null.
    /// </summary>
    public virtual IStrKeyValueContainer getStrContainer(int Key) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IIntKeyValueContainer_getStrContainer(swigCPtr, Key);
      IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
      return ret;
    }

    public virtual void clear() {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_clear(swigCPtr);
    }

    public virtual void remove(int Key) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_remove(swigCPtr, Key);
    }

    /// <summary>
    /// The visitor goes in as a native pointer, and the bool is whatever the native iteration
    /// reports. An exception recorded during iteration is rethrown after the call returns.
    /// </summary>
    public virtual bool iterator(IIntKeyValueContainerVisitor Visitor) {
      bool ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_iterator(swigCPtr, IIntKeyValueContainerVisitor.getCPtr(Visitor));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void loadFromString(string S) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_loadFromString(swigCPtr, S);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The output is written into a native string object reached through the wrapper's pointer
    /// rather than returned as a managed string. Use toString for a managed string.
    /// </summary>
    public virtual void saveToString(SWIGTYPE_p_std__string S) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_saveToString(swigCPtr, SWIGTYPE_p_std__string.getCPtr(S));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void loadFromFile(string FileName) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_loadFromFile(swigCPtr, FileName);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void saveToFile(string FileName) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_saveToFile(swigCPtr, FileName);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The argument is handed over as a native pointer, and any native failure is rethrown
    /// afterwards through the pending-exception check.
    /// </summary>
    public virtual void copy(IIntKeyValueContainer Container) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_copy(swigCPtr, IIntKeyValueContainer.getCPtr(Container));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void merge(IIntKeyValueContainer Container) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_merge(swigCPtr, IIntKeyValueContainer.getCPtr(Container));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Only the native pointer is registered, and nothing here keeps the managed listener
    /// reachable. The caller must hold a reference until unregisterListener, or the listener's
    /// finalizer may free the native object while it is still registered.
    /// </summary>
    public virtual void registerListener(IIntKeyValueContainerListener pListener) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_registerListener(swigCPtr, IIntKeyValueContainerListener.getCPtr(pListener));
    }

    public virtual void unregisterListener(IIntKeyValueContainerListener pListener) {
      EvdeRoCorePINVOKE.IIntKeyValueContainer_unregisterListener(swigCPtr, IIntKeyValueContainerListener.getCPtr(pListener));
    }

    /// <summary>
    /// Returns a managed string produced natively. This is separate from saveToString, which writes
    /// into a native string object.
    /// </summary>
    public virtual string toString() {
      string ret = EvdeRoCorePINVOKE.IIntKeyValueContainer_toString(swigCPtr);
      return ret;
    }

    }

}
