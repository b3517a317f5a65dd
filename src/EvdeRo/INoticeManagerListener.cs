/*
 * Lets managed subclasses receive notice events from native code. The public constructor creates a
 * native listener that it owns and then connects callbacks. When native code raises an event, the
 * matching private trampoline wraps the raw pointers and calls the virtual method, which a
 * subclass may override. The base virtuals forward back to native code.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class INoticeManagerListener : BaseListener {
  public delegate void SwigDelegateINoticeManagerListener_0(IntPtr pNoticeManager, IntPtr pNoticeId);
  public delegate void SwigDelegateINoticeManagerListener_1(IntPtr pNoticeManager, int ErrorCode, IntPtr pNoticeId);

  private HandleRef swigCPtr;
  /// <summary>
  /// These fields keep the callback delegates reachable as long as this listener lives. A delegate
  /// handed to native code is otherwise referenced only during that call.
  /// </summary>
  private SwigDelegateINoticeManagerListener_0 swigDelegate0;
  private SwigDelegateINoticeManagerListener_1 swigDelegate1;

  internal INoticeManagerListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.INoticeManagerListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public INoticeManagerListener() : this(EvdeRoCorePINVOKE.new_INoticeManagerListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Parameter lists used by reflection to find the exact onNoticeIncome and onReadNotice
  /// signatures.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(INoticeManager), typeof(IUniqueId) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(INoticeManager), typeof(int), typeof(IUniqueId) };
  internal static HandleRef getCPtr(INoticeManagerListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INoticeManagerListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_INoticeManagerListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onNoticeIncome(INoticeManager pNoticeManager, IUniqueId pNoticeId) {
    EvdeRoCorePINVOKE.INoticeManagerListener_onNoticeIncome(swigCPtr, INoticeManager.getCPtr(pNoticeManager), IUniqueId.getCPtr(pNoticeId));
  }

  public virtual void onReadNotice(INoticeManager pNoticeManager, int ErrorCode, IUniqueId pNoticeId) {
    EvdeRoCorePINVOKE.INoticeManagerListener_onReadNotice(swigCPtr, INoticeManager.getCPtr(pNoticeManager), ErrorCode, IUniqueId.getCPtr(pNoticeId));
  }

  /// <summary>
  /// A delegate is built only for a method a subclass overrides. For example, a subclass overriding
  /// only onReadNotice passes null for swigDelegate0.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onNoticeIncome", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateINoticeManagerListener_0(SwigDirectoronNoticeIncome);
    if (SwigDerivedClassHasMethod("onReadNotice", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateINoticeManagerListener_1(SwigDirectoronReadNotice);
    EvdeRoCorePINVOKE.INoticeManagerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // This is true only when the method found is declared in a subclass. The class's own
    // declaration yields false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(INoticeManagerListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Zero pointers become null arguments. Other pointers get non-owning wrappers, so disposing them
  /// will not delete the native manager or id.
  /// </summary>
  private void SwigDirectoronNoticeIncome(IntPtr pNoticeManager, IntPtr pNoticeId) {
    onNoticeIncome(pNoticeManager == IntPtr.Zero ? null : new INoticeManager(pNoticeManager, false), pNoticeId == IntPtr.Zero ? null : new IUniqueId(pNoticeId, false));
  }

  private void SwigDirectoronReadNotice(IntPtr pNoticeManager, int ErrorCode, IntPtr pNoticeId) {
    onReadNotice(pNoticeManager == IntPtr.Zero ? null : new INoticeManager(pNoticeManager, false), ErrorCode, pNoticeId == IntPtr.Zero ? null : new IUniqueId(pNoticeId, false));
  }

}

}
