/*
 * Bridges a native mail-manager listener to C#, so a subclass can override onReadMail,
 * onTakeMailAttachment, onRemoveMail and onRemoveAllMails. The public constructor creates the
 * native object. It then uses reflection to find which of the four methods the runtime subclass
 * overrides, and passes one delegate per override to the native side. Each delegate reaches a
 * private SwigDirector method, which wraps the raw pointers in IMailManager and IUniqueId objects
 * and calls the virtual method. A method that is not overridden forwards straight to the native
 * implementation.
 */
namespace EvdeRo {
using System;
using System.Runtime.InteropServices;

public class IMailManagerListener : BaseListener {
  /// <summary>
  /// Native pointer as this class's own type; the base receives the upcast pointer instead, so the
  /// two values can differ.
  /// </summary>
  private HandleRef swigCPtr;

  internal IMailManagerListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IMailManagerListener_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IMailManagerListener() : this(EvdeRoCorePINVOKE.new_IMailManagerListener(), true) {
    // Connecting must come after the native object exists, because it passes swigCPtr; the
    // delegate for any method that is not overridden stays null and is passed as null.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onReadMail", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIMailManagerListener_0(SwigDirectoronReadMail);
    if (SwigDerivedClassHasMethod("onTakeMailAttachment", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIMailManagerListener_1(SwigDirectoronTakeMailAttachment);
    if (SwigDerivedClassHasMethod("onRemoveMail", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIMailManagerListener_2(SwigDirectoronRemoveMail);
    if (SwigDerivedClassHasMethod("onRemoveAllMails", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIMailManagerListener_3(SwigDirectoronRemoveAllMails);
    EvdeRoCorePINVOKE.IMailManagerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: a subclass that overrides only onRemoveMail gets true for that name. For the other
    // three names, DeclaringType is IMailManagerListener itself, and a type is not a subclass of
    // itself, so the result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IMailManagerListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronReadMail(IntPtr pMailManager, int ErrorCode, IntPtr pMailId) {
    // A zero pointer becomes null; any other pointer is wrapped with false for cMemoryOwn, so the
    // wrapper is not marked as owning that native object.
    onReadMail(pMailManager == IntPtr.Zero ? null : new IMailManager(pMailManager, false), ErrorCode, pMailId == IntPtr.Zero ? null : new IUniqueId(pMailId, false));
  }

  private void SwigDirectoronTakeMailAttachment(IntPtr pMailManager, int ErrorCode, IntPtr pMailId) {
    onTakeMailAttachment(pMailManager == IntPtr.Zero ? null : new IMailManager(pMailManager, false), ErrorCode, pMailId == IntPtr.Zero ? null : new IUniqueId(pMailId, false));
  }

  private void SwigDirectoronRemoveMail(IntPtr pMailManager, int ErrorCode, IntPtr pMailId) {
    onRemoveMail(pMailManager == IntPtr.Zero ? null : new IMailManager(pMailManager, false), ErrorCode, pMailId == IntPtr.Zero ? null : new IUniqueId(pMailId, false));
  }

  private void SwigDirectoronRemoveAllMails(IntPtr pMailManager, int ErrorCode) {
    onRemoveAllMails(pMailManager == IntPtr.Zero ? null : new IMailManager(pMailManager, false), ErrorCode);
  }

  public delegate void SwigDelegateIMailManagerListener_0(IntPtr pMailManager, int ErrorCode, IntPtr pMailId);
  public delegate void SwigDelegateIMailManagerListener_1(IntPtr pMailManager, int ErrorCode, IntPtr pMailId);
  public delegate void SwigDelegateIMailManagerListener_2(IntPtr pMailManager, int ErrorCode, IntPtr pMailId);
  public delegate void SwigDelegateIMailManagerListener_3(IntPtr pMailManager, int ErrorCode);

  /// <summary>
  /// Fields keep the delegates reachable as long as this listener lives, which matters if the
  /// native side keeps the function pointers.
  /// </summary>
  private SwigDelegateIMailManagerListener_0 swigDelegate0;
  private SwigDelegateIMailManagerListener_1 swigDelegate1;
  private SwigDelegateIMailManagerListener_2 swigDelegate2;
  private SwigDelegateIMailManagerListener_3 swigDelegate3;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(IMailManager), typeof(int), typeof(IUniqueId) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(IMailManager), typeof(int), typeof(IUniqueId) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(IMailManager), typeof(int), typeof(IUniqueId) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IMailManager), typeof(int) };

  internal static HandleRef getCPtr(IMailManagerListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMailManagerListener() {
    Dispose();
  }

  public override void Dispose() {
    // swigCMemOwn, inherited from the base, is cleared before the delete, and the handle is then
    // zeroed. A second call or the finalizer therefore skips the block.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_IMailManagerListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// This default forwards to the native method; an override replaces it when the native side calls
  /// back through the connected delegate.
  /// </summary>
  public virtual void onReadMail(IMailManager pMailManager, int ErrorCode, IUniqueId pMailId) {
    EvdeRoCorePINVOKE.IMailManagerListener_onReadMail(swigCPtr, IMailManager.getCPtr(pMailManager), ErrorCode, IUniqueId.getCPtr(pMailId));
  }

  public virtual void onTakeMailAttachment(IMailManager pMailManager, int ErrorCode, IUniqueId pMailId) {
    EvdeRoCorePINVOKE.IMailManagerListener_onTakeMailAttachment(swigCPtr, IMailManager.getCPtr(pMailManager), ErrorCode, IUniqueId.getCPtr(pMailId));
  }

  public virtual void onRemoveMail(IMailManager pMailManager, int ErrorCode, IUniqueId pMailId) {
    EvdeRoCorePINVOKE.IMailManagerListener_onRemoveMail(swigCPtr, IMailManager.getCPtr(pMailManager), ErrorCode, IUniqueId.getCPtr(pMailId));
  }

  public virtual void onRemoveAllMails(IMailManager pMailManager, int ErrorCode) {
    EvdeRoCorePINVOKE.IMailManagerListener_onRemoveAllMails(swigCPtr, IMailManager.getCPtr(pMailManager), ErrorCode);
  }

}

}
