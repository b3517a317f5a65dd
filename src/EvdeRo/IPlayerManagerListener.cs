/*
 * Lets .NET code receive player manager events from native code. The public constructor builds a
 * native listener owned by this object. It then uses reflection to find which of the three event
 * methods a subclass overrides and hands native code a delegate for each one found. When native
 * code raises an event, the matching private method turns the raw pointers into non-owning
 * wrappers and calls the virtual method, which dispatches to the override. Calling an event method
 * on this class directly instead forwards to the native implementation.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

  public class IPlayerManagerListener : BaseListener {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base class receives the pointer converted to the base native type, while this class
    /// keeps the derived pointer for its own calls.
    /// </summary>
    internal IPlayerManagerListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IPlayerManagerListener_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// The native object must exist before delegates can be attached to it, so connection follows
    /// construction.
    /// </summary>
    public IPlayerManagerListener() : this(EvdeRoCorePINVOKE.new_IPlayerManagerListener(), true) {
      SwigDirectorConnect();
    }

    /// <summary>
    /// These are the signatures native code calls back through. Object arguments arrive as raw
    /// pointers and are wrapped by the private forwarding methods below.
    /// </summary>
    public delegate void SwigDelegateIPlayerManagerListener_0(IntPtr pPlayerManager, IntPtr pPlayerEntity);
    public delegate void SwigDelegateIPlayerManagerListener_1(IntPtr pPlayerManager, string NickName, string InitCard);
    public delegate void SwigDelegateIPlayerManagerListener_2(IntPtr pPlayerManager, string NickName, string InitCard);

    /// <summary>
    /// These are the exact parameter lists for the reflection lookup. Each must match the public
    /// event method with the same index, or the lookup finds no method.
    /// </summary>
    private static Type[] swigMethodTypes0 = new Type[] { typeof(IPlayerManager), typeof(IEntity) };
    private static Type[] swigMethodTypes1 = new Type[] { typeof(IPlayerManager), typeof(string), typeof(string) };
    private static Type[] swigMethodTypes2 = new Type[] { typeof(IPlayerManager), typeof(string), typeof(string) };
    internal static HandleRef getCPtr(IPlayerManagerListener obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPlayerManagerListener() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // swigCMemOwn is inherited. It is cleared before the native delete, so the flag no
          // longer signals ownership when base.Dispose runs.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IPlayerManagerListener(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public virtual void onAfterPlayerCreate(IPlayerManager pPlayerManager, IEntity pPlayerEntity) {
      // On this class the call forwards to the native implementation. An override replaces it for
      // events raised from native code.
      EvdeRoCorePINVOKE.IPlayerManagerListener_onAfterPlayerCreate(swigCPtr, IPlayerManager.getCPtr(pPlayerManager), IEntity.getCPtr(pPlayerEntity));
    }

    public virtual void onCreateRoleSuccess(IPlayerManager pPlayerManager, string NickName, string InitCard) {
      EvdeRoCorePINVOKE.IPlayerManagerListener_onCreateRoleSuccess(swigCPtr, IPlayerManager.getCPtr(pPlayerManager), NickName, InitCard);
      // Only the string-taking events check for a pending native error after the call and rethrow
      // it.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void onCreateRoleFail(IPlayerManager pPlayerManager, string NickName, string InitCard) {
      EvdeRoCorePINVOKE.IPlayerManagerListener_onCreateRoleFail(swigCPtr, IPlayerManager.getCPtr(pPlayerManager), NickName, InitCard);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    private void SwigDirectorConnect() {
      // An event that is not overridden leaves its delegate field null, and native code receives
      // that null callback for the event.
      if (SwigDerivedClassHasMethod("onAfterPlayerCreate", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateIPlayerManagerListener_0(SwigDirectoronAfterPlayerCreate);
      if (SwigDerivedClassHasMethod("onCreateRoleSuccess", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateIPlayerManagerListener_1(SwigDirectoronCreateRoleSuccess);
      if (SwigDerivedClassHasMethod("onCreateRoleFail", swigMethodTypes2))
        swigDelegate2 = new SwigDelegateIPlayerManagerListener_2(SwigDirectoronCreateRoleFail);
      // The delegate fields keep each callback reachable as long as this listener is, since native
      // code holds only a function pointer.
      EvdeRoCorePINVOKE.IPlayerManagerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
    }

    /// <summary>
    /// The lookup finds the most derived declaration on the runtime type. When that declaration is
    /// in this class itself, the result is false, because a type is not a subclass of itself.
    /// </summary>
    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IPlayerManagerListener));
      return hasDerivedMethod;
    }

    private void SwigDirectoronAfterPlayerCreate(IntPtr pPlayerManager, IntPtr pPlayerEntity) {
      // Zero pointers become null. Otherwise the wrappers are created with ownership false, so an
      // override cannot delete the manager or the entity by disposing them.
      onAfterPlayerCreate((pPlayerManager == IntPtr.Zero) ? null : new IPlayerManager(pPlayerManager, false), (pPlayerEntity == IntPtr.Zero) ? null : new IEntity(pPlayerEntity, false));
    }

    private void SwigDirectoronCreateRoleSuccess(IntPtr pPlayerManager, string NickName, string InitCard) {
      onCreateRoleSuccess((pPlayerManager == IntPtr.Zero) ? null : new IPlayerManager(pPlayerManager, false), NickName, InitCard);
    }

    private void SwigDirectoronCreateRoleFail(IntPtr pPlayerManager, string NickName, string InitCard) {
      onCreateRoleFail((pPlayerManager == IntPtr.Zero) ? null : new IPlayerManager(pPlayerManager, false), NickName, InitCard);
    }

    private SwigDelegateIPlayerManagerListener_0 swigDelegate0;
    private SwigDelegateIPlayerManagerListener_1 swigDelegate1;
    private SwigDelegateIPlayerManagerListener_2 swigDelegate2;
  }

}
