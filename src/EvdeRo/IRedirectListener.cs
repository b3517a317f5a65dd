/*
 * Wraps a native redirect listener so that C# code can receive its callbacks by subclassing. The
 * public constructor creates and owns a native object. It then uses reflection to find which of
 * onRedirectOk, onRedirectFail and onUpgrade a subclass overrides, and gives native code one
 * delegate for each override. A native callback enters through a private SwigDirector method,
 * which wraps the raw pointers in non-owning objects and calls the virtual method, so the override
 * runs. Calling one of these methods on a plain IRedirectListener forwards it to the native
 * implementation through swigCPtr.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IRedirectListener : BaseListener {
  /// <summary>
  /// Pointer to the native object as this type; the base class keeps its own upcast pointer to the
  /// same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast before the base constructor runs, so BaseListener gets a pointer of its
  /// own type while this class keeps the original. cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  internal IRedirectListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IRedirectListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Objects built this way own their native listener, so disposing or finalizing them deletes it.
  /// </summary>
  public IRedirectListener() : this(EvdeRoCorePINVOKE.new_IRedirectListener(), true) {
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateIRedirectListener_0(IntPtr pRedirect, IntPtr AgentAddress);
  public delegate void SwigDelegateIRedirectListener_1(IntPtr pRedirect, IntPtr Reservar);
  public delegate void SwigDelegateIRedirectListener_2(IntPtr pRedirect);

  /// <summary>
  /// Parameter lists used by the reflection lookups. Each must match its C# method's parameter
  /// types exactly, or the lookup will not find the override.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(IRedirect), typeof(SAddress) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IRedirect), typeof(SWIGTYPE_p_int) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IRedirect) };
  internal static HandleRef getCPtr(IRedirectListener obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRedirectListener() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete stops a later call from deleting again. Zeroing the
  /// handle makes any second call skip the native part. The base class is disposed inside the same
  /// lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IRedirectListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void onRedirectOk(IRedirect pRedirect, SAddress AgentAddress) {
    EvdeRoCorePINVOKE.IRedirectListener_onRedirectOk(swigCPtr, IRedirect.getCPtr(pRedirect), SAddress.getCPtr(AgentAddress));
    // Throws in C# any exception that the native side recorded during the call.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onRedirectFail(IRedirect pRedirect, SWIGTYPE_p_int Reservar) {
    EvdeRoCorePINVOKE.IRedirectListener_onRedirectFail(swigCPtr, IRedirect.getCPtr(pRedirect), SWIGTYPE_p_int.getCPtr(Reservar));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onUpgrade(IRedirect pRedirect) {
    EvdeRoCorePINVOKE.IRedirectListener_onUpgrade(swigCPtr, IRedirect.getCPtr(pRedirect));
  }

  private void SwigDirectorConnect() {
    // Only overridden callbacks get a delegate; the others stay null when passed to
    // director_connect.
    if (SwigDerivedClassHasMethod("onRedirectOk", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIRedirectListener_0(SwigDirectoronRedirectOk);
    if (SwigDerivedClassHasMethod("onRedirectFail", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIRedirectListener_1(SwigDirectoronRedirectFail);
    if (SwigDerivedClassHasMethod("onUpgrade", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIRedirectListener_2(SwigDirectoronUpgrade);
    EvdeRoCorePINVOKE.IRedirectListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Returns true only when the method with exactly this signature, resolved on the runtime type,
  /// is declared in a subclass rather than in IRedirectListener itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IRedirectListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronRedirectOk(IntPtr pRedirect, IntPtr AgentAddress) {
    // pRedirect becomes null when it is zero, but AgentAddress is wrapped as is. Both wrappers are
    // non-owning, so collecting them leaves the native objects alone.
    onRedirectOk((pRedirect == IntPtr.Zero) ? null : new IRedirect(pRedirect, false), new SAddress(AgentAddress, false));
  }

  private void SwigDirectoronRedirectFail(IntPtr pRedirect, IntPtr Reservar) {
    onRedirectFail((pRedirect == IntPtr.Zero) ? null : new IRedirect(pRedirect, false), new SWIGTYPE_p_int(Reservar, false));
  }

  private void SwigDirectoronUpgrade(IntPtr pRedirect) {
    onUpgrade((pRedirect == IntPtr.Zero) ? null : new IRedirect(pRedirect, false));
  }

  /// <summary>
  /// These fields keep the delegates reachable for as long as this object lives, because native
  /// code holds only function pointers to them.
  /// </summary>
  private SwigDelegateIRedirectListener_0 swigDelegate0;
  private SwigDelegateIRedirectListener_1 swigDelegate1;
  private SwigDelegateIRedirectListener_2 swigDelegate2;
}

}
