/*
 * Gives read access to a native goods list by position, by id and by count. Each Goods it returns
 * is a non-owning wrapper, or null when the native lookup finds nothing. The list itself is freed
 * on disposal only when this wrapper owns it.
 */
namespace EvdeRo {

    using System;
    using System.Runtime.InteropServices;

    public class IGoodsList : IDisposable {
        private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal IGoodsList(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IGoodsList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IGoodsList() {
      Dispose();
    }

    /// <summary>
    /// Idempotent: the handle is zeroed after the first call, so the finalizer's later call finds
    /// nothing to delete.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IGoodsList(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The returned Goods does not own its native object, so disposing it leaves the list's entry
    /// intact. A zero native result, such as a missing index, comes back as null.
    /// </summary>
    public virtual Goods getItem(int Index) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IGoodsList_getItem(swigCPtr, Index);
      Goods ret = (cPtr == IntPtr.Zero) ? null : new Goods(cPtr, false);
      return ret;
    }

    public virtual Goods getItemById(int Id) {
      IntPtr cPtr = EvdeRoCorePINVOKE.IGoodsList_getItemById(swigCPtr, Id);
      Goods ret = (cPtr == IntPtr.Zero) ? null : new Goods(cPtr, false);
      return ret;
    }

    public virtual int getCount() {
      int ret = EvdeRoCorePINVOKE.IGoodsList_getCount(swigCPtr);
      return ret;
    }

    }

}
