/*
 * Wraps a native chat-manager listener so a managed subclass can receive chat callbacks. The
 * public constructor creates a native listener that this wrapper owns, then builds a delegate for
 * each callback the subclass overrides and hands both delegate fields to the native side. When
 * native code fires a callback, the delegate wraps the raw manager pointer in a non-owning
 * IChatManager and calls the virtual C# method. Dispose deletes the native object only while this
 * wrapper owns it, then passes on to BaseListener's Dispose.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class IChatManagerListener : BaseListener {
  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the original
  /// pointer in swigCPtr for its own native calls.
  /// </summary>
  internal IChatManagerListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IChatManagerListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IChatManagerListener() : this(EvdeRoCorePINVOKE.new_IChatManagerListener(), true) {
    // Callbacks are connected only after the native object exists, because the connect call needs
    // swigCPtr to be set.
    SwigDirectorConnect();
  }

  internal static HandleRef getCPtr(IChatManagerListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IChatManagerListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The ownership flag is cleared before the delete, so a second Dispose or the finalizer
      // cannot delete the same object again; zeroing the handle makes any later Dispose skip this
      // block.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IChatManagerListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The base implementation forwards to the native method, and any exception the native side left
  /// pending is rethrown here as a managed exception.
  /// </summary>
  public virtual void onReceiveBroadcast(IChatManager pCM, string NickName, string Msg) {
    EvdeRoCorePINVOKE.IChatManagerListener_onReceiveBroadcast(swigCPtr, IChatManager.getCPtr(pCM), NickName, Msg);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onReceiveSystemBroadcast(IChatManager pCM) {
    EvdeRoCorePINVOKE.IChatManagerListener_onReceiveSystemBroadcast(swigCPtr, IChatManager.getCPtr(pCM));
  }

  private void SwigDirectorConnect() {
    // A callback the subclass does not override keeps a null delegate field, and both fields are
    // passed to the connect call as they are.
    if (SwigDerivedClassHasMethod("onReceiveBroadcast", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIChatManagerListener_0(SwigDirectoronReceiveBroadcast);
    if (SwigDerivedClassHasMethod("onReceiveSystemBroadcast", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIChatManagerListener_1(SwigDirectoronReceiveSystemBroadcast);
    EvdeRoCorePINVOKE.IChatManagerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod matches the exact parameter types, so when the method is not overridden its
    // DeclaringType is IChatManagerListener itself, and IsSubclassOf returns false for the same
    // type.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IChatManagerListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronReceiveBroadcast(IntPtr pCM, string NickName, string Msg) {
    // A zero pointer reaches the handler as null; otherwise the manager wrapper is created with
    // ownership false.
    onReceiveBroadcast((pCM == IntPtr.Zero) ? null : new IChatManager(pCM, false), NickName, Msg);
  }

  private void SwigDirectoronReceiveSystemBroadcast(IntPtr pCM) {
    onReceiveSystemBroadcast((pCM == IntPtr.Zero) ? null : new IChatManager(pCM, false));
  }

  public delegate void SwigDelegateIChatManagerListener_0(IntPtr pCM, string NickName, string Msg);
  public delegate void SwigDelegateIChatManagerListener_1(IntPtr pCM);

  private HandleRef swigCPtr;
  /// <summary>
  /// Holding the delegates in fields keeps them reachable for as long as this wrapper is.
  /// </summary>
  private SwigDelegateIChatManagerListener_0 swigDelegate0;
  private SwigDelegateIChatManagerListener_1 swigDelegate1;
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(IChatManager), typeof(string), typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(IChatManager) };
}

}
