/*
 * Receives shop callbacks: onBuy with an error code and a goods id, and onNotifyBuyByPlatform with
 * only a goods id. The public constructor creates an owned native listener and connects delegates
 * only for callbacks that a subclass overrides. Native calls pass through SwigDirector methods,
 * which wrap the shop pointer in a non-owning IShop, or use null for a zero pointer, and then call
 * the virtual method.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IShopListener : BaseListener {
  private HandleRef swigCPtr;

  internal IShopListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IShopListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IShopListener() : this(EvdeRoCorePINVOKE.new_IShopListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Both int parameters have the same type, so swapping ErrorCode and GoodsId would go unnoticed
  /// by the compiler. The order must match the native callback.
  /// </summary>
  public delegate void SwigDelegateIShopListener_0(IntPtr pShop, int ErrorCode, int GoodsId);
  public delegate void SwigDelegateIShopListener_1(IntPtr pShop, int GoodsId);

  /// <summary>
  /// Must match onBuy and onNotifyBuyByPlatform exactly, or the override lookup will fail.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IShop), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IShop), typeof(int) };
  internal static HandleRef getCPtr(IShopListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IShopListener() {
    Dispose();
  }

  /// <summary>
  /// Deletes the owned native listener once, zeroes the handle, and then disposes BaseListener
  /// within the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IShopListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The base implementation forwards to native code with this listener's pointer, and a zero
  /// pointer when pShop is null.
  /// </summary>
  public virtual void onBuy(IShop pShop, int ErrorCode, int GoodsId) {
    EvdeRoCorePINVOKE.IShopListener_onBuy(swigCPtr, IShop.getCPtr(pShop), ErrorCode, GoodsId);
  }

  public virtual void onNotifyBuyByPlatform(IShop pShop, int GoodsId) {
    EvdeRoCorePINVOKE.IShopListener_onNotifyBuyByPlatform(swigCPtr, IShop.getCPtr(pShop), GoodsId);
  }

  /// <summary>
  /// Delegate 0 is onBuy and delegate 1 is onNotifyBuyByPlatform, in the order director_connect
  /// takes them.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onBuy", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIShopListener_0(SwigDirectoronBuy);
    if (SwigDerivedClassHasMethod("onNotifyBuyByPlatform", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIShopListener_1(SwigDirectoronNotifyBuyByPlatform);
    EvdeRoCorePINVOKE.IShopListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// True only when the exact signature, resolved on the runtime type, is declared below
  /// IShopListener.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IShopListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronBuy(IntPtr pShop, int ErrorCode, int GoodsId) {
    // Each callback wraps the shop in a new non-owning IShop, so collecting that wrapper leaves
    // the native shop intact.
    onBuy((pShop == IntPtr.Zero) ? null : new IShop(pShop, false), ErrorCode, GoodsId);
  }

  private void SwigDirectoronNotifyBuyByPlatform(IntPtr pShop, int GoodsId) {
    onNotifyBuyByPlatform((pShop == IntPtr.Zero) ? null : new IShop(pShop, false), GoodsId);
  }

  /// <summary>
  /// Fields keep the delegates reachable while native code may still call them.
  /// </summary>
  private SwigDelegateIShopListener_0 swigDelegate0;
  private SwigDelegateIShopListener_1 swigDelegate1;
}

}
