/*
 * Wraps a native shop. It reads and refreshes the goods list, buys by goods id, loads
 * configuration from a file, a string or a raw buffer, and registers IShopListener objects.
 * Methods forward swigCPtr and return native int results unchanged.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IShop : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native shop; it is cleared before the delete, so the delete
  /// runs only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal IShop(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IShop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IShop() {
    Dispose();
  }

  /// <summary>
  /// After the first call the handle is zero, so later calls do no native work.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IShop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The goods list is wrapped without ownership and is null when native code returns a zero
  /// pointer.
  /// </summary>
  public virtual IGoodsList getGoodsList() {
    IntPtr cPtr = EvdeRoCorePINVOKE.IShop_getGoodsList(swigCPtr);
    IGoodsList ret = (cPtr == IntPtr.Zero) ? null : new IGoodsList(cPtr, false);
    return ret;
  }

  public virtual int updateGoodsList() {
    int ret = EvdeRoCorePINVOKE.IShop_updateGoodsList(swigCPtr);
    return ret;
  }

  /// <summary>
  /// GoodsId is passed as is, and the int result comes straight from native code.
  /// </summary>
  public virtual int buy(int GoodsId) {
    int ret = EvdeRoCorePINVOKE.IShop_buy(swigCPtr, GoodsId);
    return ret;
  }

  public virtual void loadConfigFromFile(string FileName) {
    EvdeRoCorePINVOKE.IShop_loadConfigFromFile(swigCPtr, FileName);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Configuration text is marshaled as a string, and a native error recorded while parsing it is
  /// thrown here.
  /// </summary>
  public virtual void loadConfigFromStr(string Str) {
    EvdeRoCorePINVOKE.IShop_loadConfigFromStr(swigCPtr, Str);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Buffer must point to at least BufferSize readable bytes. Both values go to native code
  /// unchanged.
  /// </summary>
  public virtual void loadConfigFromBuffer(IntPtr Buffer, int BufferSize) {
    EvdeRoCorePINVOKE.IShop_loadConfigFromBuffer(swigCPtr, Buffer, BufferSize);
  }

  public virtual void registerListener(IShopListener pListener) {
    // A null listener is sent as a zero pointer, as in unregisterListener.
    EvdeRoCorePINVOKE.IShop_registerListener(swigCPtr, IShopListener.getCPtr(pListener));
  }

  public virtual void unregisterListener(IShopListener pListener) {
    EvdeRoCorePINVOKE.IShop_unregisterListener(swigCPtr, IShopListener.getCPtr(pListener));
  }

}

}
